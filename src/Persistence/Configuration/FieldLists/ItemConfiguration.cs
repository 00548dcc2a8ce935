/*
 * Maps list items to their own customfields.Item table, separate from the Field table. Each item
 * is keyed by Id and tied to one field list through FieldListId. The unique index on FieldListId
 * and Order keeps positions distinct within a list.
 */
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration.FieldLists;

internal class ItemConfiguration : IEntityTypeConfiguration<Item>
{
    public void Configure(EntityTypeBuilder<Item> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);

        builder.HasKey(t => t.Id);
        // For example, if a list already holds an item at Order 2, saving a second item at Order 2
        // in that list fails on this index. Order 2 in a different list is accepted.
        builder.HasIndex(t => new
            { t.FieldListId, t.Order})
            .IsUnique();

        // If Id is left at Guid.Empty, EF Core leaves it out of the insert and the database fills
        // it from the default SQL expression.
        builder
            .Property(t => t.Id)
            .IsRequired()
            .HasColumnName(Columns.Id)
            .HasDefaultValueSql(Constants.Postgres.DefaultGuidValueSql);
        builder
            .Property(t => t.Label)
            .IsRequired()
            .HasColumnName(Columns.Label);
        builder
            .Property(t => t.Order)
            .IsRequired()
            .HasColumnName(Columns.Order);
        builder
            .Property(t => t.FieldListId)
            .IsRequired()
            .HasColumnName(Columns.FieldListId);

    }

    internal struct Columns
    {
        public const string Id = "Id";
        public const string Label = "Label";
        public const string Order = "Order";
        public const string FieldListId = "FieldListId";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Item";
    }
}
