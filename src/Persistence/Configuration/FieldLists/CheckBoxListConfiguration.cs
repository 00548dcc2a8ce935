/*
 * Maps the CheckBoxList field type as a FieldList subtype into the customfields.Field table, the
 * same table FieldList itself maps to, and adds a required Orientation column.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldLists;

internal class CheckBoxListConfiguration : IEntityTypeConfiguration<CheckBoxList>
{
    public void Configure(EntityTypeBuilder<CheckBoxList> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldList>();

        // Radio maps its Orientation to the same column name, so the two list types share this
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
