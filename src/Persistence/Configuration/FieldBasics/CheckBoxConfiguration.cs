/*
 * Maps the CheckBox field type as a FieldBasic subtype into the customfields.Field table. It adds
 * no columns of its own, so its rows carry only what the base field type maps.
 */
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldBasics;

internal class CheckBoxConfiguration : IEntityTypeConfiguration<CheckBox>
{
    public void Configure(EntityTypeBuilder<CheckBox> builder)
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
