/*
 * Maps the FieldList base type to the customfields.Field table and sets up its one-to-many link to
 * items. Each Item points back to its list through FieldListId and appears in that list's Items
 * collection. The FieldList subtypes name this same table.
 */
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.Forms;

internal class FieldListConfiguration : IEntityTypeConfiguration<FieldList>
{ 
    public void Configure(EntityTypeBuilder<FieldList> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);

        builder.HasMany(t => t.Items)
            .WithOne(t => t.FieldList)
            .HasForeignKey(t => t.FieldListId);
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
