/*
 * Maps the Slider field type as a FieldBasic subtype into the shared customfields.Field table,
 * with one required column, Range.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class SliderConfiguration : IEntityTypeConfiguration<Slider>
{
    public void Configure(EntityTypeBuilder<Slider> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();

        // The column name matches the Range that NumericConfiguration maps, so in the one table
        // both types share this column.
        builder
            .Property(t => t.Range)
            .IsRequired()
            .HasColumnName(Columns.Range);
    }

    internal struct Columns
    {
        public const string Range = "Range";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
