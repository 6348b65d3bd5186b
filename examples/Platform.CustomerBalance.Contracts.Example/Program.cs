/*
 * Runs the balance contracts from the command line against an in-memory balance service, given a
 * customer id, a currency and one or more amounts. Each amount goes through MediatR as an accrual
 * command. Its handler adds the amount to a singleton BalanceStore and publishes a PlatformEvent
 * that carries the command as JSON. A second handler turns that JSON back into a typed command and
 * prints it. Once every accrual is sent, a balance query reads the same store and prints one line
 * per currency.
 */
using System.Text.Json;
using Core.Contracts;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Platform.CustomerBalance.Contracts.Operations;
using Platform.CustomerBalance.Contracts.OperationEvents;
using Platform.CustomerBalance.Contracts.OperationEvents.PlatformOperationEvent;
using AddAccrual = Platform.CustomerBalance.Contracts.Operations.AddAccrual;
using AddWithdrawal = Platform.CustomerBalance.Contracts.Operations.AddWithdrawal;
using Rollback = Platform.CustomerBalance.Contracts.Operations.Rollback;
using UpdateProperties = Platform.CustomerBalance.Contracts.OperationsVisible.UpdateProperties;
using GetBalance = Platform.CustomerBalance.Contracts.Balances.GetBalance;

// The library's caller: a small balance service that keeps balances in memory.
var amounts = args.Skip(2).Select(a => long.TryParse(a, out var v) ? v : (long?)null).ToList();
// Fewer than three arguments means no amount was given. Any argument that does not parse as a long
// became null, so "c-1 RUB 10 x" gives [10, null], prints usage and exits with 1.
if (args.Length < 3 || amounts.Contains(null))
{
    Console.WriteLine("usage: dotnet run --project examples/Platform.CustomerBalance.Contracts.Example -- <customerId> <currency> <amount>...");
    return 1;
}

// The store is a singleton, so the accrual and balance handlers share one set of balances; `using
// var` disposes the provider when the program ends.
using var provider = new ServiceCollection()
    .AddSingleton<BalanceStore>()
    .AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<BalanceStore>())
    .BuildServiceProvider();
var mediator = provider.GetRequiredService<IMediator>();
var publisherId = Guid.NewGuid();
var (customerId, currency) = (args[0], args[1]);

foreach (var amount in amounts)
{
    // The `!.Value` cannot fail because the check above rejected null amounts. The printed id is a
    // fresh Guid made by the handler, not the Guid passed in the command.
    var id = await mediator.Send(new AddAccrual.Command(publisherId, customerId, currency, "Accrual", amount!.Value,
        Guid.NewGuid(), IncrementType.Accrual, DateTimeOffset.UtcNow));
    Console.WriteLine($"accrual id: {id.Id}");
}

foreach (var (balanceCurrency, value) in await mediator.Send(new GetBalance.Query(publisherId, customerId)))
    Console.WriteLine($"balance {balanceCurrency}: {value}");
return 0;

class BalanceStore
{
    /// <summary>
    /// Balances are keyed by customer id, then currency; a customer's inner dictionary is created
    /// on that customer's first accrual.
    /// </summary>
    public Dictionary<string, Dictionary<string, long>> ByCustomer { get; } = new();
}

class AddAccrualHandler(BalanceStore store, IPublisher publisher) : IRequestHandler<AddAccrual.Command, IdDto>
{
    public async Task<IdDto> Handle(AddAccrual.Command command, CancellationToken cancellationToken)
    {
        // The assignment expression stores the new inner dictionary and also yields it, so the
        // update below works for first and later accruals alike.
        var balances = store.ByCustomer.TryGetValue(command.CustomerId, out var found)
            ? found
            : store.ByCustomer[command.CustomerId] = new();
        // GetValueOrDefault gives 0 for a new currency, so amounts 10 then 5 leave 15.
        balances[command.Currency] = balances.GetValueOrDefault(command.Currency) + command.Value;
        // Publish is awaited, so the "event" line prints before the caller prints "accrual id".
        await publisher.Publish(new PlatformEvent(CommandOperationType.Accrual, JsonSerializer.Serialize(command)), cancellationToken);
        return new IdDto(Guid.NewGuid());
    }
}

class GetBalanceHandler(BalanceStore store) : IRequestHandler<GetBalance.Query, Dictionary<string, long>>
{
    /// <summary>
    /// Returns a copy, so callers cannot change the store; an unknown customer gets an empty
    /// dictionary.
    /// </summary>
    public Task<Dictionary<string, long>> Handle(GetBalance.Query query, CancellationToken cancellationToken) =>
        Task.FromResult(new Dictionary<string, long>(store.ByCustomer.GetValueOrDefault(query.CustomerId) ?? new()));
}

class PlatformEventHandler : INotificationHandler<PlatformEvent>
{
    public Task Handle(PlatformEvent notification, CancellationToken cancellationToken)
    {
        // Picks the concrete command type to deserialize into; any command type not listed falls
        // back to UpdateProperties.
        var commandType = notification.CommandType switch
        {
            CommandOperationType.Accrual => typeof(AddAccrual.Command),
            CommandOperationType.Withdrawal => typeof(AddWithdrawal.Command),
            CommandOperationType.Rollback => typeof(Rollback.Command),
            _ => typeof(UpdateProperties.Command),
        };
        Console.WriteLine($"event {notification.CommandType}: {JsonSerializer.Deserialize(notification.CommandJson, commandType)}");
        return Task.CompletedTask;
    }
}
