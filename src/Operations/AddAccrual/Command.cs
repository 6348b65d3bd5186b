/*
 * MediatR request carrying publisher, customer, currency, title, amount and source object,
 * answered with an IdDto; OverrideOperationsVisible is null when omitted.
 */
using Core.Contracts;
using MediatR;

namespace Platform.CustomerBalance.Contracts.Operations.AddAccrual;

public record Command(Guid PublisherId, string CustomerId, string Currency, string Title, long Value, Guid SourceObjectId, IncrementType SourceObjectType, DateTimeOffset ConcurrencyTimestamp, IReadOnlyCollection<VisibleInfo> OverrideOperationsVisible = default) : IRequest<IdDto>;
