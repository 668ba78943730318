using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;

/// <summary>A scene that shows connection design parts, as its renderers read it.</summary>
public interface IConnectionDesignSceneViewModel3D : ISceneViewModel3D
{
	SceneSettingsViewModel LabelSettings { get; }
}

/// <summary>Base of the parts a connection design adds: plates, fastener grids, welds, work planes, blocks.</summary>
public abstract class ConnectionDesignPartViewModel3DBase : ModelCoordinatorViewModel3D<IConnectionDesignSceneViewModel3D>
{
	private bool _isUnbuilt;

	protected ConnectionDesignPartViewModel3DBase(IConnectionDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	/// <summary>The operation that makes the part has not been built yet.</summary>
	public bool IsUnbuilt { get => _isUnbuilt; set => SetProperty(ref _isUnbuilt, value); }
}

/// <summary>Which name a plate shows: its own, or that of the member it was made from.</summary>
public enum PlateLabelKind
{
	None,
	Plate,
	Member,
}

/// <summary>The palette role of a plate's colour.</summary>
public enum PlateColorRole
{
	Plate,
	MemberMesh,
	StiffeningMemberMesh,
	SourceMember,
}

/// <summary>A plate: its outline in its LCS, its thickness (centred on the LCS plane) and the cuts into it.</summary>
public class PlateViewModel3D : ConnectionDesignPartViewModel3DBase
{
	private Region2D _geometry;
	private double _thickness;
	private IReadOnlyList<CutOperation> _cuts = [];

	public PlateViewModel3D(IConnectionDesignSceneViewModel3D scene, Region2D geometry, double thickness, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		_geometry = geometry;
		_thickness = thickness;
	}

	public Region2D Geometry { get => _geometry; set => SetProperty(ref _geometry, value); }

	public double Thickness { get => _thickness; set => SetProperty(ref _thickness, value); }

	public IReadOnlyList<CutOperation> Cuts { get => _cuts; set => SetProperty(ref _cuts, value); }

	public PlateLabelKind LabelKind { get; init; } = PlateLabelKind.Plate;

	public PlateColorRole ColorRole { get; init; }

	public bool IsNegativeVolume { get; init; }
}

/// <summary>A grid of fasteners placed at <see cref="Positions"/> (in the grid's LCS, axis along z).</summary>
public abstract class FastenerGridViewModel3D : ConnectionDesignPartViewModel3DBase
{
	protected FastenerGridViewModel3D(IConnectionDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public IReadOnlyList<Point3D> Positions { get; init; } = [];

	public double Diameter { get; init; }

	public double Length { get; init; }
}

/// <summary>Bolts: head, washers, shank and nut, with the grip centred on z = 0.</summary>
public class BoltGridViewModel3D : FastenerGridViewModel3D
{
	public BoltGridViewModel3D(IConnectionDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	/// <summary>Across the corners of the hexagonal head.</summary>
	public double HeadDiameter { get; init; }

	public double HeadHeight { get; init; }

	public double NutThickness { get; init; }

	public double WasherThickness { get; init; }

	public double WasherDiameter { get; init; }

	public bool WasherAtHead { get; init; }

	public bool WasherAtNut { get; init; }
}

/// <summary>The end shape of a hooked anchor.</summary>
public enum ReinforcementAnchorShape
{
	Hook,
	Uplift,
}

/// <summary>Anchors: head or hook, washers, nuts and an optional jam nut.</summary>
public class AnchorGridViewModel3D : FastenerGridViewModel3D
{
	public AnchorGridViewModel3D(IConnectionDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public double HeadDiameter { get; init; }

	public double HeadHeight { get; init; }

	public double NutThickness { get; init; }

	public double NutDiameter { get; init; }

	public double WasherThickness { get; init; }

	public double WasherOuterDiameter { get; init; }

	public bool WasherAtHead { get; init; }

	public bool WasherAtNut { get; init; }

	/// <summary>Null for a straight anchor.</summary>
	public ReinforcementAnchorShape? HookShape { get; init; }

	public double BendRadius { get; init; }

	public double HookLength { get; init; }

	/// <summary>The direction each hook turns to, in radians about z, by anchor.</summary>
	public IReadOnlyList<double>? HookRotations { get; init; }

	/// <summary>Where a jam nut sits along the anchor, if it has one.</summary>
	public double? JamNutZ { get; init; }
}

/// <summary>Pins: a shaft centred on z = 0 and an optional cap.</summary>
public class PinGridViewModel3D : FastenerGridViewModel3D
{
	public PinGridViewModel3D(IConnectionDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public bool HasCap { get; init; }

	public double CapDiameter { get; init; }

	public double CapThickness { get; init; }
}

/// <summary>A weld: a bead of <see cref="Thickness"/> along its line (in its LCS).</summary>
public class WeldViewModel3D : ConnectionDesignPartViewModel3DBase
{
	public WeldViewModel3D(IConnectionDesignSceneViewModel3D scene, LineSegment3D line, double thickness, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Line = line;
		Thickness = thickness;
	}

	public LineSegment3D Line { get; }

	public double Thickness { get; }
}

/// <summary>A work plane: a square of <see cref="Size"/> on the LCS x-y plane.</summary>
public class WorkPlaneViewModel3D : ConnectionDesignPartViewModel3DBase
{
	public WorkPlaneViewModel3D(IConnectionDesignSceneViewModel3D scene, double size, IIdeaStructuredLogger logger) : base(scene, logger)
		=> Size = size;

	public double Size { get; }
}

/// <summary>A solid block (a concrete block, a filler): its outline extruded by <see cref="Height"/> up from the LCS plane.</summary>
public class SolidBlockViewModel3D : ConnectionDesignPartViewModel3DBase
{
	public SolidBlockViewModel3D(IConnectionDesignSceneViewModel3D scene, Region2D outline, double height, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Outline = outline;
		Height = height;
	}

	public Region2D Outline { get; }

	public double Height { get; }
}
