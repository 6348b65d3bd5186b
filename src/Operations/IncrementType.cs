/*
 * Increment kinds Track, Accrual and Game; zero value is Track.
 */
namespace Platform.CustomerBalance.Contracts.Operations;

public enum IncrementType
{
    Track,
    Accrual,
    Game
}
