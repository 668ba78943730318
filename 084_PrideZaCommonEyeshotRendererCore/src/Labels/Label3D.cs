using System.Drawing;
using System.Numerics;
using devDept.Geometry;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels;

/// <summary>
/// A text label anchored at a point of model space and drawn over the scene. The label manager projects it to
/// the screen, decides in which grid cell it may render and records where it was drawn.
/// </summary>
public class Label3D
{
	public Label3D(Font font)
	{
		Font = font;
	}

	public Font Font { get; }

	/// <summary>Anchor in model space.</summary>
	public Point3D Position { get; set; } = new Point3D();

	public string? Text { get; set; }

	/// <summary>Requested by the renderer; the label still hides while occluded or off screen.</summary>
	public bool Visible { get; set; } = true;

	public Color OriginalColor { get; set; }

	public Color OriginalFillColor { get; set; }

	public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

	/// <summary>Hidden while the scene's surface covers its anchor.</summary>
	public bool AutoHide { get; set; }

	/// <summary>A higher priority wins a grid cell over a lower one.</summary>
	public int Priority { get; set; }

	/// <summary>Offset from the projected anchor in (unscaled) pixels; Y up.</summary>
	public Vector2 Offset { get; set; } = Vector2.Zero;

	public bool Occluded { get; set; }

	public bool OffScreen { get; set; }

	/// <summary>Shown: visible, not hidden by the surface (when auto-hiding) and on screen.</summary>
	public bool IsShown => Visible && !(AutoHide && Occluded) && !OffScreen;

	/// <summary>The shown state the last render was asked for.</summary>
	public bool RenderedVisible { get; set; }

	/// <summary>Holds its grid cell and is drawn.</summary>
	public bool Render { get; set; }

	/// <summary>Its screen position must be computed again on the next update.</summary>
	public bool RequireRecompute { get; set; }

	public int ScreenPosX { get; set; }

	public int ScreenPosY { get; set; }

	/// <summary>Depth of the projected anchor; smaller is nearer the camera.</summary>
	public double ScreenPosZ { get; set; }

	public int GridX { get; set; } = -1;

	public int GridY { get; set; } = -1;

	/// <summary>Where the label was last drawn, offset included.</summary>
	public int RenderPosX { get; set; }

	public int RenderPosY { get; set; }
}
