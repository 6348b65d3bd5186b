/*
 * Checks the balance contracts end to end through MediatR. One Service class handles every request
 * and notification: it records each one in a shared list and answers with fixed static objects.
 * The tests then check three things. The request reaches the handler equal to what was sent. The
 * handler's object comes back unchanged by reference. The JSON forms of the requests round-trip.
 * xUnit builds a new ContractsTests for each test, so each test starts with an empty `received`
 * list.
 */
using System.Text.Json;
using Core.Contracts;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Platform.CustomerBalance.Contracts.Balances;
using Platform.CustomerBalance.Contracts.OperationEvents;
using Platform.CustomerBalance.Contracts.OperationEvents.PlatformOperationEvent;
using Platform.CustomerBalance.Contracts.Operations;
using Platform.CustomerBalance.Contracts.Reconciliation;
using static Platform.CustomerBalance.Contracts.OperationVisibleTypeNames;
using AddAccrual = Platform.CustomerBalance.Contracts.Operations.AddAccrual;
using AddWithdrawal = Platform.CustomerBalance.Contracts.Operations.AddWithdrawal;
using BalancesPage = Platform.CustomerBalance.Contracts.Balances.GetPage;
using GetBalance = Platform.CustomerBalance.Contracts.Balances.GetBalance;
using GetBalanceFullInfo = Platform.CustomerBalance.Contracts.Balances.GetBalanceFullInfo;
using GetByOperationId = Platform.CustomerBalance.Contracts.OperationsVisible.GetByOperationId;
using Launch = Platform.CustomerBalance.Contracts.Reconciliation.Launch;
using OperationsPage = Platform.CustomerBalance.Contracts.Operations.GetPage;
using Rollback = Platform.CustomerBalance.Contracts.Operations.Rollback;
using UpdateProperties = Platform.CustomerBalance.Contracts.OperationsVisible.UpdateProperties;
using VisiblePage = Platform.CustomerBalance.Contracts.OperationsVisible.GetPage;

namespace Platform.CustomerBalance.Contracts.Tests;

public class ContractsTests
{
    /// <summary>
    /// Static, so every test and every request in it uses the same publisher id and timestamp.
    /// </summary>
    static readonly Guid PublisherId = Guid.NewGuid();
    static readonly DateTimeOffset Now = DateTimeOffset.UtcNow;
    readonly List<object> received = new();
    readonly IMediator mediator;

