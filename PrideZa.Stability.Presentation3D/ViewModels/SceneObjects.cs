using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;

namespace PrideZa.Stability.Presentation3D.ViewModels;

/// <summary>A node of the structural model, drawn at its LCS origin.</summary>
public class NodeViewModel3D : StabilityViewModel3DBase
{
	private string _name = string.Empty;

	public NodeViewModel3D(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public string Name { get => _name; set => SetProperty(ref _name, value ?? string.Empty); }

	public override string GetName() => Name;
}

/// <summary>The release of one end of a member, in the member's LCS placed at that end.</summary>
public class HingeViewModel3D : StabilityViewModel3DBase
{
	public HingeViewModel3D(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	/// <summary>True for the release at the member's start, false at its end.</summary>
	public bool IsBegin { get; init; }

	public bool ReleaseX { get; init; }

	public bool ReleaseY { get; init; }

	public bool ReleaseZ { get; init; }

	public bool ReleaseRx { get; init; }

	public bool ReleaseRy { get; init; }

	public bool ReleaseRz { get; init; }
}

/// <summary>The marker of the global axes, drawn on the scene's LCS layer.</summary>
public class LcsMarkerViewModel3D : StabilityViewModel3DBase
{
	public LcsMarkerViewModel3D(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public override bool CanBeSelected => false;
}

/// <summary>A name label of a member, connection or plate at its LCS origin.</summary>
public class SceneLabelViewModel3D : StabilityViewModel3DBase
{
	private string _name = string.Empty;

	public SceneLabelViewModel3D(StabilitySceneViewModel3D scene, SceneLabelKind kind, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Kind = kind;
	}

	public SceneLabelKind Kind { get; }

	public string Name { get => _name; set => SetProperty(ref _name, value ?? string.Empty); }

	public override bool CanBeSelected => false;

	public override string GetName() => Name;
}

/// <summary>The deformed shape of one member, as a polyline in scene coordinates.</summary>
public class DeformedMember1DViewModel3D : StabilityViewModel3DBase
{
	public DeformedMember1DViewModel3D(StabilitySceneViewModel3D scene, int memberId, PolyLine3D geometry, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		MemberId = memberId;
		Geometry = geometry;
	}

	public int MemberId { get; }

	public PolyLine3D Geometry { get; }
}

/// <summary>One arrow of a load: its kind and the frame that places, orients and scales the unit glyph.</summary>
public readonly record struct LoadGlyph(LoadGlyphType Type, Point3D Position, Vector3D AxisX, Vector3D AxisY, Vector3D AxisZ);

/// <summary>
/// The area a distributed load acts on: its outline, the plane's unit normal and the vector the outline is
/// extruded along to show the load's intensity and direction.
/// </summary>
public sealed record LoadSurfaceFill(IReadOnlyList<Point3D> Outline, Vector3D Normal, Vector3D Extrusion);

/// <summary>A load drawn as arrows, and as filled plates for a distributed load, in scene coordinates.</summary>
public class LoadViewModel3D : StabilityViewModel3DBase
{
	public LoadViewModel3D(StabilitySceneViewModel3D scene, IReadOnlyList<LoadGlyph> glyphs, IReadOnlyList<LoadSurfaceFill> surfaceFills, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Glyphs = glyphs;
		SurfaceFills = surfaceFills;
	}

	public IReadOnlyList<LoadGlyph> Glyphs { get; }

	public IReadOnlyList<LoadSurfaceFill> SurfaceFills { get; }
}
