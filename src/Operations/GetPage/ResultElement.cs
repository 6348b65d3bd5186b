/*
 * Page result element; SourceObjectType is a string here, and each element carries creation and
 * update timestamps.
 */
namespace Platform.CustomerBalance.Contracts.Operations.GetPage;

public record ResultElement(Guid Id, Guid PublisherId, string CustomerId, string Currency, long Value, string Title, Guid SourceObjectId, string SourceObjectType, DateTimeOffset CreatedAt, DateTimeOffset UpdatedAt);
