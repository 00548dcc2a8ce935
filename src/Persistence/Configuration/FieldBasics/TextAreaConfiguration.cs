/*
 * Maps the TextArea field type as a FieldBasic subtype into the shared customfields.Field table,
 * adding a Rows column.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class TextAreaConfiguration : IEntityTypeConfiguration<TextArea>
{
    public void Configure(EntityTypeBuilder<TextArea> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();

        // Rows is marked required in the model and takes its name from the Columns constant, so a
        // rename only touches that constant.
        builder
            .Property(t => t.Rows)
            .IsRequired()
            .HasColumnName(Columns.Rows);
    }

    internal struct Columns
    {
        public const string Rows = "Rows";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
