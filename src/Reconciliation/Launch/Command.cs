/*
 * MediatR request with no response value; its four optional parameters all default to null.
 */
using MediatR;

namespace Platform.CustomerBalance.Contracts.Reconciliation.Launch;

public record Command(
    Period? Period = null,
    Guid? PublisherId = null,
    string? CustomerId = null,
    ReconciledSourceObjectType? SourceObjectType = null) : IRequest;
