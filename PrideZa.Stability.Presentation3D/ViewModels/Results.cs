using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;

namespace PrideZa.Stability.Presentation3D.ViewModels;

/// <summary>
/// One value of a result diagram: the value at a share (0 to 1) of the element's length, its text, and the section
/// it belongs to (several values of one section are the values of the combined load cases there).
/// </summary>
public sealed record ForceElementViewModel(double RelativePosition, double Force, string? Label, int SectionIndex = 0);

/// <summary>The values of one deformation component along one element.</summary>
public sealed record DeformationComponentViewModel(IReadOnlyList<ForceElementViewModel> Elements);

/// <summary>The deformation components of one element under one result class.</summary>
public sealed record DeformationComponentsViewModel(
	DeformationComponentViewModel? Usum,
	DeformationComponentViewModel? Ux,
	DeformationComponentViewModel? Uy,
	DeformationComponentViewModel? Uz);

/// <summary>The values of one internal force along one element, and the local axis it is drawn along.</summary>
public sealed record InternalForceViewModel(LoadAxis Axis, IReadOnlyList<ForceElementViewModel> Elements);

/// <summary>The internal forces of one element under one result class.</summary>
public sealed record InternalForceComponentsViewModel(
	InternalForceViewModel? N,
	InternalForceViewModel? Vy,
	InternalForceViewModel? Vz,
	InternalForceViewModel? Mx,
	InternalForceViewModel? My,
	InternalForceViewModel? Mz);

/// <summary>The deformations of one element by result class.</summary>
public class Element1DDeformationsViewModel3D
{
	private readonly Dictionary<int, DeformationComponentsViewModel> _byResultClass = new();

	/// <summary>The deformations under the result class, or null when the element has none for it.</summary>
	public DeformationComponentsViewModel? this[int resultClassId] => _byResultClass.GetValueOrDefault(resultClassId);

	public void Set(int resultClassId, DeformationComponentsViewModel deformations) => _byResultClass[resultClassId] = deformations;
}

/// <summary>The internal forces of one element by result class.</summary>
public class Element1DInternalForcesViewModel3D
{
	private readonly Dictionary<int, InternalForceComponentsViewModel> _byResultClass = new();

	/// <summary>The forces under the result class, or null when the element has none for it.</summary>
	public InternalForceComponentsViewModel? this[int resultClassId] => _byResultClass.GetValueOrDefault(resultClassId);

	public void Set(int resultClassId, InternalForceComponentsViewModel forces) => _byResultClass[resultClassId] = forces;
}

/// <summary>
/// One finite element of a member: its segment with the eccentricities applied, in the member's LCS, and its
/// results.
/// </summary>
public class Element1DViewModel3D
{
	public Element1DViewModel3D(LineSegment3D segmentWithEccentricities)
	{
		SegmentWithEccentricities = segmentWithEccentricities;
	}

	public LineSegment3D SegmentWithEccentricities { get; }

	public Element1DDeformationsViewModel3D Deformations { get; } = new();

	public Element1DInternalForcesViewModel3D InternalForces { get; } = new();
}

/// <summary>A member of the model with its elements; its result diagrams are drawn in its LCS.</summary>
public class Member1DViewModel3D : StabilityViewModel3DBase
{
	public Member1DViewModel3D(StabilitySceneViewModel3D scene, IReadOnlyList<Element1DViewModel3D> elements, IIdeaStructuredLogger logger) : base(scene, logger)
	{
		Elements = elements;
	}

	public IReadOnlyList<Element1DViewModel3D> Elements { get; }
}

/// <summary>Draws the deformation diagrams of the scene's members for the selected result class.</summary>
public class Member1DDeformationsGlobalViewModel3D : Member1DResultsGlobalViewModel3DBase
{
	public Member1DDeformationsGlobalViewModel3D(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}
}

/// <summary>Draws the internal-force diagrams of the scene's members for the selected result class.</summary>
public class Member1DInternalForcesGlobalViewModel3D : Member1DResultsGlobalViewModel3DBase
{
	public Member1DInternalForcesGlobalViewModel3D(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}
}

/// <summary>
/// The reaction at one supported node: force and moment components along the axes of <see cref="LCS"/>, each with
/// its text.
/// </summary>
public sealed record ReactionViewModel3D(CoordinateSystem LCS, double[] Forces, double[] Moments, string[] ForceLabels, string[] MomentLabels);

/// <summary>Draws the node reactions.</summary>
public class NodeReactionsGlobalViewModel3D : ResultsGlobalViewModel3DBase
{
	private IReadOnlyList<ReactionViewModel3D> _reactions = Array.Empty<ReactionViewModel3D>();

	public NodeReactionsGlobalViewModel3D(StabilitySceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	/// <summary>The reactions to draw; setting them asks for the reactions to be drawn again.</summary>
	public IReadOnlyList<ReactionViewModel3D> Reactions
	{
		get => _reactions;
		set
		{
			if (SetProperty(ref _reactions, value ?? Array.Empty<ReactionViewModel3D>()))
			{
				RequestReevaluation();
			}
		}
	}
}
