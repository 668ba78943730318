namespace PrideZa.Stability.Presentation3D.ViewModels;

/// <summary>The deformation component drawn along the members.</summary>
public enum DisplayedDeformations
{
	None,
	Usum,
	Ux,
	Uy,
	Uz,
}

/// <summary>The internal force drawn along the members.</summary>
public enum DisplayedInternalForces
{
	None,
	N,
	Vy,
	Vz,
	Mx,
	My,
	Mz,
}

/// <summary>
/// Which values of a result diagram get a label. The deformation diagram names the two labelled modes
/// <see cref="OnDiagram"/> and <see cref="OnExtremes"/>, the force diagram <see cref="Value"/> and
/// <see cref="MinMax"/>: one scene setting drives both.
/// </summary>
public enum InternalForcesLabels
{
	None,

	/// <summary>Every value of the diagram.</summary>
	Value,

	/// <summary>The lowest and the highest value of each element.</summary>
	MinMax,

	OnDiagram = Value,

	OnExtremes = MinMax,
}

/// <summary>The local axis a force diagram is drawn along.</summary>
public enum LoadAxis
{
	Y,
	Z,
}

/// <summary>The glyph a load is drawn with: a straight arrow for a force, a circular arrow for a moment.</summary>
public enum LoadGlyphType
{
	LineArrow,
	CircularArrow,
}

/// <summary>The kind of object a scene label names.</summary>
public enum SceneLabelKind
{
	Member,
	Connection,
	Plate,
}
