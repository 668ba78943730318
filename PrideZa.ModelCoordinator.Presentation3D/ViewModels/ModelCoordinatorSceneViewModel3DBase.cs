using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels;

/// <summary>
/// Base of the Model Coordinator scenes: a 3D scene with the label settings and the internal-force settings its
/// renderers read. Several scenes may share one settings object (the source CAD and analytical scenes do).
/// </summary>
public abstract class ModelCoordinatorSceneViewModel3DBase : SceneViewModel3DBase, ConnectionDesign.IConnectionDesignSceneViewModel3D
{
	private bool _members1DVisible = true;

	protected ModelCoordinatorSceneViewModel3DBase(SceneSettingsViewModel labelSettings, InternalForcesSettingsViewModel internalForcesSettings,
		IIdeaStructuredLogger logger) : base(logger)
	{
		LabelSettings = labelSettings;
		InternalForcesSettings = internalForcesSettings;
	}

	public SceneSettingsViewModel LabelSettings { get; }

	public InternalForcesSettingsViewModel InternalForcesSettings { get; }

	/// <summary>Shows the 1D members (the mapping scenes call them 1D elements).</summary>
	public bool Members1DVisible { get => _members1DVisible; set => SetProperty(ref _members1DVisible, value); }

	/// <summary>The scene's objects of type <typeparamref name="T"/>, in the order they were added.</summary>
	protected IEnumerable<T> ModelsOf<T>() => Models.OfType<T>();
}

/// <summary>A cross-section's shape: its regions in the section plane.</summary>
public class CrossSectionGeometryViewModel3D : NotifyWithTracingBase
{
	private IReadOnlyList<Region2D> _regions;

	public CrossSectionGeometryViewModel3D(IReadOnlyList<Region2D> regions, IIdeaStructuredLogger logger) : base(logger)
		=> _regions = regions;

	public IReadOnlyList<Region2D> Regions { get => _regions; set => SetProperty(ref _regions, value); }
}

/// <summary>A cross-section a member segment is swept with: its shape and its rotation about the member axis.</summary>
public class CrossSectionViewModel3D : NotifyWithTracingBase
{
	private CrossSectionGeometryViewModel3D _geometry;
	private double _rotation;

	public CrossSectionViewModel3D(CrossSectionGeometryViewModel3D geometry, IIdeaStructuredLogger logger) : base(logger)
		=> _geometry = geometry;

	public CrossSectionGeometryViewModel3D Geometry { get => _geometry; set => SetProperty(ref _geometry, value); }

	/// <summary>Rotation of the section about the member axis, in radians.</summary>
	public double CrossSectionRotation { get => _rotation; set => SetProperty(ref _rotation, value); }
}

/// <summary>
/// A straight piece of a member: its line, the eccentricities of its ends, the sections at its ends and whether
/// the section is mirrored about y.
/// </summary>
public abstract class MemberSegmentViewModel3DBase
{
	protected MemberSegmentViewModel3DBase(LineSegment3D segment, CrossSectionViewModel3D crossSectionStart, CrossSectionViewModel3D crossSectionEnd)
	{
		Segment = segment;
		CrossSectionStart = crossSectionStart;
		CrossSectionEnd = crossSectionEnd;
	}

	public LineSegment3D Segment { get; init; }

	public Vector3D EccentricityBegin { get; init; }

	public Vector3D EccentricityEnd { get; init; }

	public CrossSectionViewModel3D CrossSectionStart { get; init; }

	public CrossSectionViewModel3D CrossSectionEnd { get; init; }

	public bool MirrorY { get; init; }

	public bool MirrorZ { get; init; }
}
