// Stand-in for the platform's Core.Contracts package.
using System.Collections.ObjectModel;

namespace Core.Contracts;

/// <summary>
/// The items of one page of results.
/// </summary>
public class PageableReadOnlyCollection<T> : ReadOnlyCollection<T>
{
    public PageableReadOnlyCollection(IList<T> items) : base(items)
    {
    }
}
