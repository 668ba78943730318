/*
 * String constants naming drawing setup entries, each valued as "DrawingSetup." followed by its
 * member name.
 */
namespace PrideZa.Connections.PresentationLogic.Helpers;

/// <summary>
/// Because these are public const fields, their values are copied into any referencing assembly at
/// compile time, so changing a value needs those callers rebuilt before they see the new text.
/// </summary>
public static class DrawingSetupKeys
{
	public const string ActualTaskID = "DrawingSetup.ActualTaskID";

	public const string ActualViewType = "DrawingSetup.ActualViewType";

	public const string AnalysisModelDeformed = "DrawingSetup.AnalysisModelDeformed";

	public const string DisplayLoad = "DrawingSetup.DisplayLoad";

	public const string DisplayMemberLabel = "DrawingSetup.DisplayMemberLabel";

	public const string DisplayPlateLabel = "DrawingSetup.DisplayPlateLabel";

	public const string DrawBeamLCS = "DrawingSetup.DrawBeamLCS";

	public const string PerspectiveProjection = "DrawingSetup.PerspectiveProjection";

	public const string SceneView = "DrawingSetup.SceneView";

	public const string SelectedPresentation = "DrawingSetup.SelectedPresentation";

	public const string Transparency = "DrawingSetup.Transparency";

	public const string ActualIdOfLoadEffect = "DrawingSetup.ActualIdOfLoadEffect";

	/// <summary>
	/// Shares its member name with CheckSetupKeys.ActualIdLoadCase; only the prefix tells the two
	/// keys apart, and without it both would be the same string.
	/// </summary>
	public const string ActualIdLoadCase = "DrawingSetup.ActualIdLoadCase";

	public const string ActualIdOfOPCommand = "DrawingSetup.ActualIdOfOPCommand";

	public const string BoltForces = "DrawingSetup.BoltForces";

	public const string DeformationIncrease = "DrawingSetup.DeformationIncrease";

	public const string DrawMesh = "DrawingSetup.DrawMesh";

	public const string IsClippingBox = "DrawingSetup.IsClippingBox";

	public const string ActualClippingBoxId = "DrawingSetup.ActualClippingBoxId";

	public const string ResultNodesElements = "DrawingSetup.ResultNodesElements";

	public const string DisplayInternalForces = "DrawingSetup.DisplayInternalForces";

	public const string InternalForcesComponent = "DrawingSetup.InternalForcesComponent";
}
