namespace lib.enums;

/// <summary>
/// Tension materials named in the legacy spreadsheets.
/// </summary>
public enum SlTensionMaterial {
	PEX,
	FO1120,
	FO1220,
	DK3G2054,
	DK3G2060,
	DK3G2066,
	DK3G1402,
	DK3G1608,
	DK3G1954
}
