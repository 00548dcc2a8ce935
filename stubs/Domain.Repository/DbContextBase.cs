// Stand-in for the maker's package dalrimex.Domain.Repository, which no registry serves.

using dalrimex.Domain.Common;
using dalrimex.Infrastructure.DomainEvent;
using Microsoft.EntityFrameworkCore;

namespace dalrimex.Domain.Repository.EntityFramework;

/// <summary>
/// A DbContext that publishes the events queued on its tracked entities once they are saved. Built
/// without a bus, it publishes nothing.
/// </summary>
public abstract class DbContextBase : DbContext
{
    private readonly IDomainEventBus? _domainEventBus;

    protected DbContextBase(IDomainEventBus domainEventBus, DbContextOptions options)
        : base(options)
    {
        _domainEventBus = domainEventBus;
    }

    protected DbContextBase(DbContextOptions options)
        : base(options)
    {
    }

    /// <summary>
    /// SaveChanges() lands here too.
    /// </summary>
    public override int SaveChanges(bool acceptAllChangesOnSuccess)
    {
        var entities = EntitiesWithEvents();
        var result = base.SaveChanges(acceptAllChangesOnSuccess);
        PublishAsync(entities, CancellationToken.None).GetAwaiter().GetResult();
        return result;
    }

    /// <summary>
    /// SaveChangesAsync(CancellationToken) lands here too.
    /// </summary>
    public override async Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess,
        CancellationToken cancellationToken = default)
    {
        var entities = EntitiesWithEvents();
        var result = await base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
        await PublishAsync(entities, cancellationToken);
        return result;
    }

    /// <summary>
    /// Taken before the save, since deleted entities are no longer tracked after it.
    /// </summary>
    private List<Entity> EntitiesWithEvents() => _domainEventBus == null
        ? new List<Entity>()
        : ChangeTracker.Entries<Entity>().Select(e => e.Entity).Where(e => e.DomainEvents.Count > 0).ToList();

    private async Task PublishAsync(List<Entity> entities, CancellationToken cancellationToken)
    {
        foreach (var entity in entities)
        {
            var domainEvents = entity.DomainEvents.ToList();
            entity.ClearDomainEvents();
            foreach (var domainEvent in domainEvents)
                await _domainEventBus!.PublishAsync(domainEvent, cancellationToken);
        }
    }
}
