// Stand-in for the maker's package dalrimex.Domain.Common, which no registry serves.

namespace dalrimex.Domain.Common;

/// <summary>
/// Base of the domain classes. The events a class adds wait here until DbContextBase saves the
/// class and publishes them.
/// </summary>
public abstract class Entity
{
    private readonly List<object> _domainEvents = new();

    /// <summary>
    /// Internal, so that EF Core maps no column for it.
    /// </summary>
    internal IReadOnlyList<object> DomainEvents => _domainEvents;

    protected void AddDomainEvent(object domainEvent) => _domainEvents.Add(domainEvent);

    internal void ClearDomainEvents() => _domainEvents.Clear();
}
