/*
 * Maps every field type onto one customfields.Field table, using the Kind column to tell the types
 * apart. It sets a unique position index per block and the required text columns. It also adds a
 * self-reference that lets one field take its value from another. The block link itself comes from
 * BlockConfiguration.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.Forms;

internal class FieldConfiguration : IEntityTypeConfiguration<Field>
{
    public void Configure(EntityTypeBuilder<Field> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);

        builder.HasKey(t => t.Id);
        // Within one block each Order is unique, so moving fields must never leave two fields on
        // the same position in a single save.
        builder.HasIndex(t => new { t.BlockId, t.Order }).IsUnique();

        // Each of the fourteen concrete types is written with its own FieldKind in Kind, and rows
        // are materialized back into the type that matches it. A new field type needs both a
        // FieldKind member and a HasValue entry here. FieldKind is stored as the Postgres enum
        // registered in CustomFieldDbContext.
        builder.HasDiscriminator(t => t.Kind)
            .HasValue<CheckBox>(FieldKind.CheckBox)
            .HasValue<Date>(FieldKind.Date)
            .HasValue<Email>(FieldKind.Email)
            .HasValue<Numeric>(FieldKind.Numeric)
            .HasValue<Rating>(FieldKind.Rating)
            .HasValue<Slider>(FieldKind.Slider)
            .HasValue<Switch>(FieldKind.Switch)
            .HasValue<Text>(FieldKind.Text)
            .HasValue<TextArea>(FieldKind.TextArea)
            .HasValue<Upload>(FieldKind.Upload)
            .HasValue<CheckBoxList>(FieldKind.CheckBoxList)
            .HasValue<Radio>(FieldKind.Radio)
            .HasValue<Select>(FieldKind.Select)
            .HasValue<ToggleList>(FieldKind.ToggleList);

        builder.Property(t => t.Id)
            .IsRequired()
            .HasColumnName(Columns.Id)
            .HasDefaultValueSql(Constants.Postgres.DefaultGuidValueSql);

        builder.Property(t => t.Key)
            .IsRequired()
            .HasColumnName(Columns.Key);

        builder.Property(t => t.Label)
            .IsRequired()
            .HasColumnName(Columns.Label);

        // PlaceHolder, Tooltip, Legend and Regex are all required. A field that does not use them
        // still has to supply a non-null value.
        builder.Property(t => t.PlaceHolder)
            .IsRequired()
            .HasColumnName(Columns.PlaceHolder);

        builder.Property(t => t.Tooltip)
            .IsRequired()
            .HasColumnName(Columns.Tooltip);

        builder.Property(t => t.Legend)
            .IsRequired()
            .HasColumnName(Columns.Legend);

        builder.Property(t => t.Order)
            .IsRequired()
            .HasColumnName(Columns.Order);

        builder.Property(t => t.Required)
            .IsRequired()
            .HasColumnName(Columns.Required);

        builder.Property(t => t.Regex)
            .IsRequired()
            .HasColumnName(Columns.Regex);

        // BlockId is the foreign key for Block.Fields. When it is omitted, the generated GUID must
        // still point at an existing block.
        builder.Property(t => t.BlockId)
            .IsRequired()
            .HasColumnName(Columns.BlockId)
            .HasDefaultValueSql(Constants.Postgres.DefaultGuidValueSql);

        // These two columns are not marked required, so whether they accept null depends only on
        // the CLR property types.
        builder.Property(t => t.InheritsValueOfId)
            .HasColumnName(Columns.InheritsValueOfId);

        builder.Property(t => t.IsInheritedReadOnly)
            .HasColumnName(Columns.IsInheritedReadOnly);

        // Self-reference: InheritsValueOfId points at another row in this same table.
        // IsInheritedBy lists every field that points back at this one.
        builder.HasOne(t => t.InheritsValueOf).WithMany(t => t.IsInheritedBy).HasForeignKey(t => t.InheritsValueOfId);
    }

    internal struct Columns
    {
        public const string Id = "Id";
        public const string Key = "Key";
        public const string Label = "Label";
        public const string PlaceHolder = "PlaceHolder";
        public const string Tooltip = "Tooltip";
        public const string Legend = "Legend";
        public const string Order = "Order";
        public const string Required = "Required";
        public const string Regex = "Regex";
        public const string BlockId = "BlockId";
        public const string InheritsValueOfId = "InheritsValueOfId";
        public const string IsInheritedReadOnly = "IsInheritedReadOnly";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Field";
    }
}
