namespace Platform.CustomerBalance.Contracts.OperationsVisible.GetByOperationId;

/// <summary>
/// Result row for a visible operation looked up by operation id; Properties is carried as a string,
/// unlike the dictionary in VisibleInfo.
/// </summary>
public record ResultElement(
    Guid Id,
    Guid PublisherId,
    string CustomerId,
    string Currency,
    Int64 Value,
    string Title,
    Boolean IsVisible,
    string Properties,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt);
