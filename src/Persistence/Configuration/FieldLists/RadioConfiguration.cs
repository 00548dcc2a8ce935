/*
 * Maps the Radio field type as a FieldList subtype into the customfields.Field table, with a
 * required Orientation column.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldLists;

internal class RadioConfiguration : IEntityTypeConfiguration<Radio>
{
    public void Configure(EntityTypeBuilder<Radio> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldList>();

        // The column name is the same as CheckBoxList's Orientation, so the two types share one
        // column.
        builder
            .Property(t => t.Orientation)
            .IsRequired()
            .HasColumnName(Columns.Orientation);
    }

    internal struct Columns
    {
        public const string Orientation = "Orientation";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
