/*
 * Maps the Block entity to the customfields.Block table with EF Core. It sets the key, a unique
 * index over form and position, and explicit required columns. It also wires the one-to-many link
 * from a block to its fields through Field.BlockId. Column and table names come from the nested
 * constant structs rather than inline strings.
 */
using dalrimex.Domain.CustomFields.Domain.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.Forms;

internal class BlockConfiguration : IEntityTypeConfiguration<Block>
{
    public void Configure(EntityTypeBuilder<Block> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);

        builder.HasKey(t => t.Id);
        // Two blocks in the same form cannot share an Order value, so inserting a second block
        // with Order 1 into a form that already has one fails in the database.
        builder.HasIndex(t => new { t.FormId, t.Order }).IsUnique();

        builder.Property(t => t.Id)
            .IsRequired()
            .HasColumnName(Columns.Id)
            .HasDefaultValueSql(Constants.Postgres.DefaultGuidValueSql);

        builder.Property(t => t.Label)
            .IsRequired()
            .HasColumnName(Columns.Label);

        builder.Property(t => t.Order)
            .IsRequired()
            .HasColumnName(Columns.Order);

        builder.Property(t => t.IsBackOfficeOnly)
            .IsRequired()
            .HasColumnName(Columns.IsBackOfficeOnly);

        // Without an explicit FormId the database generates a GUID, which then has to match an
        // existing form.
        builder.Property(t => t.FormId)
            .IsRequired()
            .HasColumnName(Columns.FormId)
            .HasDefaultValueSql(Constants.Postgres.DefaultGuidValueSql);

        // The block-to-field relationship is declared only here, and FieldConfiguration relies on
        // it for BlockId.
        builder.HasMany<Field>(t => t.Fields).WithOne(t => t.Block).HasForeignKey(t => t.BlockId);
    }

    internal struct Columns
    {
        public const string Id = "Id";
        public const string Label = "Label";
        public const string Order = "Order";
        public const string IsBackOfficeOnly = "IsBackOfficeOnly";
        public const string FormId = "FormId";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Block";
    }
}
