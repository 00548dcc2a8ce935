/*
 * Checks the host's read context. A query loads the stored tree, but the change tracker stays
 * empty. After an Add, each of the four SaveChanges overloads throws InvalidOperationException. An
 * ordinary context then counts the form's blocks to show that nothing was written.
 */
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

public class ReadContextTests(CustomFieldsHost host) : IClassFixture<CustomFieldsHost>
{
    [Fact]
    public async Task The_read_context_reads_without_tracking_and_refuses_every_save()
    {
        var operation = FormTree.Build();
        await host.Store(operation);

        await using var read = host.ReadContext();
        var form = await read.Forms.Include(f => f.Blocks).ThenInclude(b => b.Fields)
            .SingleAsync(f => f.OperationId == operation.Id);
        Assert.Equal(15, form.Blocks.Single().Fields.Count);
        // The entities just loaded are not tracked, so the tracker has no entries.
        Assert.Empty(read.ChangeTracker.Entries());

        read.Blocks.Add(new Block { Id = Guid.NewGuid(), Label = "Extra", Order = 2, FormId = form.Id });
        // The block is added before the saves are tried, so each call has a pending change and
        // still throws.
        Assert.Throws<InvalidOperationException>(() => read.SaveChanges());
        Assert.Throws<InvalidOperationException>(() => read.SaveChanges(true));
        await Assert.ThrowsAsync<InvalidOperationException>(() => read.SaveChangesAsync());
        await Assert.ThrowsAsync<InvalidOperationException>(() => read.SaveChangesAsync(true));
        await using var check = host.Context();
        // Only the block that FormTree built exists, so the Extra block never reached the
        // database.
        Assert.Equal(1, await check.Blocks.CountAsync(b => b.FormId == form.Id));
    }
}
