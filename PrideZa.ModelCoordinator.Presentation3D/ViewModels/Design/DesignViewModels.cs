using System.Drawing;
using System.Numerics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;

/// <summary>Where a connection's calculation stands.</summary>
public enum CalculationStatus
{
	NotDesigned,
	NotCalculated,
	Running,
	Passed,
	Failed,
}

/// <summary>The side of its anchor a suggestion bubble sits on.</summary>
public enum SuggestionBubbleSide
{
	Right,
	Left,
	Both,
}

/// <summary>A note shown beside a member or a connection that a design suggestion concerns.</summary>
public sealed record SuggestionBubble(string Text, Point3D Offset, SuggestionBubbleSide Side, Color TextColor, Color Fill)
{
	/// <summary>Shift on screen, in pixels, from the anchor.</summary>
	public Vector2 ScreenOffset { get; init; }
}

/// <summary>The design scene: members, connections, their design parts and the members' internal forces.</summary>
public class ModelCoordinatorDesignSceneViewModel3D : ModelCoordinatorSceneViewModel3DBase
{
	private bool _connectionsVisible = true;

	public ModelCoordinatorDesignSceneViewModel3D(SceneSettingsViewModel labelSettings, InternalForcesSettingsViewModel internalForcesSettings,
		IIdeaStructuredLogger logger) : base(labelSettings, internalForcesSettings, logger)
	{
	}

	public bool ConnectionsVisible { get => _connectionsVisible; set => SetProperty(ref _connectionsVisible, value); }

	public IEnumerable<DesignMember1DViewModel3D> Members1D => ModelsOf<DesignMember1DViewModel3D>();

	public IEnumerable<DesignConnectionViewModel3D> Connections => ModelsOf<DesignConnectionViewModel3D>();
}

/// <summary>A straight piece of a design member.</summary>
public sealed class DesignMemberSegmentViewModel3D : MemberSegmentViewModel3DBase
{
	public DesignMemberSegmentViewModel3D(LineSegment3D segment, CrossSectionViewModel3D crossSectionStart, CrossSectionViewModel3D crossSectionEnd)
		: base(segment, crossSectionStart, crossSectionEnd)
	{
	}
}

/// <summary>The forces of one element of a design member, with the element's own LCS.</summary>
public sealed class DesignElement1DInternalForcesViewModel3D : ElementInternalForces
{
	public DesignElement1DInternalForcesViewModel3D(CoordinateSystem lcs) => LCS = lcs;

	public CoordinateSystem LCS { get; }
}

/// <summary>A member of the design model: its segments, the cuts into it, a design suggestion and its internal forces.</summary>
public class DesignMember1DViewModel3D : ModelCoordinatorViewModel3D<ModelCoordinatorDesignSceneViewModel3D>
{
	private IReadOnlyList<DesignMemberSegmentViewModel3D> _segments = [];
	private IReadOnlyList<CutOperation> _cuts = [];
	private IReadOnlyList<DesignElement1DInternalForcesViewModel3D> _elementForces = [];
	private Color? _suggestionColor;
	private SuggestionBubble? _suggestionBubble;

