using Core.Contracts;
using MediatR;

namespace Platform.CustomerBalance.Contracts.OperationsVisible.GetPage;

/// <summary> Запрос на получение списка видимых операций по балансу. </summary>
/// <param name="PublisherId"> Id баланса. </param>
/// <param name="CustomerId"> Id клиента. </param>
public sealed record Query(Guid PublisherId, string? CustomerId) : IPageableRequest, IRequest<PageableReadOnlyCollection<ResultElement>>
{
    /// <summary>
    /// Settable rather than positional, so paging can be filled in after the record is constructed.
    /// </summary>
    public uint Page { get; set; }

    public uint PageCount { get; set; }

    /// <summary>
    /// Explicit members keep the limits off the public shape: page size from 1 to 1000, default
    /// 100.
    /// </summary>
    uint IPageableRequest.MinPageCount => 1;

    uint IPageableRequest.MaxPageCount => 1000;

    uint IPageableRequest.DefaultPageCount => 100;
}
