/*
 * Internal string constants naming viewport settings entries: display and projection modes, camera
 * distance, view type, camera rotation, location and target, and zoom.
 */
namespace PrideZa.Connections.PresentationLogic.Helpers;

internal static class ViewportSettingsKeys
{
	public const string DisplayTypeMode = "Viewport.DisplayTypeMode";

	public const string CameraProjectionType = "Viewport.CameraProjectionType";

	public const string CameraDistance = "Viewport.CameraDistance";

	public const string TypeOfView = "Viewport.TypeOfView";

	/// <summary>
	/// Rotation is stored as four separate entries, X, Y, Z and W, each keyed by a dotted suffix on
	/// "Viewport.CameraRotation".
	/// </summary>
	public const string CameraRotationX = "Viewport.CameraRotation.X";

	public const string CameraRotationY = "Viewport.CameraRotation.Y";

	public const string CameraRotationZ = "Viewport.CameraRotation.Z";

	public const string CameraRotationW = "Viewport.CameraRotation.W";

	/// <summary>
	/// Location and target each get three entries, X, Y and Z.
	/// </summary>
	public const string CameraLocationX = "Viewport.CameraLocation.X";

	public const string CameraLocationY = "Viewport.CameraLocation.Y";

	public const string CameraLocationZ = "Viewport.CameraLocation.Z";

	public const string CameraTargetX = "Viewport.CameraTarget.X";

	public const string CameraTargetY = "Viewport.CameraTarget.Y";

	public const string CameraTargetZ = "Viewport.CameraTarget.Z";

	public const string ZoomFactor = "Viewport.ZoomFactor";

	public const string ZoomReferenceSize = "Viewport.ZoomReferenceSize";
}
