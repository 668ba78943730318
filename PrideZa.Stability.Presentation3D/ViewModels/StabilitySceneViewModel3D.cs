using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Stability.Presentation3D.ViewModels;

/// <summary>
/// The Stability results scene: which kinds of objects and labels show, which result diagram is drawn and how, and
/// the global result objects whose result class is drawn.
/// </summary>
public class StabilitySceneViewModel3D : SceneViewModel3DBase
{
	/// <summary>Name of the layer the LCS marker is drawn on.</summary>
	public const string LcsLayerName = "LCS";

	private bool _nodesVisible = true;
	private bool _nodeLabelsVisible;
	private bool _members1DVisible = true;
	private bool _memberLabelsVisible;
	private bool _connectionLabelsVisible;
	private bool _hingesVisible = true;
	private bool _lcsVisible = true;
	private bool _loadsVisible = true;
	private bool _reactionsVisible;
	private DisplayedDeformations _displayedDeformations;
	private DisplayedInternalForces _displayedInternalForces;
	private InternalForcesLabels _internalForcesLabels = InternalForcesLabels.MinMax;
	private double _internalForcesScale = 1.0;
	private Member1DDeformationsGlobalViewModel3D? _deformationsGlobal;
	private Member1DInternalForcesGlobalViewModel3D? _internalForcesGlobal;

	public StabilitySceneViewModel3D(IIdeaStructuredLogger logger) : base(logger)
	{
		LcsLayer = new LayerViewModel3D(Guid.NewGuid(), logger) { Name = LcsLayerName };
		TryAddLayer(LcsLayer);
	}

	/// <summary>The layer of the LCS marker, added to the scene with it.</summary>
	public LayerViewModel3D LcsLayer { get; }

	public bool NodesVisible { get => _nodesVisible; set => SetProperty(ref _nodesVisible, value); }

	public bool NodeLabelsVisible { get => _nodeLabelsVisible; set => SetProperty(ref _nodeLabelsVisible, value); }

	public bool Members1DVisible { get => _members1DVisible; set => SetProperty(ref _members1DVisible, value); }

	public bool MemberLabelsVisible { get => _memberLabelsVisible; set => SetProperty(ref _memberLabelsVisible, value); }

	public bool ConnectionLabelsVisible { get => _connectionLabelsVisible; set => SetProperty(ref _connectionLabelsVisible, value); }

	public bool HingesVisible { get => _hingesVisible; set => SetProperty(ref _hingesVisible, value); }

	public bool LCSVisible { get => _lcsVisible; set => SetProperty(ref _lcsVisible, value); }

	public bool LoadsVisible { get => _loadsVisible; set => SetProperty(ref _loadsVisible, value); }

	public bool ReactionsVisible { get => _reactionsVisible; set => SetProperty(ref _reactionsVisible, value); }

	/// <summary>The deformation component drawn along the members; None draws no deformation diagram.</summary>
	public DisplayedDeformations DisplayedDeformations { get => _displayedDeformations; set => SetProperty(ref _displayedDeformations, value); }

	/// <summary>The internal force drawn along the members; None draws no force diagram.</summary>
	public DisplayedInternalForces DisplayedInternalForces { get => _displayedInternalForces; set => SetProperty(ref _displayedInternalForces, value); }

	/// <summary>Which values of the deformation and force diagrams get a label.</summary>
	public InternalForcesLabels InternalForcesLabels { get => _internalForcesLabels; set => SetProperty(ref _internalForcesLabels, value); }

	/// <summary>Drawn length of the largest value of a diagram, in model units.</summary>
	public double InternalForcesScale { get => _internalForcesScale; set => SetProperty(ref _internalForcesScale, value); }

	/// <summary>The scene's deformation diagram object; its selected result class is the one drawn.</summary>
	public Member1DDeformationsGlobalViewModel3D? DeformationsGlobal { get => _deformationsGlobal; set => SetProperty(ref _deformationsGlobal, value); }

	/// <summary>The scene's internal-force diagram object; its selected result class is the one drawn.</summary>
	public Member1DInternalForcesGlobalViewModel3D? InternalForcesGlobal { get => _internalForcesGlobal; set => SetProperty(ref _internalForcesGlobal, value); }

	/// <summary>
	/// The members whose result diagrams are drawn: the selected members when any member is selected, else every
	/// member of the scene; hidden members and members on hidden layers are left out.
	/// </summary>
	public IReadOnlyList<Member1DViewModel3D> GetMembersForResultDiagrams()
	{
		var members = Models.OfType<Member1DViewModel3D>().Where(member => member.IsVisible).ToList();
		var selected = members.Where(member => member.IsSelected).ToList();
		return selected.Count > 0 ? selected : members;
	}
}
