/*
 * Describes a slider field over an integer range. Its lifecycle hooks become replication events
 * carrying the range bounds with the shared field data, and Deleted sends only the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;
using NpgsqlTypes;

namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Slider : FieldBasic, ISynchronizable
{
    /// <summary>
    /// This is a struct and never null. Left unset it is the default value, whose bounds are both
    /// 0, so the events then carry RangeDto(0, 0).
    /// </summary>
    public NpgsqlRange<int> Range { get; set; }

    public override void Created()
    {
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, new RangeDto(Range.LowerBound, Range.UpperBound), null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, new RangeDto(Range.LowerBound, Range.UpperBound), null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

}
