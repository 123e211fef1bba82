namespace lib.enums;

/// <summary>
/// The level a height or trench depth is measured from.
/// </summary>
public enum HsReference {
	Centerline,
	OnBottom,
	PipeInvert
}
