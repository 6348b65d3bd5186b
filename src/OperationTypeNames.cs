/*
 * Property-name keys for operations; nameof makes each value equal its field name, such as
 * "SourceObjectId".
 */
namespace Platform.CustomerBalance.Contracts;

public static class OperationTypeNames
{
    public static class Properties
    {
        public static readonly string SourceObjectId = nameof(SourceObjectId);
        public static readonly string SourceObjectType = nameof(SourceObjectType);
    }
}
