/*
 * Same shape as the accrual request except SourceObjectType is a DecrementType; it is answered
 * with an IdDto, and omitting OverrideOperationsVisible leaves it null.
 */
using Core.Contracts;
using MediatR;

namespace Platform.CustomerBalance.Contracts.Operations.AddWithdrawal;

public record Command(Guid PublisherId, string CustomerId, string Currency, string Title, long Value, Guid SourceObjectId, DecrementType SourceObjectType, DateTimeOffset ConcurrencyTimestamp, IReadOnlyCollection<VisibleInfo> OverrideOperationsVisible = default) : IRequest<IdDto>;
