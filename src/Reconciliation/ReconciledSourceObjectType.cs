/*
 * Reconciled source object kinds; unlike SourceObjectType, this lacks Game.
 */
namespace Platform.CustomerBalance.Contracts.Reconciliation;

public enum ReconciledSourceObjectType
{
    Track,
    Accrual,
    Payroll,
    ShopOrder
}
