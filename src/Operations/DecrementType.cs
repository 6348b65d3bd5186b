/*
 * Decrement kinds: payroll, shop order and game; default is Payroll.
 */
namespace Platform.CustomerBalance.Contracts.Operations;

public enum DecrementType
{
    Payroll,
    ShopOrder,
    Game
}
