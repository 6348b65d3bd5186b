/*
 * Property-name keys for visible operations, grouped into source object, document, campaign,
 * comment, timing, visibility, transfer, status and gateway entries. Each value comes from nameof,
 * so it equals its field name, and renaming a field changes the string every consumer compares
 * against.
 */
namespace Platform.CustomerBalance.Contracts;
public static class OperationVisibleTypeNames
{
    public static class Properties
    {
        /// <summary>
        /// These two repeat OperationTypeNames.Properties but are separate fields, so renaming one
        /// set leaves the other unchanged.
        /// </summary>
        public static readonly string SourceObjectId = nameof(SourceObjectId);
        public static readonly string SourceObjectType = nameof(SourceObjectType);

        public static readonly string DocumentId = nameof(DocumentId);
        public static readonly string DocumentDateTime = nameof(DocumentDateTime);
        public static readonly string ScanId = nameof(ScanId);

        public static readonly string CampaignId = nameof(CampaignId);
        public static readonly string CampaignCode = nameof(CampaignCode);
        public static readonly string CampaignTitle = nameof(CampaignTitle);

        public static readonly string Comment = nameof(Comment);

        public static readonly string ExpiredAt = nameof(ExpiredAt);
        public static readonly string DeletedAt = nameof(DeletedAt);

        /// <summary>
        /// Values are only name strings; the type of data stored under each key is set elsewhere.
        /// </summary>
        public static readonly string ForceHide = nameof(ForceHide);

        public static readonly string ExpirationTrigger = nameof(ExpirationTrigger);

        public static readonly string Destination = nameof(Destination);
        public static readonly string Commission = nameof(Commission);

        public static readonly string Status = nameof(Status);

        public static readonly string Gateway = nameof(Gateway);
    }
}
