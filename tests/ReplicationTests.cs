/*
 * Tests that saving publishes replication events on host.Bus. Entities record events through
 * Created, Updated or Deleted before a save. The events appear on the bus only after
 * SaveChangesAsync succeeds, and each appears once. The Save helper reads the bus count before
 * saving and returns only what was appended. The first test covers a whole tree, an empty second
 * save and a failing save. The second test checks which payload slots each field kind fills in its
 * Created and Updated events, and that Deleted carries only the id.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Xunit;
using EventDateKind = dalrimex.ApplicationEvent.CustomFields.Enums.DateKind;
using EventOrientation = dalrimex.ApplicationEvent.CustomFields.Enums.Orientation;
using BlockEvent = dalrimex.ApplicationEvent.CustomFields.Replication.BlockEvent;
using FieldEvent = dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using FormEvent = dalrimex.ApplicationEvent.CustomFields.Replication.FormEvent;
using ItemEvent = dalrimex.ApplicationEvent.CustomFields.Replication.ItemEvent;

namespace dalrimex.Domain.CustomFields.Tests;

public class ReplicationTests(CustomFieldsHost host) : IClassFixture<CustomFieldsHost>
{
    [Fact]
    public async Task Saving_a_new_form_tree_publishes_its_Created_events_once_after_the_rows_are_written()
    {
        var operation = FormTree.Build();
        var form = operation.Forms.Single();
        var block = form.Blocks.Single();
        await using var db = host.Context();
        db.Operations.Add(operation);
        // Created is called on the form, the block, every field and every item, but not on the
        // operation. This gives the count checked below.
        form.Created();
        block.Created();
        foreach (var field in block.Fields)
            field.Created();
        foreach (var item in block.Fields.OfType<FieldList>().SelectMany(l => l.Items))
            item.Created();

        var published = await Save(db);

        await using var read = host.ReadContext();
        var stored = await read.Forms.Include(f => f.Blocks).ThenInclude(b => b.Fields)
            .ThenInclude(f => ((FieldList)f).Items).SingleAsync(f => f.Id == form.Id);
        var storedBlock = stored.Blocks.Single();
        var storedItems = storedBlock.Fields.OfType<FieldList>().SelectMany(l => l.Items).ToList();
        // Example: 2 for the form and block, plus 15 fields, plus 9 items (2 + 3 + 2 + 2), gives
        // 26 events.
        Assert.Equal(2 + storedBlock.Fields.Count + storedItems.Count, published.Count);
        // Contains compares records by value, and the expected events are built from the values
        // read back, so this shows the payloads match what was stored.
        Assert.Contains(new FormEvent.Created(stored.Id, stored.Scope, stored.Label, stored.Order, stored.OperationId), published);
        Assert.Contains(new BlockEvent.Created(storedBlock.Id, storedBlock.Label, storedBlock.Order,
            storedBlock.IsBackOfficeOnly, storedBlock.FormId), published);
        foreach (var field in storedBlock.Fields)
        {
            // Single also proves that exactly one Created event exists per field id. Only the
            // common members are compared here, because the kind-specific slots are tested below.
            var created = published.OfType<FieldEvent.Created>().Single(e => e.Id == field.Id);
            Assert.Equal((field.Kind, field.Key, field.Label, field.Order, field.BlockId, field.InheritsValueOfId),
                (created.Kind, created.Key, created.Label, created.Order, created.BlockId, created.InheritsValueOfId));
        }
        foreach (var item in storedItems)
            Assert.Contains(new ItemEvent.Created(item.Id, item.Label, item.Order, item.FieldListId), published);

        // A second save with no new Created calls publishes nothing, so recorded events are not
        // sent again.
        Assert.Empty(await Save(db));

        // A save that fails writes nothing, so it publishes nothing.
        var clash = new Block { Id = Guid.NewGuid(), Label = "Clash", Order = block.Order, FormId = form.Id };
        // The clash block reuses the existing block's order in the same form. The test expects
        // this to make the insert fail with DbUpdateException.
        clash.Created();
        db.Blocks.Add(clash);
        await Assert.ThrowsAnyAsync<DbUpdateException>(() => Save(db));
        // The test checks the whole bus, because Save throws before it can return anything.
        Assert.DoesNotContain(host.Bus.Published, e => e is BlockEvent.Created c && c.Id == clash.Id);
    }

    [Fact]
    public async Task Each_kind_fills_its_own_payload_slots_in_Created_and_Updated_and_Deleted_sends_the_id()
    {
        var operation = FormTree.Build();
        var fields = operation.Forms.Single().Blocks.Single().Fields.ToDictionary(f => f.Key);
        await using var db = host.Context();
        db.Operations.Add(operation);
        // Only fields record Created here, so every published event must be a FieldEvent.Created.
        // Cast throws if any other event appears.
        foreach (var field in fields.Values)
            field.Created();
        var created = (await Save(db)).Cast<FieldEvent.Created>().ToDictionary(e => e.Key);

        // All eleven slots are null. Each case below sets only the slots its kind fills.
        var none = new Slots(null, null, null, null, null, null, null, null, null, null, null);
        Assert.Equal(none, Of(created["newsletter"]));
        Assert.Equal(none with { DateKind = EventDateKind.DateOnly }, Of(created["birthday"]));
        Assert.Equal(none, Of(created["email"]));
        // The [1,11) range becomes RangeDto(1, 11) with the bounds as given, and Decimal goes into
        // TrueFalseStatus.
        Assert.Equal(none with { Icon = "hash", TrueFalseStatus = true, Range = new RangeDto(1, 11) }, Of(created["guests"]));
        // The age field had no Range and Decimal false, yet its event carries false and
        // RangeDto(0, 0). So Numeric fills these slots even when they are unset.
        Assert.Equal(none with { Icon = "cake", TrueFalseStatus = false, Range = new RangeDto(0, 0) }, Of(created["age"]));
        // Rating reuses slots: EmptyIcon goes into Text, FilledIcon into Abbreviation and Number
        // into UnicodeRangeStart.
        Assert.Equal(none with { Text = "star-o", Abbreviation = "star", UnicodeRangeStart = 5 }, Of(created["rating"]));
        Assert.Equal(none with { Range = new RangeDto(0, 101) }, Of(created["satisfaction"]));
        Assert.Equal(none, Of(created["vegetarian"]));
        Assert.Equal(none with { Icon = "user" }, Of(created["login"]));
        // TextArea's Rows goes into UnicodeRangeStart.
        Assert.Equal(none with { UnicodeRangeStart = 4 }, Of(created["comments"]));
        Assert.Equal(none, Of(created["photo"]));
        Assert.Equal(none with { Direction = EventOrientation.Vertical }, Of(created["topics"]));
        Assert.Equal(none with { Direction = EventOrientation.Horizontal }, Of(created["size"]));
        Assert.Equal(none with { IsMultiSelect = true }, Of(created["sessions"]));
        Assert.Equal(none with { Text = "Workshops", Icon = "tools" }, Of(created["workshops"]));

        foreach (var field in fields.Values)
            field.Updated();
        var updated = (await Save(db)).Cast<FieldEvent.Updated>().ToDictionary(e => e.Key);
        // For every key, the Updated event's slots equal the Created event's slots.
        Assert.All(created.Keys, key => Assert.Equal(Of(created[key]), Of(updated[key])));

        var photo = fields["photo"];
        photo.Deleted();
        // Deleted only records the event, and Remove makes the save delete the row. The save then
        // publishes exactly one Deleted event with the photo's id.
        db.Remove(photo);
        Assert.Equal(new object[] { new FieldEvent.Deleted(photo.Id) }, await Save(db));
    }

    /// <summary>
    /// Bundles the eleven payload members so that one record equality compares them all. Two Of
    /// overloads exist because Created and Updated are separate types.
    /// </summary>
    private record struct Slots(EventDateKind? DateKind, string? ApiUrl, bool? TrueFalseStatus, RangeDto? Range,
        string? Text, string? Abbreviation, int? UnicodeRangeStart, int? UnicodeRangeEnd,
        EventOrientation? Direction, bool? IsMultiSelect, string? Icon);

    private static Slots Of(FieldEvent.Created e) => new(e.DateKind, e.ApiUrl, e.TrueFalseStatus, e.Range, e.Text,
        e.Abbreviation, e.UnicodeRangeStart, e.UnicodeRangeEnd, e.Direction, e.IsMultiSelect, e.Icon);

    private static Slots Of(FieldEvent.Updated e) => new(e.DateKind, e.ApiUrl, e.TrueFalseStatus, e.Range, e.Text,
        e.Abbreviation, e.UnicodeRangeStart, e.UnicodeRangeEnd, e.Direction, e.IsMultiSelect, e.Icon);

    /// <summary>
    /// Saves and returns what the save published on the host's bus. The tests of this class run one
    /// at a time, so nothing else publishes meanwhile.
    /// </summary>
    private async Task<List<object>> Save(DbContext db)
    {
        // The count is taken before saving, and Skip returns only what the save appended. If the
        // save throws, nothing is returned.
        var before = host.Bus.Published.Count;
        await db.SaveChangesAsync();
        return host.Bus.Published.Skip(before).ToList();
    }
}
