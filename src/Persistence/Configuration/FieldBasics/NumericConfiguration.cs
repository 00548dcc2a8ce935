/*
 * Maps the Numeric field type as a FieldBasic subtype into the shared customfields.Field table. It
 * adds Icon, Decimal and Range columns, and none of them is marked required here.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class NumericConfiguration : IEntityTypeConfiguration<Numeric>
{
    public void Configure(EntityTypeBuilder<Numeric> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();

        // Text and ToggleList also map a column named Icon, so in the shared table these types
        // write to one Icon column.
        builder
            .Property(t => t.Icon)
            .HasColumnName(Columns.Icon);
        builder
            .Property(t => t.Decimal)
            .HasColumnName(Columns.Decimal);
        // Range likewise shares its column with Slider, so changing this name splits or moves data
        // that Slider also uses.
        builder
            .Property(t => t.Range)
            .HasColumnName(Columns.Range);
    }

    internal struct Columns
    {
        public const string Icon = "Icon";
        public const string Decimal = "Decimal";
        public const string Range = "Range";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
