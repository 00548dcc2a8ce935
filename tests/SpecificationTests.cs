using Ardalis.Specification;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.Domain.CustomFields.Domain.Forms.Fields.Specifications;
using dalrimex.Domain.CustomFields.Domain.Forms.Forms.Specifications;
using dalrimex.Domain.CustomFields.Domain.Operations;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

/// <summary>
/// Checks three specifications by applying only their Where criteria to the read context's sets.
/// Each test gets a new class instance, so InitializeAsync runs before every test and stores two
/// more trees through the shared host. _operation gets an extra Speakers form with no blocks, and
/// _other is a second full tree, so the id and operation filters have matching rows to exclude.
/// </summary>
public class SpecificationTests(CustomFieldsHost host) : IClassFixture<CustomFieldsHost>, IAsyncLifetime
{
    /// <summary>
    /// Both fields are set in InitializeAsync before any test runs.
    /// </summary>
    private Operation _operation = null!;
    private Operation _other = null!;

    public async Task InitializeAsync()
    {
        _operation = FormTree.Build();
        _operation.Forms.Add(new Form
            { Id = Guid.NewGuid(), Label = "Speakers", Scope = Scope.Speaker, Order = 1, OperationId = _operation.Id });
        _other = FormTree.Build();
        await host.Store(_operation, _other);
    }

    public Task DisposeAsync() => Task.CompletedTask;

    [Fact]
    public async Task FormByIdSpec_selects_by_id_and_by_id_within_its_operation()
    {
        // First is the Registration form from Build, because the Speakers form was added after it.
        var form = _operation.Forms.First();
        await using var read = host.ReadContext();

        Assert.Equal(form.Id, (await Query(read.Forms, new FormByIdSpec(form.Id))).Single().Id);
        Assert.Equal(form.Id, (await Query(read.Forms, new FormByIdSpec(form.Id, _operation.Id))).Single().Id);
        // The form exists but belongs to _operation, so filtering on _other's id finds nothing.
        Assert.Empty(await Query(read.Forms, new FormByIdSpec(form.Id, _other.Id)));
    }

    [Fact]
    public async Task FormByOperationSpec_selects_the_operations_forms()
    {
        await using var read = host.ReadContext();

        var forms = await Query(read.Forms, new FormByOperationSpec(_operation.Id));
        // Ids are sorted on both sides because the query's row order is not fixed. The operation
        // has two forms.
        Assert.Equal(_operation.Forms.Select(f => f.Id).Order(), forms.Select(f => f.Id).Order());
        Assert.Empty(await Query(read.Forms, new FormByOperationSpec(Guid.NewGuid())));
    }

    [Fact]
    public async Task FieldByIdSpec_gives_the_stored_subclass()
    {
        var slider = _operation.Forms.First().Blocks.Single().Fields.OfType<Slider>().Single();
        await using var read = host.ReadContext();

        var field = (await Query(read.Set<Field>(), new FieldByIdSpec(slider.Id))).Single();
        // A matching Range shows that the Slider-specific column was read into a Slider, not just
        // the base Field.
        Assert.Equal(slider.Range, Assert.IsType<Slider>(field).Range);
    }

    /// <summary>
    /// WhereEvaluator applies only the specification's Where expressions. Any includes, ordering or
    /// paging in it are ignored.
    /// </summary>
    private static Task<List<T>> Query<T>(IQueryable<T> set, ISpecification<T> specification) where T : class
        => WhereEvaluator.Instance.GetQuery(set, specification).ToListAsync();
}
