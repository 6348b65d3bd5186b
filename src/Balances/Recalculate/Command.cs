/*
 * MediatR command to recalculate one customer's balance in one currency, returning a
 * string-to-long dictionary.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace Platform.CustomerBalance.Contracts.Balances.Recalculate;

public record Command(
    Guid PublisherId,
    string CustomerId,
    string Currency) : IRequest<Dictionary<string, long>>;
