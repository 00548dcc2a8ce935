using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using FieldKind = dalrimex.Domain.CustomFields.Domain.Common.Enums.FieldKind;

namespace dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;

/// <summary>
/// A field was created. Every kind sends the same shape: the slots between Regex and
/// IsInheritedReadOnly carry the settings of the kinds that have them, and null for the others.
/// </summary>
public record Created(Guid Id,
                      FieldKind Kind,
                      string Key,
                      string Label,
                      string PlaceHolder,
                      string Tooltip,
                      string Legend,
                      ushort Order,
                      bool Required,
                      string Regex,
                      DateKind? DateKind,
                      string? ApiUrl,
                      bool? TrueFalseStatus,
                      RangeDto? Range,
                      string? Text,
                      string? Abbreviation,
                      int? UnicodeRangeStart,
                      int? UnicodeRangeEnd,
                      Orientation? Direction,
                      bool? IsMultiSelect,
                      string? Icon,
                      bool IsInheritedReadOnly,
                      Guid BlockId,
                      Guid? InheritsValueOfId);

/// <summary>
/// A field was changed; it carries the field's whole state in the shape of Created.
/// </summary>
public record Updated(Guid Id,
                      FieldKind Kind,
                      string Key,
                      string Label,
                      string PlaceHolder,
                      string Tooltip,
                      string Legend,
                      ushort Order,
                      bool Required,
                      string Regex,
                      DateKind? DateKind,
                      string? ApiUrl,
                      bool? TrueFalseStatus,
                      RangeDto? Range,
                      string? Text,
                      string? Abbreviation,
                      int? UnicodeRangeStart,
                      int? UnicodeRangeEnd,
                      Orientation? Direction,
                      bool? IsMultiSelect,
                      string? Icon,
                      bool IsInheritedReadOnly,
                      Guid BlockId,
                      Guid? InheritsValueOfId);

/// <summary>
/// A field was deleted.
/// </summary>
public record Deleted(Guid Id);
