// Stand-in for the platform's Core.Contracts package.
namespace Core.Contracts;

public enum SortDirectionType
{
    Ascending,
    Descending
}
