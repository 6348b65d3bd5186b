// Stand-in for the platform's Core.Contracts package.
namespace Core.Contracts;

/// <summary>
/// A request whose results are sorted by a field of TSortType in a direction.
/// </summary>
public interface ISortableRequest<TSortType> where TSortType : struct, Enum
{
    TSortType SortBy { get; set; }
    SortDirectionType SortDirection { get; set; }
}
