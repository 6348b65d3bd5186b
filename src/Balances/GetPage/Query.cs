/*
 * MediatR request for one page of BalanceModel records, carrying publisher, customer and currency
 * criteria plus a sort key and direction.
 */
using Core.Contracts;
using MediatR;
using System;

namespace Platform.CustomerBalance.Contracts.Balances.GetPage;

public record Query : IPageableRequest, ISortableRequest<Query.SortType>, IRequest<PageableReadOnlyCollection<BalanceModel>>
{
    public enum SortType
    {
        Value,
        CreatedAt,
        UpdatedAt,
    }

    public Guid? PublisherId { get; set; }
    public string CustomerId { get; set; }
    public string Currency { get; set; }

    public uint Page { get; set; }
    public uint PageCount { get; set; }

    /// <summary>
    /// Bounds for PageCount are 1 to 1000 with 100 as default; being explicit implementations, they
    /// are reachable only through IPageableRequest, not on Query.
    /// </summary>
    uint IPageableRequest.MinPageCount => 1;
    uint IPageableRequest.MaxPageCount => 1000;
    uint IPageableRequest.DefaultPageCount => 100;

    public SortType SortBy { get; set; }
    public SortDirectionType SortDirection { get; set; }
}
