using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels;

/// <summary>The internal force a diagram shows.</summary>
public enum InternalForceType
{
	None,
	N,
	Vy,
	Vz,
	Mx,
	My,
	Mz,
}

/// <summary>Which values of a diagram get a label.</summary>
public enum InternalForcesLabels
{
	None,
	Extremes,
	All,
}

/// <summary>
/// The side a diagram is drawn to. <see cref="Y"/> and <see cref="Z"/> name the axis a force bends about (or acts
/// along, for shears); <see cref="Local2"/> and <see cref="Local3"/> name the local axis the diagram is drawn along:
/// bending about y is drawn along local 3 and bending about z along local 2.
/// </summary>
public enum LoadAxis
{
	Local2 = 0,
	Local3 = 1,
	Z = Local2,
	Y = Local3,
}

/// <summary>Which force the scenes draw, how its values are labelled and how large the diagrams are.</summary>
public class InternalForcesSettingsViewModel : NotifyWithTracingBase
{
	private InternalForceType _displayed;
	private InternalForcesLabels _labels = InternalForcesLabels.Extremes;
	private double _scale = 1.0;

	public InternalForcesSettingsViewModel(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public InternalForceType DisplayedInternalForces { get => _displayed; set => SetProperty(ref _displayed, value); }

	public InternalForcesLabels InternalForcesLabels { get => _labels; set => SetProperty(ref _labels, value); }

	public double InternalForcesScale { get => _scale; set => SetProperty(ref _scale, value); }
}

/// <summary>One value of a diagram: the force at a share (0 to 1) of the element's length.</summary>
public sealed record ForceElementViewModel(double RelativePosition, double Force);

/// <summary>The values of one force along one element, and the side it is drawn to.</summary>
public sealed class InternalForceViewModel
{
	public InternalForceViewModel(InternalForceType type, LoadAxis axis, IReadOnlyList<ForceElementViewModel> elements)
	{
		Type = type;
		Axis = axis;
		Elements = elements;
	}

	public InternalForceType Type { get; }

	public LoadAxis Axis { get; }

	public IReadOnlyList<ForceElementViewModel> Elements { get; }

	/// <summary>The label of one value: in kN, or kNm for the moments, the force given in N or Nm.</summary>
	public string LabelOf(ForceElementViewModel section)
	{
		string unit = Type is InternalForceType.Mx or InternalForceType.My or InternalForceType.Mz ? "kNm" : "kN";
		return (section.Force / 1000).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + unit;
	}

	/// <summary>The side each force is drawn to: shears and moments by their axis, the axial force and torsion along local 3.</summary>
	public static LoadAxis AxisOf(InternalForceType type) => type switch
	{
		InternalForceType.Vy or InternalForceType.Mz => LoadAxis.Local2,
		_ => LoadAxis.Local3,
	};
}

/// <summary>The forces of one element under one loading.</summary>
public interface IInternalForcesOfLoading
{
	/// <summary>The force of <paramref name="type"/>, or null when the element has none of it.</summary>
	InternalForceViewModel? Of(InternalForceType type);
}

/// <summary>The forces of one element under one loading, by force type.</summary>
public sealed class InternalForcesOfLoading : IInternalForcesOfLoading
{
	private readonly Dictionary<InternalForceType, InternalForceViewModel> _forces;

	public InternalForcesOfLoading(IEnumerable<InternalForceViewModel> forces)
		=> _forces = forces.ToDictionary(force => force.Type);

	public InternalForceViewModel? Of(InternalForceType type) => _forces.GetValueOrDefault(type);
}

/// <summary>The forces of one element under each loading it was calculated for.</summary>
public class ElementInternalForces
{
	private readonly Dictionary<Guid, InternalForcesOfLoading> _byLoading = new();

	/// <summary>The forces under <paramref name="loadingId"/>, or null when the element has none for it.</summary>
	public InternalForcesOfLoading? this[Guid loadingId] => _byLoading.GetValueOrDefault(loadingId);

	public void Set(Guid loadingId, InternalForcesOfLoading forces) => _byLoading[loadingId] = forces;
}

/// <summary>The scene object that draws the internal forces of the scene's elements for the selected loading.</summary>
public abstract class InternalForcesGlobalViewModel3D : ViewModel3DBase
{
	private Guid? _selectedLoadingId;

	protected InternalForcesGlobalViewModel3D(ISceneViewModel3D scene, IIdeaStructuredLogger logger) : base(scene, logger)
	{
	}

	public Guid? SelectedLoadingId { get => _selectedLoadingId; set => SetProperty(ref _selectedLoadingId, value); }

	public override bool CanBeSelected => false;

	public override bool CanBePicked => false;
}
