/*
 * Read-only variant of CustomFieldDbContext that is registered against the read connection string.
 */
using Microsoft.EntityFrameworkCore;

namespace dalrimex.Domain.CustomFields.Persistence.DbContexts.CustomField;

public class ReadCustomFieldDbContext : CustomFieldDbContext
{
    private const string ReadOnlyContextMessage = "This context is read-only.";

    public ReadCustomFieldDbContext(DbContextOptions<ReadCustomFieldDbContext> options) : base(options)
    {
        // Queries through this context return untracked entities, so nothing changes in memory
        // between reads.
        ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
    }

    /// <summary>
    /// All four SaveChanges overloads throw, so a write through this context fails even if entities
    /// were attached by hand.
    /// </summary>
    public override int SaveChanges()
        => throw new InvalidOperationException(ReadOnlyContextMessage);

    public override int SaveChanges(bool acceptAllChangesOnSuccess)
        => throw new InvalidOperationException(ReadOnlyContextMessage);

    public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = new())
        => throw new InvalidOperationException(ReadOnlyContextMessage);

    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess,
        CancellationToken cancellationToken = new CancellationToken())
        => throw new InvalidOperationException(ReadOnlyContextMessage);
}