    /// <summary>
    /// Registering the list instance as a singleton lets the container pass this same list to
    /// Service, so the test can read what the handlers recorded.
    /// </summary>
    public ContractsTests() => mediator = new ServiceCollection()
        .AddSingleton(received)
        .AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<ContractsTests>())
        .BuildServiceProvider()
        .GetRequiredService<IMediator>();

    [Fact]
    public async Task BalanceReadsIncludePennyByDefault()
    {
        // Assert.Same proves the mediator hands back the handler's own object rather than a copy.
        Assert.Same(Service.Balances, await mediator.Send(new GetBalance.Query(PublisherId, "c-1")));
        Assert.Same(Service.Models, await mediator.Send(new GetBalanceFullInfo.Query(PublisherId, "c-1")));
        // The queries were sent with two arguments but equal queries built with true as a third,
        // so that optional parameter defaults to true.
        Assert.Equal(new object[]
        {
            new GetBalance.Query(PublisherId, "c-1", true),
            new GetBalanceFullInfo.Query(PublisherId, "c-1", true),
        }, received);
    }

    [Fact]
    public void PagingBoundsStayOffTheJson()
    {
        var balances = new BalancesPage.Query { CustomerId = "c-1", Currency = "RUB" };
        // SortBy and SortDirection are set through ISortableRequest, so the round-trip below must
        // carry values set that way.
        var sortable = (ISortableRequest<BalancesPage.Query.SortType>)balances;
        sortable.SortBy = BalancesPage.Query.SortType.UpdatedAt;
        sortable.SortDirection = SortDirectionType.Descending;
        IPageableRequest[] queries =
        [
            balances,
            new OperationsPage.Query(PublisherId, "c-1") { Type = OperationsPage.SourceObjectType.Game },
            new VisiblePage.Query(PublisherId, "c-1"),
        ];
        foreach (var query in queries)
        {
            // All three page queries must report the same bounds: 1 to 1000, default 100. Page and
            // PageCount are then set to 3 and 50.
            Assert.Equal((1u, 1000u, 100u), (query.MinPageCount, query.MaxPageCount, query.DefaultPageCount));
            (query.Page, query.PageCount) = (3, 50);
            var json = JsonSerializer.Serialize(query, query.GetType());
            // The bounds must stay out of the JSON, while the round-trip must still compare equal,
            // including the paging and sort values.
            Assert.DoesNotMatch("MinPageCount|MaxPageCount|DefaultPageCount", json);
            Assert.Equal(query, JsonSerializer.Deserialize(json, query.GetType()));
        }
    }

    [Fact]
    public async Task OperationWritesAnswerTheNewId()
    {
        var sent = new object[]
        {
            new AddAccrual.Command(PublisherId, "c-1", "RUB", "Bonus", 100, Guid.NewGuid(), IncrementType.Accrual, Now),
            new AddWithdrawal.Command(PublisherId, "c-1", "RUB", "Order", 40, Guid.NewGuid(), DecrementType.ShopOrder, Now),
            new Rollback.Command(PublisherId, "c-1", Guid.NewGuid()),
        };
        foreach (var command in sent)
            Assert.Same(Service.Id, await mediator.Send(command));
        Assert.Equal(sent, received);
        // When the optional visible-operations argument is left out, it is null.
        Assert.Null(((AddAccrual.Command)received[0]).OverrideOperationsVisible);
    }

    [Fact]
    public async Task OperationEventsReadBackByCommandType()
    {
        var visible = new[] { new VisibleInfo("Shown", 100, Guid.NewGuid(), Now, new() { [Properties.DocumentId] = "doc-1" }) };
        (CommandOperationType, object)[] commands =
        [
            (CommandOperationType.Accrual, new AddAccrual.Command(PublisherId, "c-1", "RUB", "Bonus", 100, Guid.NewGuid(), IncrementType.Track, Now, visible)),
            (CommandOperationType.Withdrawal, new AddWithdrawal.Command(PublisherId, "c-1", "RUB", "Game", 40, Guid.NewGuid(), DecrementType.Game, Now, visible)),
            (CommandOperationType.Rollback, new Rollback.Command(PublisherId, "c-1", Guid.NewGuid())),
            (CommandOperationType.UpdateOperationVisibleProperties, new UpdateProperties.Command(Guid.NewGuid(), new() { [Properties.Comment] = "seen" })),
        ];
        foreach (var (type, command) in commands)
            await mediator.Publish(new PlatformEvent(type, JsonSerializer.Serialize(command, command.GetType())));

        Assert.Equal(commands.Length, received.Count);
        foreach (var (platformEvent, (_, command)) in received.Cast<PlatformEvent>().Zip(commands))
        {
            // This is the same type switch the example program uses;
            // UpdateOperationVisibleProperties reaches UpdateProperties through the fallback arm.
            var read = JsonSerializer.Deserialize(platformEvent.CommandJson, platformEvent.CommandType switch
            {
                CommandOperationType.Accrual => typeof(AddAccrual.Command),
                CommandOperationType.Withdrawal => typeof(AddWithdrawal.Command),
                CommandOperationType.Rollback => typeof(Rollback.Command),
                _ => typeof(UpdateProperties.Command),
            })!;
            Assert.IsType(command.GetType(), read);
            // Serializing the read-back command gives the event's JSON exactly, so no field is
            // lost or changed on the way through.
            Assert.Equal(platformEvent.CommandJson, JsonSerializer.Serialize(read, read.GetType()));
        }
        var accrual = JsonSerializer.Deserialize<AddAccrual.Command>(((PlatformEvent)received[0]).CommandJson)!;
        // The property value is compared through ToString, so the check holds whatever object type
        // the dictionary value deserializes to.
        Assert.Equal("doc-1", accrual.OverrideOperationsVisible.Single().Properties[Properties.DocumentId].ToString());
    }

    [Fact]
    public async Task VisibleOperationsReachTheirHandlers()
    {
        var update = new UpdateProperties.Command(Guid.NewGuid(), new() { [Properties.ForceHide] = true });
        var lookup = new GetByOperationId.Query(Guid.NewGuid());
        // UpdateProperties answers no value, so only its arrival in `received` is checked.
        await mediator.Send(update);
        Assert.Same(Service.Visible, await mediator.Send(lookup));
        Assert.Equal(new object[] { update, lookup }, received);
    }

    [Fact]
    public async Task ReconciliationFiltersAndPeriod()
    {
        await mediator.Send(new Launch.Command());
        // A Launch.Command built with no arguments equals one with four nulls, so every filter is
        // optional.
        Assert.Equal(new Launch.Command(null, null, null, null), Assert.Single(received));

        var command = new Launch.Command(new Period(new(2026, 1, 1), new(2026, 1, 31)), PublisherId);
        var json = JsonSerializer.Serialize(command);
        // The period bounds serialize as plain date strings with no time part, and the command
        // round-trips equal.
        Assert.Contains("\"From\":\"2026-01-01\",\"To\":\"2026-01-31\"", json);
        Assert.Equal(command, JsonSerializer.Deserialize<Launch.Command>(json));
    }
}

