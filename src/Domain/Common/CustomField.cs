/*
 * Maps the Participant, Chair and Speaker scopes to the scopes they inherit from, and adds
 * extension lookups over that map.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;

namespace dalrimex.Domain.CustomFields.Domain.Common;

public static class CustomField
{
    /// <summary>
    /// A new dictionary is built on every read.
    /// </summary>
    public static IReadOnlyDictionary<Scope, IEnumerable<Scope>> Inheritance => new Dictionary<Scope, IEnumerable<Scope>>
    {
        { Scope.Participant, new List<Scope>{ Scope.Contact }},
        { Scope.Chair, new List<Scope>{ Scope.Participant }},
        { Scope.Speaker, new List<Scope>{ Scope.Participant }}
    };
    /// <summary>
    /// Only Participant, Chair and Speaker are keys, so Contact or Session makes the indexer throw
    /// KeyNotFoundException.
    /// </summary>
    public static IEnumerable<Scope> Inherits(this Scope scope)
    {
        return Inheritance[scope];
    }

    public static bool InheritsFrom(this Scope scope, Scope inheritedScope)
    {
        return Inheritance[scope].Contains(inheritedScope);
    }
}
