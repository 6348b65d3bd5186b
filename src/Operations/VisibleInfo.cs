/*
 * Titled value tied to a source object, with sort time and free-form properties.
 */
namespace Platform.CustomerBalance.Contracts.Operations;

public record VisibleInfo(
    string Title,
    long Value,
    Guid SourceObjectId,
    DateTimeOffset SortDateTime,
    Dictionary<string, object> Properties);
