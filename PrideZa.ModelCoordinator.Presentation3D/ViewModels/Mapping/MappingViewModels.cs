using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;

/// <summary>The mapping's physical scene as its renderers read it.</summary>
public interface IMappingPhysicalSceneViewModel3d : ISceneViewModel3D
{
	SceneSettingsViewModel LabelSettings { get; }

	bool Elements1DVisible { get; }
}

/// <summary>The mapping's analytical scene as its renderers read it.</summary>
public interface IMappingAnalyticalSceneViewModel3d : ISceneViewModel3D
{
	SceneSettingsViewModel LabelSettings { get; }

	InternalForcesSettingsViewModel InternalForcesSettings { get; }

	bool Elements1DVisible { get; }

	bool NodesVisible { get; }

	IEnumerable<MappingAnalyticalElement1DViewModel3D> AnalyticalElements1D { get; }
}

/// <summary>The physical side of the mapping: member segments, their ends and the connections' read points.</summary>
public class ModelCoordinatorMappingPhysicalSceneViewModel3D : ModelCoordinatorSceneViewModel3DBase, IMappingPhysicalSceneViewModel3d
{
	public ModelCoordinatorMappingPhysicalSceneViewModel3D(SceneSettingsViewModel labelSettings, InternalForcesSettingsViewModel internalForcesSettings,
		IIdeaStructuredLogger logger) : base(labelSettings, internalForcesSettings, logger)
	{
	}

	/// <summary>The mapping's name for <see cref="ModelCoordinatorSceneViewModel3DBase.Members1DVisible"/>.</summary>
	public bool Elements1DVisible { get => Members1DVisible; set => Members1DVisible = value; }
}

/// <summary>The analytical side of the mapping: nodes, 1D elements and their internal forces.</summary>
public class ModelCoordinatorMappingAnalyticalSceneViewModel3D : ModelCoordinatorSceneViewModel3DBase, IMappingAnalyticalSceneViewModel3d
{
	private bool _nodesVisible = true;

	public ModelCoordinatorMappingAnalyticalSceneViewModel3D(SceneSettingsViewModel labelSettings, InternalForcesSettingsViewModel internalForcesSettings,
		IIdeaStructuredLogger logger) : base(labelSettings, internalForcesSettings, logger)
	{
	}

	/// <summary>The mapping's name for <see cref="ModelCoordinatorSceneViewModel3DBase.Members1DVisible"/>.</summary>
	public bool Elements1DVisible { get => Members1DVisible; set => Members1DVisible = value; }

	public bool NodesVisible { get => _nodesVisible; set => SetProperty(ref _nodesVisible, value); }

	public IEnumerable<MappingAnalyticalElement1DViewModel3D> AnalyticalElements1D => ModelsOf<MappingAnalyticalElement1DViewModel3D>();
}

/// <summary>
/// How normalization changed a member end: the piece between the original and the normalized end, and whether the
/// member grew there (material added) or shrank (material cut away).
/// </summary>
public sealed record NormalizationDelta(LineSegment3D Stub, bool Grew);

/// <summary>A piece of a physical member as the mapping sees it: its body, its normalized line and the changes at its ends.</summary>
public class MappingPhysicalSegment1DViewModel3D : ModelCoordinatorViewModel3D<IMappingPhysicalSceneViewModel3d>
{
	private bool _showMapped;

	public MappingPhysicalSegment1DViewModel3D(IMappingPhysicalSceneViewModel3d scene, LineSegment3D segment, LineSegment3D body,
		CrossSectionViewModel3D crossSectionStart, CrossSectionViewModel3D crossSectionEnd, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Segment = segment;
		Body = body;
		CrossSectionStart = crossSectionStart;
		CrossSectionEnd = crossSectionEnd;
	}

	/// <summary>The normalized line of the segment.</summary>
	public LineSegment3D Segment { get; }

	/// <summary>The part of the segment both the original and the normalized member hold.</summary>
	public LineSegment3D Body { get; }

	public CrossSectionViewModel3D CrossSectionStart { get; }

	public CrossSectionViewModel3D CrossSectionEnd { get; }

	public Vector3D EccentricityBegin { get; init; }

	public Vector3D EccentricityEnd { get; init; }

	public bool MirrorY { get; init; }

	public NormalizationDelta? NormalizationDeltaStart { get; init; }

	public NormalizationDelta? NormalizationDeltaEnd { get; init; }

	/// <summary>The segment starts its member, so its start is the member's end 1.</summary>
	public bool IsMemberStart { get; init; }

	/// <summary>The segment ends its member, so its end is the member's end 2.</summary>
	public bool IsMemberEnd { get; init; }

	/// <summary>Shown as mapped to the selected analytical element.</summary>
	public bool ShowMapped { get => _showMapped; set => SetProperty(ref _showMapped, value); }
}

/// <summary>An end of a physical member in the mapping.</summary>
public class MappingPhysicalEndpointViewModel3D : ModelCoordinatorViewModel3D<IMappingPhysicalSceneViewModel3d>
{
	public MappingPhysicalEndpointViewModel3D(IMappingPhysicalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}
}

/// <summary>
/// The point a connection reads its forces at. A fallback point is one that could not be snapped to an analytical
/// node.
/// </summary>
public class MappingConnectionReadPointViewModel3D : ModelCoordinatorViewModel3D<IMappingPhysicalSceneViewModel3d>
{
	private bool _isReadPointSelected;

	public MappingConnectionReadPointViewModel3D(IMappingPhysicalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public string Label { get; init; } = string.Empty;

	public bool IsFallback { get; init; }

	public bool IsReadPointSelected { get => _isReadPointSelected; set => SetProperty(ref _isReadPointSelected, value); }
}

/// <summary>An analytical node in the mapping.</summary>
public class MappingNodeViewModel3D : ModelCoordinatorViewModel3D<IMappingAnalyticalSceneViewModel3d>
{
	public MappingNodeViewModel3D(IMappingAnalyticalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}
}

/// <summary>An analytical 1D element in the mapping, with its sections and its internal forces.</summary>
public class MappingAnalyticalElement1DViewModel3D : ModelCoordinatorViewModel3D<IMappingAnalyticalSceneViewModel3d>
{
	private bool _showMapped;

	public MappingAnalyticalElement1DViewModel3D(IMappingAnalyticalSceneViewModel3d scene, LineSegment3D segmentLine,
		CrossSectionViewModel3D crossSectionStart, CrossSectionViewModel3D crossSectionEnd, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		SegmentLine = segmentLine;
		CrossSectionStart = crossSectionStart;
		CrossSectionEnd = crossSectionEnd;
	}

	public LineSegment3D SegmentLine { get; }

	public CrossSectionViewModel3D CrossSectionStart { get; }

	public CrossSectionViewModel3D CrossSectionEnd { get; }

	public Vector3D EccentricityBegin { get; init; }

	public Vector3D EccentricityEnd { get; init; }

	public bool MirrorY { get; init; }

	public bool MirrorZ { get; init; }

	public ElementInternalForces Forces { get; } = new();

	/// <summary>Shown as mapped to the selected physical member.</summary>
	public bool ShowMapped { get => _showMapped; set => SetProperty(ref _showMapped, value); }
}

/// <summary>The internal forces of the mapping's analytical elements under the selected loading.</summary>
public class MappingInternalForcesGlobalViewModel3D : InternalForcesGlobalViewModel3D
{
	public MappingInternalForcesGlobalViewModel3D(IMappingAnalyticalSceneViewModel3d scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public new IMappingAnalyticalSceneViewModel3d Scene => (IMappingAnalyticalSceneViewModel3d)base.Scene;
}
