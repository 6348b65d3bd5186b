/*
 * Visible operation categories; Unknown is first, so it is the default.
 */
namespace Platform.CustomerBalance.Contracts.OperationsVisible;

public enum BalanceOperationType
{
    Unknown,
    Tracks,
    Accruals,
    Payroll,
    ShopOrder,
    Game
}
