using Core.Contracts;
using MediatR;

namespace Platform.CustomerBalance.Contracts.Operations.Rollback;

/// <summary>
/// Команда на сторнирование операции по указанному источнику
/// </summary>
/// <param name="PublisherId">Идентификатор вендора в системе <see cref="StandardIds"/></param>
/// <param name="CustomerId">Идентификатор игрока у поставщика</param>
/// <param name="SourceObjectId">Идентификатор операции уходящей в сторнирование</param>
public record Command(
    Guid PublisherId,
    string CustomerId,
    Guid SourceObjectId) : IRequest<IdDto>;
