// Stand-in for the maker's package dalrimex.Infrastructure, which no registry serves.

using System.Collections.Concurrent;

namespace dalrimex.Infrastructure.DomainEvent;

/// <summary>
/// An in-process bus for a host to register. It keeps every published event, in order.
/// </summary>
public class InProcessDomainEventBus : IDomainEventBus
{
    private readonly ConcurrentQueue<object> _published = new();

    public IReadOnlyCollection<object> Published => _published;

    public Task PublishAsync(object domainEvent, CancellationToken cancellationToken = default)
    {
        _published.Enqueue(domainEvent);
        return Task.CompletedTask;
    }
}
