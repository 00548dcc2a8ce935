/*
 * Maps the Text field type as a FieldBasic subtype into the shared customfields.Field table, with
 * an optional Icon column.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class TextConfiguration : IEntityTypeConfiguration<Text>
{
    public void Configure(EntityTypeBuilder<Text> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();

        // Numeric and ToggleList map the same column name, so the three types share one Icon
        // column.
        builder
            .Property(t => t.Icon)
            .HasColumnName(Columns.Icon);
    }

    internal struct Columns
    {
        public const string Icon = "Icon";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