	public DesignMember1DViewModel3D(ModelCoordinatorDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public IReadOnlyList<DesignMemberSegmentViewModel3D> Segments { get => _segments; set => SetProperty(ref _segments, value); }

	public IReadOnlyList<CutOperation> Cuts { get => _cuts; set => SetProperty(ref _cuts, value); }

	public IReadOnlyList<DesignElement1DInternalForcesViewModel3D> ElementForces { get => _elementForces; set => SetProperty(ref _elementForces, value); }

	/// <summary>The colour of a design suggestion that concerns the member, if one does.</summary>
	public Color? SuggestionColor { get => _suggestionColor; set => SetProperty(ref _suggestionColor, value); }

	public SuggestionBubble? SuggestionBubble { get => _suggestionBubble; set => SetProperty(ref _suggestionBubble, value); }

	/// <summary>
	/// The point at <paramref name="station"/> (0 at the start, 1 at the end) along the member's segments, measured by
	/// length; null when the segments have no length or the station lies outside 0 to 1.
	/// </summary>
	public static Point3D? PointAtStation(IReadOnlyList<DesignMemberSegmentViewModel3D> segments, double station)
	{
		double total = segments.Sum(segment => segment.Segment.Length);
		if (total <= 0 || station < -1e-9 || station > 1 + 1e-9)
		{
			return null;
		}

		double remaining = Math.Clamp(station, 0, 1) * total;
		foreach (DesignMemberSegmentViewModel3D segment in segments)
		{
			double length = segment.Segment.Length;
			if (remaining <= length || ReferenceEquals(segment, segments[^1]))
			{
				double share = length > 0 ? Math.Min(remaining / length, 1) : 0;
				Point3D start = segment.Segment.StartPoint;
				return start + (segment.Segment.EndPoint - start) * share;
			}

			remaining -= length;
		}

		return null;
	}
}

/// <summary>A connection of the design model, drawn as a box of <see cref="Size"/> with its calculation state.</summary>
public class DesignConnectionViewModel3D : ModelCoordinatorViewModel3D<ModelCoordinatorDesignSceneViewModel3D>
{
	private double _size = 0.3;
	private CalculationStatus _calculationStatus;
	private bool _isDesigned;
	private int _progress;
	private bool _keepLabelVisible;
	private Color? _suggestionColor;
	private SuggestionBubble? _suggestionBubble;
	private double _fadeAlpha = 1;
	private IReadOnlyList<DesignMember1DViewModel3D> _connectedMembers = [];

	public DesignConnectionViewModel3D(ModelCoordinatorDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public double Size { get => _size; set => SetProperty(ref _size, value); }

	public CalculationStatus CalculationStatus { get => _calculationStatus; set => SetProperty(ref _calculationStatus, value); }

	public bool IsDesigned { get => _isDesigned; set => SetProperty(ref _isDesigned, value); }

	public int CalculationProgressPercent { get => _progress; set => SetProperty(ref _progress, value); }

	/// <summary>Keeps the name shown after a calculation ends even with connection labels off.</summary>
	public bool KeepLabelVisibleAfterCalculation { get => _keepLabelVisible; set => SetProperty(ref _keepLabelVisible, value); }

	public Color? SuggestionColor { get => _suggestionColor; set => SetProperty(ref _suggestionColor, value); }

	public SuggestionBubble? SuggestionBubble { get => _suggestionBubble; set => SetProperty(ref _suggestionBubble, value); }

	/// <summary>Opacity factor from 0 (gone) to 1 (fully shown), lowered while other connections are in focus.</summary>
	public double FadeAlpha { get => _fadeAlpha; set => SetProperty(ref _fadeAlpha, Math.Clamp(value, 0, 1)); }

	public IReadOnlyList<DesignMember1DViewModel3D> ConnectedMembers { get => _connectedMembers; set => SetProperty(ref _connectedMembers, value); }
}

/// <summary>The internal forces of the design members under the selected loading.</summary>
public class DesignInternalForcesGlobalViewModel3D : InternalForcesGlobalViewModel3D
{
	public DesignInternalForcesGlobalViewModel3D(ModelCoordinatorDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public new ModelCoordinatorDesignSceneViewModel3D Scene => (ModelCoordinatorDesignSceneViewModel3D)base.Scene;
}

/// <summary>A connection design operation that no connection holds yet; drawn as a ball where its position is known.</summary>
public class UnassignedOperationViewModel3D : ModelCoordinatorViewModel3D<ModelCoordinatorDesignSceneViewModel3D>
{
	public UnassignedOperationViewModel3D(ModelCoordinatorDesignSceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public bool HasKnownPosition { get; init; }
}
