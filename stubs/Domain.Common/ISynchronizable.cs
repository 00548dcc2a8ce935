// Stand-in for the maker's package dalrimex.Domain.Common, which no registry serves.

namespace dalrimex.Domain.Common;

/// <summary>
/// Marks the domain classes whose changes are replicated to other services.
/// </summary>
public interface ISynchronizable
{
}
