using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

/// <summary>The source model's physical (CAD) scene as its renderers read it.</summary>
public interface ISourcePhysicalSceneViewModel3d : ISceneViewModel3D
{
	SceneSettingsViewModel LabelSettings { get; }

	bool Members1DVisible { get; }
}

/// <summary>The source model's analytical scene as its renderers read it.</summary>
public interface ISourceAnalyticalSceneViewModel3d : ISceneViewModel3D
{
	SceneSettingsViewModel LabelSettings { get; }

	InternalForcesSettingsViewModel InternalForcesSettings { get; }

	bool Members1DVisible { get; }

	bool Members2DVisible { get; }

	bool NodesVisible { get; }

	IEnumerable<SourceNodeViewModel3D> Nodes { get; }

	IEnumerable<SourceAnalyticalMember1DViewModel3D> AnalyticalMembers1D { get; }

	IEnumerable<SourceAnalyticalMember2DViewModel3D> AnalyticalMembers2D { get; }
}

/// <summary>The physical members of the source model and their ends.</summary>
public class ModelCoordinatorSourcePhysicalSceneViewModel3D : ModelCoordinatorSceneViewModel3DBase, ISourcePhysicalSceneViewModel3d
{
	public ModelCoordinatorSourcePhysicalSceneViewModel3D(SceneSettingsViewModel labelSettings, InternalForcesSettingsViewModel internalForcesSettings,
		IIdeaStructuredLogger logger) : base(labelSettings, internalForcesSettings, logger)
	{
	}
}

/// <summary>The analytical model of the source: nodes, 1D and 2D members and their internal forces.</summary>
public class ModelCoordinatorSourceAnalyticalSceneViewModel3D : ModelCoordinatorSceneViewModel3DBase, ISourceAnalyticalSceneViewModel3d
{
	private bool _members2DVisible = true;
	private bool _nodesVisible = true;

	public ModelCoordinatorSourceAnalyticalSceneViewModel3D(SceneSettingsViewModel labelSettings, InternalForcesSettingsViewModel internalForcesSettings,
		IIdeaStructuredLogger logger) : base(labelSettings, internalForcesSettings, logger)
	{
	}

	public bool Members2DVisible { get => _members2DVisible; set => SetProperty(ref _members2DVisible, value); }

	public bool NodesVisible { get => _nodesVisible; set => SetProperty(ref _nodesVisible, value); }

	public IEnumerable<SourceNodeViewModel3D> Nodes => ModelsOf<SourceNodeViewModel3D>();

	public IEnumerable<SourceAnalyticalMember1DViewModel3D> AnalyticalMembers1D => ModelsOf<SourceAnalyticalMember1DViewModel3D>();

	public IEnumerable<SourceAnalyticalMember2DViewModel3D> AnalyticalMembers2D => ModelsOf<SourceAnalyticalMember2DViewModel3D>();
}

/// <summary>A straight piece of a physical member.</summary>
public sealed class SourcePhysicalMemberSegmentViewModel3D : MemberSegmentViewModel3DBase
{
	public SourcePhysicalMemberSegmentViewModel3D(LineSegment3D segment, CrossSectionViewModel3D crossSectionStart, CrossSectionViewModel3D crossSectionEnd)
		: base(segment, crossSectionStart, crossSectionEnd)
	{
	}
}

/// <summary>A physical member: its segments, the cuts made into it, and whether it stands for a negative volume.</summary>
public class SourcePhysicalMember1DViewModel3D : ModelCoordinatorViewModel3D<ISourcePhysicalSceneViewModel3d>
{
	private IReadOnlyList<SourcePhysicalMemberSegmentViewModel3D> _segments = [];
	private IReadOnlyList<CutOperation> _cuts = [];
	private bool _isNegativeVolume;

