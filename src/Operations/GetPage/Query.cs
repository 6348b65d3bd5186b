using Core.Contracts;
using MediatR;

namespace Platform.CustomerBalance.Contracts.Operations.GetPage;

/// <summary>
///  Получить страницу записей транзакций по поставщику и игроку
/// </summary>
/// <param name="PublisherId"> Идентификатор вендора в системе <see cref="StandardIds" /></param>
/// <param name="CustomerId"> Идентификатор игрока у поставщика</param>
/// <param name="Currency"> Валюта Баланса</param>
/// <param name="SourceObjectId"> (null==*)Идентификатор операции в системе источника вендора</param>
/// <param name="Type"> (null==*)Тип операции <see cref="SourceObjectType" /></param>
public sealed record Query(
    Guid PublisherId,
    string CustomerId) : IPageableRequest, IRequest<PageableReadOnlyCollection<ResultElement>>
{
    /// <summary>
    /// Each filter left null matches every value, so an empty query returns all transactions.
    /// </summary>
    public string? Currency { get; init; }
    public Guid? SourceObjectId { get; init; }
    public SourceObjectType? Type { get; init; }

    /// <summary>
    /// Page and PageCount are settable so paging can be adjusted after the record is created.
    /// </summary>
    public uint Page { get; set; }
    public uint PageCount { get; set; }

    /// <summary>
    /// Page size bounds: at least 1, at most 1000, and 100 when not given.
    /// </summary>
    uint IPageableRequest.MinPageCount => 1;
    uint IPageableRequest.MaxPageCount => 1000;
    uint IPageableRequest.DefaultPageCount => 100;
}
