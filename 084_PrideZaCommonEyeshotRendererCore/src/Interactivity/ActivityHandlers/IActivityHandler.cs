using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity.ActivityHandlers;

/// <summary>
/// One kind of user activity on the scene. The interactions manager hands every input event to each handler in
/// turn; a handler acts on those of its activity and lets the others pass.
/// </summary>
public interface IActivityHandler
{
	void SetScene(SceneViewModel3DBase? scene);

	void OnMouseDown(MouseEventArgs e);

	void OnMouseUp(MouseEventArgs e);

	void OnMouseMove(MouseEventArgs e);

	void OnMouseDoubleClick(MouseEventArgs e);

	void OnKeyDown(KeyDownEventArgs e);

	void OnKeyUp(KeyUpEventArgs e);

	void OnCameraMoveBegin(EventArgs e);

	void OnCameraMoveEnd(EventArgs e);
}

/// <summary>A handler ignores every event it does not override.</summary>
public abstract class ActivityHandlerBase : IActivityHandler
{
	protected SceneViewModel3DBase? Scene { get; private set; }

	public virtual void SetScene(SceneViewModel3DBase? scene) => Scene = scene;

	public virtual void OnMouseDown(MouseEventArgs e) { }

	public virtual void OnMouseUp(MouseEventArgs e) { }

	public virtual void OnMouseMove(MouseEventArgs e) { }

	public virtual void OnMouseDoubleClick(MouseEventArgs e) { }

	public virtual void OnKeyDown(KeyDownEventArgs e) { }

	public virtual void OnKeyUp(KeyUpEventArgs e) { }

	public virtual void OnCameraMoveBegin(EventArgs e) { }

	public virtual void OnCameraMoveEnd(EventArgs e) { }

	/// <summary>Pixels the pointer may move between press and release and still count as a click.</summary>
	protected const int ClickTolerance = 4;

	protected static bool IsClick(System.Drawing.Point down, System.Drawing.Point up) =>
		Math.Abs(down.X - up.X) <= ClickTolerance && Math.Abs(down.Y - up.Y) <= ClickTolerance;
}
