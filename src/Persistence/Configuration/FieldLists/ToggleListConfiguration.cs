/*
 * Maps the ToggleList field type as a FieldList subtype into the shared customfields.Field table,
 * with optional Text and Icon columns.
 */
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldLists;

internal class ToggleListConfiguration : IEntityTypeConfiguration<ToggleList>
{
    public void Configure(EntityTypeBuilder<ToggleList> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldList>();

        builder
            .Property(t => t.Text)
            .HasColumnName(Columns.Text);
        // This Icon shares its column with Numeric and Text, even though those types derive from
        // FieldBasic rather than FieldList.
        builder
            .Property(t => t.Icon)
            .HasColumnName(Columns.Icon);
    }

    internal struct Columns
    {
        public const string Text = "Text";
        public const string Icon = "Icon";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
