using MediatR;

namespace Platform.CustomerBalance.Contracts.OperationsVisible.GetByOperationId;

/// <summary> Запрос на получение видимых операций по балансу по идентификатору операции. </summary>
/// <param name="OperationId"> Id операции. </param>
public record Query(Guid OperationId) : IRequest<IReadOnlyCollection<ResultElement>>;