	public SourcePhysicalMember1DViewModel3D(ISourcePhysicalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public IReadOnlyList<SourcePhysicalMemberSegmentViewModel3D> Segments { get => _segments; set => SetProperty(ref _segments, value); }

	public IReadOnlyList<CutOperation> Cuts { get => _cuts; set => SetProperty(ref _cuts, value); }

	public bool IsNegativeVolume { get => _isNegativeVolume; set => SetProperty(ref _isNegativeVolume, value); }
}

/// <summary>An end of a physical member, drawn as a cross at its LCS origin.</summary>
public class SourcePhysicalEndpointViewModel3D : ModelCoordinatorViewModel3D<ISourcePhysicalSceneViewModel3d>
{
	public SourcePhysicalEndpointViewModel3D(ISourcePhysicalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}
}

/// <summary>An analytical node, drawn as a cross at its LCS origin.</summary>
public class SourceNodeViewModel3D : ModelCoordinatorViewModel3D<ISourceAnalyticalSceneViewModel3d>
{
	public SourceNodeViewModel3D(ISourceAnalyticalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}
}

/// <summary>A piece of an analytical member between two of its nodes.</summary>
public sealed class SourceAnalyticalMemberSegmentViewModel3D : MemberSegmentViewModel3DBase
{
	public SourceAnalyticalMemberSegmentViewModel3D(LineSegment3D segment, CrossSectionViewModel3D crossSectionStart, CrossSectionViewModel3D crossSectionEnd)
		: base(segment, crossSectionStart, crossSectionEnd)
	{
	}
}

/// <summary>The forces of one element of an analytical member, along its segment (in the member's LCS).</summary>
public sealed class SourceAnalyticalElement1DInternalForcesViewModel3D : ElementInternalForces
{
	public SourceAnalyticalElement1DInternalForcesViewModel3D(LineSegment3D segment) => Segment = segment;

	public LineSegment3D Segment { get; }
}

/// <summary>An analytical 1D member: its segments, reference line, nodes and the forces of its elements.</summary>
public class SourceAnalyticalMember1DViewModel3D : ModelCoordinatorViewModel3D<ISourceAnalyticalSceneViewModel3d>
{
	private IReadOnlyList<SourceAnalyticalMemberSegmentViewModel3D> _segments = [];
	private PolyLine3D? _referenceLine;
	private IReadOnlyList<SourceNodeViewModel3D> _nodes = [];
	private IReadOnlyList<SourceAnalyticalElement1DInternalForcesViewModel3D> _elementForces = [];

	public SourceAnalyticalMember1DViewModel3D(ISourceAnalyticalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public IReadOnlyList<SourceAnalyticalMemberSegmentViewModel3D> Segments { get => _segments; set => SetProperty(ref _segments, value); }

	public PolyLine3D? ReferenceLine { get => _referenceLine; set => SetProperty(ref _referenceLine, value); }

	public IReadOnlyList<SourceNodeViewModel3D> Nodes { get => _nodes; set => SetProperty(ref _nodes, value); }

	public IReadOnlyList<SourceAnalyticalElement1DInternalForcesViewModel3D> ElementForces { get => _elementForces; set => SetProperty(ref _elementForces, value); }
}

/// <summary>The shape of a 2D element: its region in the member's LCS.</summary>
public sealed record Element2DShape(Region3D Region);

/// <summary>One element of an analytical 2D member and its offset from the member plane.</summary>
public sealed class SourceAnalyticalElement2DViewModel3D
{
	public Element2DShape? Shape { get; init; }

	public double EccentricityZ { get; init; }
}

/// <summary>An analytical 2D member (a wall or a slab) made of elements.</summary>
public class SourceAnalyticalMember2DViewModel3D : ModelCoordinatorViewModel3D<ISourceAnalyticalSceneViewModel3d>
{
	private IReadOnlyList<SourceAnalyticalElement2DViewModel3D> _elements = [];

	public SourceAnalyticalMember2DViewModel3D(ISourceAnalyticalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public IReadOnlyList<SourceAnalyticalElement2DViewModel3D> Elements { get => _elements; set => SetProperty(ref _elements, value); }
}

/// <summary>The internal forces of the analytical scene's members under the selected loading.</summary>
public class SourceInternalForcesGlobalViewModel3D : InternalForcesGlobalViewModel3D
{
	public SourceInternalForcesGlobalViewModel3D(ISourceAnalyticalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public new ISourceAnalyticalSceneViewModel3d Scene => (ISourceAnalyticalSceneViewModel3d)base.Scene;
}
