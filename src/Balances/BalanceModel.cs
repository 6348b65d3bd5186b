/*
 * Record holding one customer's balance value in one currency, plus creation and update times.
 */
using System;

namespace Platform.CustomerBalance.Contracts.Balances;

public record BalanceModel(
    Guid PublisherId,
    string CustomerId,
    string Currency,
    long Value,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt);
