/*
 * Describes a numeric field with an icon, a decimal flag and an optional integer range. Its
 * lifecycle hooks become replication events that carry those values in fixed positional slots
 * beside the shared field data, and Deleted sends only the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;
using NpgsqlTypes;

namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Numeric : FieldBasic, ISynchronizable
{
    public string Icon { get; set; } = string.Empty;
    
    public bool Decimal { get; set; }
    
    public NpgsqlRange<int>? Range { get; set; }

    public override void Created()
    {
        // A missing Range becomes RangeDto(0, 0), and a range with bounds 1 and 10 becomes
        // RangeDto(1, 10). Only the two bound values travel, not whether they are inclusive or
        // infinite.
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, Decimal, new RangeDto(Range!=null ? Range.GetValueOrDefault().LowerBound : 0, Range!=null ? Range.GetValueOrDefault().UpperBound : 0) , null, null, null, null, null, null, Icon, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, Decimal, new RangeDto(Range!=null ? Range.GetValueOrDefault().LowerBound : 0, Range!=null ? Range.GetValueOrDefault().UpperBound : 0), null, null, null, null, null, null, Icon, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

}
