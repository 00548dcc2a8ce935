/*
 * Maps the Rating field type as a FieldBasic subtype into the shared customfields.Field table. It
 * adds EmptyIcon, FilledIcon and Number columns, and marks all three as required in the model,
 * unlike the optional columns of Numeric or Text.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class RatingConfiguration : IEntityTypeConfiguration<Rating>
{
    public void Configure(EntityTypeBuilder<Rating> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();

        // EmptyIcon and FilledIcon have column names of their own, so they stay apart from the
        // Icon column that Numeric, Text and ToggleList share.
        builder
            .Property(t => t.EmptyIcon)
            .IsRequired()
            .HasColumnName(Columns.EmptyIcon);
        builder
            .Property(t => t.FilledIcon)
            .IsRequired()
            .HasColumnName(Columns.FilledIcon);
        builder
            .Property(t => t.Number)
            .IsRequired()
            .HasColumnName(Columns.Number);
    }

    internal struct Columns
    {
        public const string EmptyIcon = "EmptyIcon";
        public const string FilledIcon = "FilledIcon";
        public const string Number = "Number";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
