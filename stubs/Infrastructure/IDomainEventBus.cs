// Stand-in for the maker's package dalrimex.Infrastructure, which no registry serves.

namespace dalrimex.Infrastructure.DomainEvent;

/// <summary>
/// Carries domain events to the services that listen for them.
/// </summary>
public interface IDomainEventBus
{
    Task PublishAsync(object domainEvent, CancellationToken cancellationToken = default);
}
