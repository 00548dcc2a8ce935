/*
 * Points FieldBasic at the same customfields.Field table that FieldConfiguration uses, so its rows
 * live in that one shared table.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.Forms;

internal class FieldBasicConfiguration : IEntityTypeConfiguration<FieldBasic>
{
    public void Configure(EntityTypeBuilder<FieldBasic> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
