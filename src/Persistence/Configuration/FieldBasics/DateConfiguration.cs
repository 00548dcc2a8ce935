/*
 * Maps the Date field type as a FieldBasic subtype into the shared customfields.Field table, with
 * one extra column, DateKind. The nested Table and Columns structs keep the schema, table and
 * column names as constants, so a rename only changes them.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class DateConfiguration : IEntityTypeConfiguration<Date>
{
    public void Configure(EntityTypeBuilder<Date> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
        builder.HasBaseType<FieldBasic>();

        builder
            .Property(t => t.DateKind)
            .HasColumnName(Columns.DateKind);
    }

    internal struct Columns
    {
        public const string DateKind = "DateKind";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
