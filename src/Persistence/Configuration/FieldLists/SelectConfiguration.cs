/*
 * Maps the Select field type as a FieldList subtype into the shared customfields.Field table,
 * adding a required IsMultiSelect flag. Its items come through the FieldList relationship to the
 * Item table, not from this mapping.
 */
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldLists;

internal class SelectConfiguration : IEntityTypeConfiguration<Select>
{
    public void Configure(EntityTypeBuilder<Select> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldList>();

        builder
            .Property(t => t.IsMultiSelect)
            .IsRequired()
            .HasColumnName(Columns.IsMultiSelect);
    }

    internal struct Columns
    {
        public const string IsMultiSelect = "IsMultiSelect";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
