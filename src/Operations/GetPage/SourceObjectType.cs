/*
 * Source object kinds for operation page queries; default is Track.
 */
namespace Platform.CustomerBalance.Contracts.Operations.GetPage;
public enum SourceObjectType
{
    Track,
    Accrual,
    Payroll,
    ShopOrder,
    Game
}
