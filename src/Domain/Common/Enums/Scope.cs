/*
 * Five scopes; Session appears nowhere in the inheritance map in CustomField.
 */
namespace dalrimex.Domain.CustomFields.Domain.Common.Enums;

public enum Scope
{
    Contact,
    Participant,
    Chair,
    Speaker,
    Session
}
