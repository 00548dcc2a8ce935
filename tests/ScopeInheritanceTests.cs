/*
 * Checks Scope's Inherits and InheritsFrom. Participant inherits Contact, and Chair and Speaker
 * each inherit Participant. InheritsFrom is not transitive: Speaker does not inherit Contact, even
 * though Participant does. Contact and Session have no entry, so both methods throw
 * KeyNotFoundException for them.
 */
using dalrimex.Domain.CustomFields.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

public class ScopeInheritanceTests
{
    [Fact]
    public void Inherits_and_InheritsFrom_follow_Inheritance()
    {
        Assert.Equal(new[] { Scope.Contact }, Scope.Participant.Inherits());
        Assert.Equal(new[] { Scope.Participant }, Scope.Chair.Inherits());
        Assert.Equal(new[] { Scope.Participant }, Scope.Speaker.Inherits());

        Assert.True(Scope.Speaker.InheritsFrom(Scope.Participant));
        Assert.False(Scope.Speaker.InheritsFrom(Scope.Contact));
        Assert.False(Scope.Chair.InheritsFrom(Scope.Speaker));
    }

    [Theory]
    [InlineData(Scope.Contact)]
    [InlineData(Scope.Session)]
    public void Scopes_without_an_entry_throw(Scope scope)
    {
        Assert.Throws<KeyNotFoundException>(() => scope.Inherits());
        Assert.Throws<KeyNotFoundException>(() => scope.InheritsFrom(Scope.Participant));
    }
}
