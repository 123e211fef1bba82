namespace lib.enums;

/// <summary>
/// Tells whether results belong to a single design condition set or to one of two complementary
/// sets.
/// </summary>
public enum JobCases {
	Single,
	Complementary
}