/// <summary>
/// The handlers that the balance service would hold: each records what reaches it.
/// </summary>
class Service(List<object> received) :
    IRequestHandler<GetBalance.Query, Dictionary<string, long>>,
    IRequestHandler<GetBalanceFullInfo.Query, IReadOnlyCollection<BalanceModel>>,
    IRequestHandler<AddAccrual.Command, IdDto>,
    IRequestHandler<AddWithdrawal.Command, IdDto>,
    IRequestHandler<Rollback.Command, IdDto>,

    IRequestHandler<UpdateProperties.Command>,
    IRequestHandler<GetByOperationId.Query, IReadOnlyCollection<GetByOperationId.ResultElement>>,
    IRequestHandler<Launch.Command>,
    INotificationHandler<PlatformEvent>
{
    /// <summary>
    /// Fixed answers that the tests compare by reference with Assert.Same.
    /// </summary>
    public static readonly Dictionary<string, long> Balances = new() { ["RUB"] = 350 };
    public static readonly IReadOnlyCollection<BalanceModel> Models = [new(Guid.NewGuid(), "c-1", "RUB", 350, default, default)];
    public static readonly IdDto Id = new(Guid.NewGuid());
    public static readonly IReadOnlyCollection<GetByOperationId.ResultElement> Visible = [];

    /// <summary>
    /// Records the request before answering, so `received` keeps the order in which requests
    /// arrived.
    /// </summary>
    Task<T> Answer<T>(object request, T answer)
    {
        received.Add(request);
        return Task.FromResult(answer);
    }

    public Task<Dictionary<string, long>> Handle(GetBalance.Query request, CancellationToken token) => Answer(request, Balances);
    public Task<IReadOnlyCollection<BalanceModel>> Handle(GetBalanceFullInfo.Query request, CancellationToken token) => Answer(request, Models);
    public Task<IdDto> Handle(AddAccrual.Command request, CancellationToken token) => Answer(request, Id);
    public Task<IdDto> Handle(AddWithdrawal.Command request, CancellationToken token) => Answer(request, Id);
    public Task<IdDto> Handle(Rollback.Command request, CancellationToken token) => Answer(request, Id);
    /// <summary>
    /// Handlers with no result pass 0 and return the resulting Task&lt;int&gt; as a plain Task.
    /// </summary>
    public Task Handle(UpdateProperties.Command request, CancellationToken token) => Answer(request, 0);
    public Task<IReadOnlyCollection<GetByOperationId.ResultElement>> Handle(GetByOperationId.Query request, CancellationToken token) => Answer(request, Visible);
    public Task Handle(Launch.Command request, CancellationToken token) => Answer(request, 0);
    public Task Handle(PlatformEvent notification, CancellationToken token) => Answer(notification, 0);
}
