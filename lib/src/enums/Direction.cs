namespace lib.enums;

/// <summary>
/// Load directions relative to the line; the values index per-direction lists.
/// </summary>
public enum Direction {
	Along = 0,
	FortyFive = 1,
	Normal = 2
}
