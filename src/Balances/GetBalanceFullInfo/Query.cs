/*
 * MediatR request returning a customer's balances as full BalanceModel records instead of bare
 * values; ShouldIncludePenny defaults to true.
 */
using System;
using System.Collections.Generic;
using MediatR;

namespace Platform.CustomerBalance.Contracts.Balances.GetBalanceFullInfo
{
    public record Query(Guid PublisherId, string CustomerId, bool ShouldIncludePenny = true) :
        IRequest<IReadOnlyCollection<BalanceModel>>;
}
