using MediatR;

namespace Platform.CustomerBalance.Contracts.OperationsVisible.UpdateProperties;

/// <summary> Обновление свойств операции. </summary>
/// <param name="SourceObjectId"> Id операции в системе Source. </param>
/// <param name="Properties"> Дополнительные свойства операции. </param>
public record Command(Guid SourceObjectId, Dictionary<string, object> Properties) : IRequest;
