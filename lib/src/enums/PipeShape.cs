namespace lib.enums;

/// <summary>
/// Outline of a cross-section; elliptical and stadium outlines stand vertical or horizontal.
/// </summary>
public enum PipeShape {
	Circular,
	ElliptVert,
	ElliptHorz,
	StadiumVert,
	StadiumHorz
}
