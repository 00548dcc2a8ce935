// Stand-in for Ardalis.Specification's IEntity<TId>, which 9.3.1, the only version served here, lacks.

namespace Ardalis.Specification;

/// <summary>
/// An entity identified by an Id of type TId.
/// </summary>
public interface IEntity<TId>
{
    TId Id { get; }
}
