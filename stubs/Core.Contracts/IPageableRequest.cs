// Stand-in for the platform's Core.Contracts package.
namespace Core.Contracts;

/// <summary>
/// A request for one page of results; the page-size bounds are given by the request itself.
/// </summary>
public interface IPageableRequest
{
    uint Page { get; set; }
    uint PageCount { get; set; }

    uint MinPageCount { get; }
    uint MaxPageCount { get; }
    uint DefaultPageCount { get; }
}
