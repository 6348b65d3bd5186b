/*
 * MediatR request for one customer's currency value, answered with string-keyed long values.
 */
using Core.Contracts;
using MediatR;

namespace Platform.CustomerBalance.Contracts.Operations.SetStorno;

public record Command(
    Guid PublisherId,
    string CustomerId,
    string Currency,
    long Value) : IRequest<Dictionary<string, long>>;
