/*
 * Stores a FormTree through the shared host and reads it back in a fresh context, so the values
 * come from the database and not from the saving context's tracker. It loads the form with its
 * blocks, fields, each field's inherited-from field and the list items. It then checks every
 * field's type, its kind-specific settings, the item labels in order and the inheritance link in
 * both directions.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using NpgsqlTypes;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

public class FormTreeTests(CustomFieldsHost host) : IClassFixture<CustomFieldsHost>
{
    [Fact]
    public async Task A_form_tree_of_every_field_kind_is_stored_and_read_back()
    {
        var operation = FormTree.Build();
        await host.Store(operation);

        await using var read = host.Context();
        // ThenInclude cannot branch, so the second chain starts again from Blocks. It casts to
        // FieldList so that Items load only on list fields.
        var form = await read.Forms
            .Include(f => f.Blocks).ThenInclude(b => b.Fields).ThenInclude(f => f.InheritsValueOf)
            .Include(f => f.Blocks).ThenInclude(b => b.Fields).ThenInclude(f => ((FieldList)f).Items)
            .SingleAsync(f => f.OperationId == operation.Id);

        Assert.Equal(("Registration", Scope.Participant, (ushort)1), (form.Label, form.Scope, form.Order));
        var block = Assert.Single(form.Blocks);
        // ToDictionary throws on a duplicate key, so this also shows the stored keys are unique.
        var fields = block.Fields.ToDictionary(f => f.Key);
        Assert.Equal(15, fields.Count);
        // Compares the sorted distinct kinds with every FieldKind value. A FieldKind member with
        // no field in FormTree fails here. Two fields share Numeric, so there are fewer kinds than
        // fields.
        Assert.Equal(Enum.GetValues<FieldKind>(), fields.Values.Select(f => f.Kind).Distinct().Order());

        Assert.IsType<CheckBox>(fields["newsletter"]);
        Assert.Equal(DateKind.DateOnly, Assert.IsType<Date>(fields["birthday"]).DateKind);
        Assert.IsType<Email>(fields["email"]);
        var guests = Assert.IsType<Numeric>(fields["guests"]);
        Assert.Equal(("hash", true, new NpgsqlRange<int>(1, true, 11, false)), (guests.Icon, guests.Decimal, guests.Range!.Value));
        // The age field was built without a Range, and it comes back null.
        Assert.Null(Assert.IsType<Numeric>(fields["age"]).Range);
        var rating = Assert.IsType<Rating>(fields["rating"]);
        Assert.Equal(("star-o", "star", 5), (rating.EmptyIcon, rating.FilledIcon, rating.Number));
        Assert.Equal(new NpgsqlRange<int>(0, true, 101, false), Assert.IsType<Slider>(fields["satisfaction"]).Range);
        Assert.IsType<Switch>(fields["vegetarian"]);
        Assert.Equal(4, Assert.IsType<TextArea>(fields["comments"]).Rows);
        Assert.IsType<Upload>(fields["photo"]);
        Assert.Equal(Orientation.Vertical, Assert.IsType<CheckBoxList>(fields["topics"]).Orientation);
        Assert.Equal(Orientation.Horizontal, Assert.IsType<Radio>(fields["size"]).Orientation);
        Assert.True(Assert.IsType<Select>(fields["sessions"]).IsMultiSelect);
        var workshops = Assert.IsType<ToggleList>(fields["workshops"]);
        Assert.Equal(("Workshops", "tools"), (workshops.Text, workshops.Icon));

        Assert.Equal(new[] { "Science", "Art" }, Items(fields["topics"]));
        Assert.Equal(new[] { "S", "M", "L" }, Items(fields["size"]));
        Assert.Equal(new[] { "Morning", "Evening" }, Items(fields["sessions"]));
        Assert.Equal(new[] { "Clay", "Glass" }, Items(fields["workshops"]));

        var login = Assert.IsType<Text>(fields["login"]);
        Assert.Equal(("user", true), (login.Icon, login.IsInheritedReadOnly));
        // Assert.Same works because the included inherited-from field and the email field resolve
        // to one instance per key in this context.
        Assert.Same(fields["email"], login.InheritsValueOf);
        // IsInheritedBy is the inverse navigation. It is filled by fix-up from the loaded login
        // field, without an Include of its own.
        Assert.Equal(new[] { login }, fields["email"].IsInheritedBy);
    }

    /// <summary>
    /// Sorts by the stored Order, because the loaded collection's order is not fixed by the query.
    /// </summary>
    private static IEnumerable<string> Items(Field field)
        => ((FieldList)field).Items.OrderBy(i => i.Order).Select(i => i.Label);
}
