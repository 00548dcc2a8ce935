namespace dalrimex.Domain.CustomFields.Persistence.Configuration;

/// <summary>
/// Marks the namespace whose configurations CustomFieldDbContext applies.
/// </summary>
internal class _Namespace
{
}
