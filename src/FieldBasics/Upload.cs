/*
 * Raises lifecycle events for an upload field, with each of the three methods building one event
 * and passing it to AddDomainEvent. Created and Updated send the same argument set: the field
 * properties Id to Regex, then BlockId, with every kind-specific argument set to null. Deleted
 * sends the field's Id alone.
 */
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;
using NpgsqlTypes;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class Upload : FieldBasic, ISynchronizable
{
    public void Created()
    {
        // Only the shared properties carry values; the date, format, selection, range, path,
        // numeric and entry arguments, including the named Id, are left null.
        AddDomainEvent(new ApplicationEvent.CustomFields.FieldEvent.Created(
            this.Id,
            this.Kind,
            this.Slug,            
            this.Label,            
            this.PlaceHolder,            
            this.Tooltip,            
            this.Legend,            
            this.Order,            
            this.Required,            
            this.Regex,            
            DateKind: null,             
            Format: null,
            MultiSelect: null, 
            Range: null,             
            Id: null, 
            Path: null, 
            Min: null, 
            Max: null, 
            Step: null, 
            ShowValue: null, 
            Entries: null, 
            BlockId: this.BlockId
        ));
    }
    
    public void Updated()
    {
        // Mirrors Created argument for argument, so a change to one list should be made in the
        // other.
        AddDomainEvent(new ApplicationEvent.CustomFields.FieldEvent.Updated(
            this.Id,
            this.Kind,
            this.Slug,
            this.Label,
            this.PlaceHolder,
            this.Tooltip,
            this.Legend,
            this.Order,
            this.Required,
            this.Regex,
            DateKind: null,
            Format: null,
            MultiSelect: null,
            Range: null,
            Id: null,
            Path: null,
            Min: null,
            Max: null,
            Step: null,
            ShowValue: null,
            Entries: null,
            BlockId: this.BlockId
        ));
    }
    
    public void Deleted()
    {
        // No other field state goes with the deletion event, only the identifier.
        AddDomainEvent(new ApplicationEvent.CustomFields.FieldEvent.Deleted(this.Id));
    }
}
