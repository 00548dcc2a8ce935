/*
 * Builds an unsaved operation, form, block, fields and items graph in memory for the tests to
 * store or track. Every row gets a fresh Guid. Foreign keys are set by hand next to each parent's
 * navigation collection. Build creates the three parent rows and then calls Add once per field.
 * Add numbers the fields and their items in the order they are added.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.Domain.CustomFields.Domain.Operations;
using NpgsqlTypes;

namespace dalrimex.Domain.CustomFields.Tests;

/// <summary>
/// An operation with one form, whose one block holds a field of every kind, each with its own
/// settings, items on the list fields, and a Text field that inherits the Email field's value.
/// </summary>
internal static class FormTree
{
    /// <summary>
    /// The scope argument becomes the form's Scope. FormTreeTests relies on the default,
    /// Participant.
    /// </summary>
    public static Operation Build(Scope scope = Scope.Participant)
    {
        var operation = new Operation { Id = Guid.NewGuid(), Code = "CONGRESS-2027", Name = "Congress" };
        var form = new Form { Id = Guid.NewGuid(), Label = "Registration", Scope = scope, Order = 1, OperationId = operation.Id };
        operation.Forms.Add(form);
        var block = new Block { Id = Guid.NewGuid(), Label = "About you", Order = 1, FormId = form.Id };
        form.Blocks.Add(block);

        Add(block, new CheckBox(), "newsletter");
        Add(block, new Date { DateKind = DateKind.DateOnly }, "birthday");
        var email = Add(block, new Email(), "email");
        // The range is half-open, inclusive 1 and exclusive 11, so it admits 1 to 10.
        Add(block, new Numeric { Icon = "hash", Decimal = true, Range = new NpgsqlRange<int>(1, true, 11, false) }, "guests");
        Add(block, new Numeric { Icon = "cake" }, "age");
        Add(block, new Rating { EmptyIcon = "star-o", FilledIcon = "star", Number = 5 }, "rating");
        // Inclusive 0 and exclusive 101, so the slider covers 0 to 100.
        Add(block, new Slider { Range = new NpgsqlRange<int>(0, true, 101, false) }, "satisfaction");
        Add(block, new Switch(), "vegetarian");
        // This line must come after the Email field is added, because it needs email.Id. Only the
        // foreign key is set, not the InheritsValueOf navigation.
        Add(block, new Text { Icon = "user", InheritsValueOfId = email.Id, IsInheritedReadOnly = true }, "login");
        Add(block, new TextArea { Rows = 4 }, "comments");
        Add(block, new Upload(), "photo");
        Add(block, new CheckBoxList { Orientation = Orientation.Vertical }, "topics", "Science", "Art");
        Add(block, new Radio { Orientation = Orientation.Horizontal }, "size", "S", "M", "L");
        Add(block, new Select { IsMultiSelect = true }, "sessions", "Morning", "Evening");
        Add(block, new ToggleList { Text = "Workshops", Icon = "tools" }, "workshops", "Clay", "Glass");
        return operation;
    }

    /// <summary>
    /// Returns the field as its own type T so that Build can keep the Email field and read its Id.
    /// Non-list fields pass no items.
    /// </summary>
    private static T Add<T>(Block block, T field, string key, params string[] items) where T : Field
    {
        field.Id = Guid.NewGuid();
        field.Key = key;
        field.Label = key;
        // The count is read before the field is added, so orders start at 0. Example: newsletter
        // gets 0, email gets 2, workshops gets 14.
        field.Order = (ushort)block.Fields.Count;
        block.Fields.Add(field);
        // The double cast widens T to its Field constraint and then narrows it to FieldList. With
        // no items the loop never runs, so non-list fields never reach the cast. Items are
        // numbered like fields: Science 0, Art 1.
        foreach (var label in items)
            ((FieldList)(Field)field).Items.Add(new Item
                { Id = Guid.NewGuid(), Label = label, Order = (ushort)((FieldList)(Field)field).Items.Count });
        return field;
    }
}
