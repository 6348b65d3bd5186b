/*
 * Record of one visible-operation row; Properties is a string here, unlike VisibleInfo's
 * dictionary.
 */
namespace Platform.CustomerBalance.Contracts.OperationsVisible.GetByOperationId;

public record ResultElement(
    Guid Id,
    Guid PublisherId,
    string CustomerId,
    string Currency,
    long Value,
    string Title,
    bool IsVisible,
    string Properties,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt);
