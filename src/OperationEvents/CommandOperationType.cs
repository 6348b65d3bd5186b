/*
 * Operation kinds a command carries; default value is Accrual.
 */
namespace Platform.CustomerBalance.Contracts.OperationEvents;

public enum CommandOperationType
{
    Accrual,

    Withdrawal,

    Rollback,

    UpdateOperationVisibleProperties
}
