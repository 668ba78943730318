using devDept.Eyeshot;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels;

/// <summary>
/// The 3D label manager of an Eyeshot design: the camera and the world-to-screen projection come from the design's
/// active viewport. With <c>awaitScreenUpdate</c> the labels are refreshed by the background loop that waits for
/// each screen update; without it, <see cref="Label3DManagerBase"/>'s Update is called directly.
/// </summary>
public sealed class Label3DManager : Label3DManagerBase
{
	private readonly IIdeaDesign model;

	public Label3DManager(IIdeaDesign model, FontManager fontManager, ILabel3DManagerLogger logger, IScreenUpdateManager screenUpdateManager, bool awaitScreenUpdate = true)
		: base(fontManager, model, logger, screenUpdateManager, startBackgroundUpdates: awaitScreenUpdate)
	{
		this.model = model;
	}

	protected override Point3D GetCameraPosition() => model.ActiveViewport.Camera.Location;

	/// <summary>
	/// Maps a world point to screen pixels (origin top-left, y down) and its depth along the view direction, as the
	/// active viewport projects it.
	/// </summary>
	protected override Transformation GetWorldToScreenTransformation()
	{
		IViewport viewport = model.ActiveViewport;
		Camera camera = viewport.Camera;
		Vector3D normal = camera.ViewNormal;
		Vector3D worldUp = Math.Abs(Vector3D.Dot(normal, Vector3D.AxisZ)) > 0.999 ? Vector3D.AxisY : Vector3D.AxisZ;
		Vector3D right = Vector3D.Cross(worldUp, normal);
		right.Normalize();
		Vector3D up = Vector3D.Cross(normal, right);
		up.Normalize();
		double viewHeight = viewport is Viewport v ? v.ViewHeight : 1;
		double scale = Math.Max(1, viewport.Size.Height) / viewHeight;
		Point3D t = camera.Target;
		double w2 = viewport.Size.Width / 2.0, h2 = viewport.Size.Height / 2.0;
		double Dot(Vector3D a) => (a.X * t.X) + (a.Y * t.Y) + (a.Z * t.Z);
		return new Transformation(
			[
				right.X * scale, right.Y * scale, right.Z * scale, w2 - (Dot(right) * scale),
				-up.X * scale, -up.Y * scale, -up.Z * scale, h2 + (Dot(up) * scale),
				-normal.X, -normal.Y, -normal.Z, Dot(normal),
				0, 0, 0, 1,
			],
			false);
	}
}
