namespace dalrimex.ApplicationEvent.CustomFields.Dtos;

/// <summary>
/// The bounds of a Numeric or Slider range.
/// </summary>
public record RangeDto(int LowerBound, int UpperBound);
