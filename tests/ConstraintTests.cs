/*
 * Checks that saves breaking a database constraint throw the typed exceptions from the exception
 * processor. The cases are a duplicate field order, a block whose form is missing, a null name and
 * an over-long code. Each test saves through a context taken from the shared host, and both the
 * async and the sync save paths are exercised.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.Domain.CustomFields.Domain.Operations;
using EntityFramework.Exceptions.Common;
using Npgsql;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

/// <summary>
/// IClassFixture gives every test in this class the same host and database, so rows stored by one
/// test remain visible to the others. Each row therefore gets a new Guid.
/// </summary>
public class ConstraintTests(CustomFieldsHost host) : IClassFixture<CustomFieldsHost>
{
    [Fact]
    public async Task A_duplicate_Order_in_one_block_gives_UniqueConstraintException()
    {
        var operation = FormTree.Build();
        var block = operation.Forms.Single().Blocks.Single();
        await using var db = host.Context();
        db.Operations.Add(operation);
        await db.SaveChangesAsync();

        // Order 0 repeats a field already stored in that block, so the pair block_id and order
        // clashes on the unique index.
        db.Add(new Email { Id = Guid.NewGuid(), Key = "second", Label = "Second", Order = 0, BlockId = block.Id });
        var exception = await Assert.ThrowsAsync<UniqueConstraintException>(() => db.SaveChangesAsync());
        Assert.Equal(PostgresErrorCodes.UniqueViolation, Assert.IsType<PostgresException>(exception.InnerException).SqlState);
    }

    [Fact]
    public async Task A_block_of_a_missing_form_gives_ReferenceConstraintException()
    {
        await using var db = host.Context();
        db.Blocks.Add(new Block { Id = Guid.NewGuid(), Label = "Orphan", Order = 1, FormId = Guid.NewGuid() });

        // The synchronous SaveChanges goes through SaveChangesFailed rather than its async
        // counterpart, so that path is covered too.
        Assert.Throws<ReferenceConstraintException>(() => db.SaveChanges());
    }

    [Fact]
    public async Task A_null_and_a_too_long_value_give_their_own_exceptions()
    {
        await using (var db = host.Context())
        {
            // The null-forgiving operator lets null through the C# nullability check, so the null
            // reaches the NOT NULL name column.
            db.Operations.Add(new Operation { Id = Guid.NewGuid(), Code = "OK", Name = null! });
            await Assert.ThrowsAsync<CannotInsertNullException>(() => db.SaveChangesAsync());
        }
        await using (var db = host.Context())
        {
            // A 37-character code is one character over the 36 that operation.code allows.
            db.Operations.Add(new Operation { Id = Guid.NewGuid(), Code = new string('x', 37), Name = "Too long" });
            await Assert.ThrowsAsync<MaxLengthExceededException>(() => db.SaveChangesAsync());
        }
    }
}
