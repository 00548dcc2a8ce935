/*
 * Maps the Email field type as a FieldBasic subtype into the customfields.Field table. It adds no
 * columns, so an Email row holds only the base field mapping.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class EmailConfiguration : IEntityTypeConfiguration<Email>
{
    public void Configure(EntityTypeBuilder<Email> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
