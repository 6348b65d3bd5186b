namespace Platform.CustomerBalance.Contracts.OperationsVisible.GetPage;

/// <summary> Видимая операция. </summary>
/// <param name="OperationType"> Вид операции. </param>
/// <param name="PublisherId"> Id баланса. </param>
/// <param name="CustomerId"> Id клиента. </param>
/// <param name="Currency"> Валюта. </param>
/// <param name="Amount"> Сумма в минорных единицах. </param>
/// <param name="Properties"> Дополнительные свойства операции. </param>
/// <param name="CreatedAt"> Дата создания. </param>
public record ResultElement(
    BalanceOperationType OperationType,
    Guid PublisherId,
    string? CustomerId,
    string Currency,
    long Amount,
    Dictionary<string, object>? Properties,
    DateTimeOffset CreatedAt);
