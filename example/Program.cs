// A host for the module: registers a bus and the module, starts it, stores a small form, prints
// the events the bus received and the form read back, and ends.

using Ardalis.Specification;
using dalrimex.Domain.CustomFields;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.Domain.CustomFields.Domain.Forms.Forms.Specifications;
using dalrimex.Domain.CustomFields.Domain.Operations;
using dalrimex.Domain.CustomFields.Persistence.DbContexts.CustomField;
using dalrimex.Infrastructure.DomainEvent;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
// The bus is kept in a variable so that its Published queue can be printed after the save. It is
// registered as this one instance, so every context publishes into it.
var bus = new InProcessDomainEventBus();
builder.Services.AddSingleton<IDomainEventBus>(bus);
builder.Services.AddCustomFields(builder.Configuration);
var app = builder.Build();
app.UseCustomFields();

// Orders within each parent are distinct (fields 1 to 4, items 1 and 2), as the unique order
// indexes on block, field and item require.
var operation = new Operation { Id = Guid.NewGuid(), Code = "CONGRESS-2027", Name = "Congress 2027" };
var form = new Form { Id = Guid.NewGuid(), Label = "Registration", Scope = Scope.Participant, Order = 1, OperationId = operation.Id };
operation.Forms.Add(form);
var block = new Block { Id = Guid.NewGuid(), Label = "About you", Order = 1 };
form.Blocks.Add(block);
var topics = new Select { Id = Guid.NewGuid(), Key = "topics", Label = "Topics", Order = 4, IsMultiSelect = true };
topics.Items.Add(new Item { Id = Guid.NewGuid(), Label = "Science", Order = 1 });
topics.Items.Add(new Item { Id = Guid.NewGuid(), Label = "Arts", Order = 2 });
block.Fields.Add(new Email { Id = Guid.NewGuid(), Key = "email", Label = "E-mail", Order = 1, Required = true });
block.Fields.Add(new Date { Id = Guid.NewGuid(), Key = "birthday", Label = "Birthday", Order = 2, DateKind = DateKind.DateOnly });
block.Fields.Add(new Rating { Id = Guid.NewGuid(), Key = "rating", Label = "Rating", Order = 3, EmptyIcon = "star-o", FilledIcon = "star", Number = 5 });
block.Fields.Add(topics);

// The write context lives in its own scope, which is disposed before the read. The read therefore
// cannot be served by entities this context still tracks.
using (var scope = app.Services.CreateScope())
{
    var db = scope.ServiceProvider.GetRequiredService<CustomFieldDbContext>();
    // Adding sets the foreign keys and each field's Kind, which the events carry.
    db.Operations.Add(operation);
    // Only form, block, fields and items queue creation events here. The operation gets no Created
    // call, so it publishes nothing.
    form.Created();
    block.Created();
    foreach (var field in block.Fields)
        field.Created();
    foreach (var item in topics.Items)
        item.Created();
    // A single save inserts the whole tree. The events queued by the Created calls reach the bus
    // only once this save succeeds.
    await db.SaveChangesAsync();
}

Console.WriteLine("Events received by the bus:");
// The last part of the namespace names the event group, and the record's ToString lists its
// values. A form creation prints as "FormEvent.Created { Id = ..., Scope = Participant, ... }".
foreach (var domainEvent in bus.Published)
    Console.WriteLine($"  {domainEvent.GetType().Namespace!.Split('.').Last()}.{domainEvent}");

using (var scope = app.Services.CreateScope())
{
    var read = scope.ServiceProvider.GetRequiredService<ReadCustomFieldDbContext>();
    // WhereEvaluator applies only the specification's Where clauses to read.Forms. The Include
    // chain then loads blocks, fields and, through the cast to FieldList, items for the list kinds
    // only. AsSplitQuery runs one query per collection instead of a single join that would repeat
    // each form row for every field and item.
    var forms = await WhereEvaluator.Instance.GetQuery(read.Forms, new FormByOperationSpec(operation.Id))
        .Include(f => f.Blocks).ThenInclude(b => b.Fields).ThenInclude(f => ((FieldList)f).Items)
        .AsSplitQuery().ToListAsync();

    Console.WriteLine($"Forms of operation {operation.Code}, read back:");
    foreach (var stored in forms)
    {
        Console.WriteLine($"  Form {stored.Label} ({stored.Scope}, order {stored.Order})");
        // The includes do not fix the order of the loaded collections, so blocks, fields and items
        // are sorted by Order before printing.
        foreach (var storedBlock in stored.Blocks.OrderBy(b => b.Order))
        {
            Console.WriteLine($"    Block {storedBlock.Label}");
            foreach (var field in storedBlock.Fields.OrderBy(f => f.Order))
            {
                Console.WriteLine($"      {field.Kind} {field.Key}");
                // Only list fields carry items. Here the topics field is followed by Science and
                // then Arts.
                if (field is FieldList list)
                    foreach (var item in list.Items.OrderBy(i => i.Order))
                        Console.WriteLine($"        Item {item.Label}");
            }
        }
    }
}
