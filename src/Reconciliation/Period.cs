/*
 * Immutable record holding two calendar dates, From and To, without time of day.
 */
namespace Platform.CustomerBalance.Contracts.Reconciliation;

public sealed record Period(DateOnly From, DateOnly To);
