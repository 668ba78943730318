/*
 * Holds the display switches that the Model Coordinator scenes read through their LabelSettings.
 * Each property stores into its own field through SetProperty of the tracing base, so a change
 * made through one scene reaches every scene built with the same instance.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.ModelCoordinator.Presentation3D.ViewModels;

/// <summary>
/// What the Model Coordinator scenes label and show, and whether the cameras of a scene's views are linked.
/// </summary>
public class SceneSettingsViewModel : NotifyWithTracingBase
{
	/// <summary>
	/// By default, member labels, connection labels, connection boxes and connection design start
	/// shown, while the LCS, node labels and plate labels start hidden and both camera links start
	/// off.
	/// </summary>
	private bool _lcsVisible;
	private bool _memberLabelsVisible = true;
	private bool _nodeLabelsVisible;
	private bool _plateLabelsVisible;
	private bool _connectionLabelsVisible = true;
	private bool _connectionBoxesVisible = true;
	private bool _connectionDesignVisible = true;
	/// <summary>
	/// The two camera links are independent fields, so setting one leaves the other unchanged.
	/// </summary>
	private bool _sourceCamerasSynchronized;
	private bool _mappingCamerasSynchronized;

	/// <summary>
	/// The logger goes to the tracing base, and nothing else is set here, so the field initialisers
	/// above are the starting state.
	/// </summary>
	public SceneSettingsViewModel(IIdeaStructuredLogger logger) : base(logger)
	{
	}

	public bool LCSVisible { get => _lcsVisible; set => SetProperty(ref _lcsVisible, value); }

	public bool MemberLabelsVisible { get => _memberLabelsVisible; set => SetProperty(ref _memberLabelsVisible, value); }

	public bool NodeLabelsVisible { get => _nodeLabelsVisible; set => SetProperty(ref _nodeLabelsVisible, value); }

	public bool PlateLabelsVisible { get => _plateLabelsVisible; set => SetProperty(ref _plateLabelsVisible, value); }

	public bool ConnectionLabelsVisible { get => _connectionLabelsVisible; set => SetProperty(ref _connectionLabelsVisible, value); }

	public bool ConnectionBoxesVisible { get => _connectionBoxesVisible; set => SetProperty(ref _connectionBoxesVisible, value); }

	/// <summary>Shows the connection design parts: plates, bolts, anchors, pins, welds.</summary>
	public bool ConnectionDesignVisible { get => _connectionDesignVisible; set => SetProperty(ref _connectionDesignVisible, value); }

	public bool SourceCamerasSynchronized { get => _sourceCamerasSynchronized; set => SetProperty(ref _sourceCamerasSynchronized, value); }

	public bool MappingCamerasSynchronized { get => _mappingCamerasSynchronized; set => SetProperty(ref _mappingCamerasSynchronized, value); }
}
