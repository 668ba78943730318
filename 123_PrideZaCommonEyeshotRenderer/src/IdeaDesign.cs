/*
 * Keeps the scene's entities and block references on layers created on demand, each in the colour
 * passed in. Invalidate draws the scene, clears the overlay texts, runs the overlay pass and
 * records how long each step took. Text that DrawText adds during that pass is what RenderToBitmap
 * later paints over the scene, so a frame's texts are current only after Invalidate has run.
 * Picking and rectangle selection work in screen pixels by projecting the points of each visible,
 * selectable entity. The Idea input events are raised only through the internal On methods, which
 * the host element calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;

namespace PrideZa.Common.EyeshotRenderer;

/// <summary>
/// The Eyeshot design control of a scene as the renderer core uses it (<see cref="IIdeaDesign"/>): entities and
/// block references added on named layers in one colour, a frame that draws the scene then the overlay and reports
/// its times, picking by the projected geometry, and the input events that its host control
/// (<see cref="EyeshotViewport3D"/>) forwards.
/// </summary>
public class IdeaDesign : Design, IIdeaDesign
{
	/// <summary>Pixels around a pixel within which picking finds an entity.</summary>
	private const float PickTolerancePixels = 5;

	/// <summary>Side of the view cube, in the top right corner of the viewport.</summary>
	private const int ViewCubeSizePixels = 120;

	/// <summary>
	/// Cleared at the start of each overlay pass and filled by DrawText. Each entry keeps an anchor
	/// pixel and an alignment, and the text box is laid out from these when RenderToBitmap paints
	/// it.
	/// </summary>
	private readonly List<(int X, int Y, string Text, Font Font, Color Color, Color Fill, ContentAlignment Alignment)> overlayTexts = new();

	public IdeaDesign()
	{
		// Each design has one overlay renderer, and every Invalidate uses it.
		OverlayRenderer = new OverlayRenderer(this);
	}

	public event EventHandler? Refreshed;

	public event EventHandler? IdeaCameraMoveBegin;

	public event EventHandler? IdeaCameraMoveEnd;

	public event Action<KeyDownEventArgs>? IdeaKeyDown;

	public event Action<KeyUpEventArgs>? IdeaKeyUp;

	public event Action<MouseEventArgs>? IdeaMouseDown;

	public event Action<MouseEventArgs>? IdeaMouseUp;

	public event Action<MouseEventArgs>? IdeaMouseMove;

	public event Action<MouseEventArgs>? IdeaMouseDoubleClick;

	/// <summary>Set by the host control once it is loaded and sized.</summary>
	public bool ControlReady { get; internal set; }

	public OverlayRenderer OverlayRenderer { get; }

	IViewport IIdeaDesign.ActiveViewport => ActiveViewport;

	public PrideZa.Geometry.Point3D CameraPosition
	{
		get
		{
			devDept.Geometry.Point3D location = ActiveViewport.Camera.Location;
			return new PrideZa.Geometry.Point3D(location.X, location.Y, location.Z);
		}
	}

	public actionType ActionMode { get; set; }

	public selectionFilterType SelectionFilterMode { get; set; }

	/// <summary>The mouse button, modifier and kind of rotation set by <see cref="ConfigureRotate"/>.</summary>
	public (rotationType Type, System.Windows.Input.MouseButton Button, ModifierKey Modifier) Rotate { get; private set; }
		= (rotationType.Trackball, System.Windows.Input.MouseButton.Middle, ModifierKey.None);

	/// <summary>The mouse button and modifier set by <see cref="ConfigurePan"/>.</summary>
	public (System.Windows.Input.MouseButton Button, ModifierKey Modifier) Pan { get; private set; }
		= (System.Windows.Input.MouseButton.Middle, ModifierKey.LeftShift);

	public int BlocksCount => Blocks.Count;

	/// <summary>
	/// Scans every entity on each call, and so does RegularEntityCount, which is built on it.
	/// </summary>
	public int BlockReferencesCount => Entities.Count(e => e is BlockReference);

	/// <summary>
	/// For example, 10 entities of which 3 are block references give 7.
	/// </summary>
	public int RegularEntityCount => Entities.Count - BlockReferencesCount;

	public TimeSpan Frame3DElapsed { get; private set; }

	public TimeSpan Frame2DElapsed { get; private set; }

	public void AddEntities(IEnumerable<Entity> entities, string layerName, Color color)
	{
		// The layer is created before any entity is given its name.
		EnsureLayer(layerName);
		foreach (Entity entity in entities)
		{
			Place(entity, layerName, color);
			Entities.Add(entity);
		}
	}

	public void RemoveEntities(IEnumerable<IIdeaEntity> entities)
	{
		// Items that are not Eyeshot entities are skipped.
		foreach (Entity entity in entities.OfType<Entity>())
		{
			Entities.Remove(entity);
		}
	}

	public void AddBlocks(IEnumerable<Block> blocks)
	{
		foreach (Block block in blocks)
		{
			Blocks.Add(block);
		}
	}

	public bool RemoveBlock(string blockName) => Blocks.Remove(blockName);

	public void AddBlockReferences(IEnumerable<IdeaBlockReference> references, string layerName, Color color)
	{
		EnsureLayer(layerName);
		foreach (IdeaBlockReference reference in references)
		{
			Place(reference, layerName, color);
			Entities.Add(reference);
		}
	}

	public void RemoveBlockReferences(IEnumerable<IdeaBlockReference> references)
	{
		foreach (IdeaBlockReference reference in references)
		{
			Entities.Remove(reference);
		}
	}

	public void RegenerateEntities() => Entities.Regen(null);

	/// <summary>Draws one frame: the scene, then the overlay (labels, measurements), and raises <see cref="Refreshed"/>.</summary>
	public override void Invalidate()
	{
		// Each pass is timed on its own: Frame3DElapsed covers only the scene draw, and
		// Frame2DElapsed covers the overlay pass.
		Stopwatch watch = Stopwatch.StartNew();
		base.Invalidate();
		Frame3DElapsed = watch.Elapsed;

		watch.Restart();
		// Without this clear, texts from earlier frames would pile up and be painted again.
		overlayTexts.Clear();
		OverlayRenderer.DrawOverlay(new DrawSceneParams(new RenderContextBase(), GetViewPortDimensions()));
		Frame2DElapsed = watch.Elapsed;

		// Raised only after both passes, so handlers see both timings of this frame.
		Refreshed?.Invoke(this, EventArgs.Empty);
	}

	public void ZoomToFit(IReadOnlyCollection<Guid> viewModelIds, int marginPixels)
	{
		// Entities with no view model, or whose view model id is not in the set, are left out of
		// the fit.
		List<Entity> entities = Entities
			.Where(e => e is IIdeaEntity { ViewModel: { } viewModel } && viewModelIds.Contains(viewModel.UniqueIdentifier))
			.ToList();
		ZoomFit(entities, false, marginPixels);
	}

	public void ClearSelection()
	{
		foreach (Entity entity in Entities)
		{
			entity.Selected = false;
		}
	}

	public void ConfigureRotate(rotationType rotationType, System.Windows.Input.MouseButton button, ModifierKey modifier)
		=> Rotate = (rotationType, button, modifier);

	public void ConfigurePan(System.Windows.Input.MouseButton button, ModifierKey modifier) => Pan = (button, modifier);

	public bool ViewCubeContains(Point location)
	{
		Size size = GetViewPortDimensions();
		// For example, an 800 pixel wide viewport gives a cube area from x 680 up to but not
		// including 800, and y from 0 up to but not including 120.
		return new Rectangle(size.Width - ViewCubeSizePixels, 0, ViewCubeSizePixels, ViewCubeSizePixels).Contains(location);
	}

	/// <summary>The orthographic model-view-projection of the active viewport, column by column.</summary>
	public double[] GetModelViewProjectionMatrix()
	{
		// Builds the world-to-camera rows from the screen axes, the view normal and the eye,
		// scales them into clip space and stores them column by column in 16 doubles.
		Viewport viewport = ActiveViewport;
		(devDept.Geometry.Vector3D right, devDept.Geometry.Vector3D up) = viewport.ScreenAxes();
		devDept.Geometry.Vector3D back = viewport.Camera.ViewNormal;
		devDept.Geometry.Point3D eye = viewport.Camera.Location;
		Size size = viewport.Size;
		double halfHeight = viewport.ViewHeight / 2;
		// The width comes from the aspect ratio, and the height is kept at least 1. For example, a
		// ViewHeight of 10 in an 800 by 400 viewport gives halfHeight 5 and halfWidth 10.
		double halfWidth = halfHeight * size.Width / Math.Max(1, size.Height);
		// The depth range is twice the eye-to-target distance, and at least 1.
		double far = Math.Max(1, devDept.Geometry.Point3D.Distance(eye, viewport.Camera.Target) * 2);

		// Rows of the view matrix (world to camera), then scaled into clip space.
		double[][] view =
		{
			new[] { right.X, right.Y, right.Z, -Dot(right, eye) },
			new[] { up.X, up.Y, up.Z, -Dot(up, eye) },
			new[] { back.X, back.Y, back.Z, -Dot(back, eye) },
		};
		// Depth: z = -2/far × (depth along ViewNormal from the eye) − 1. A point at the eye's
		// depth maps to −1, and a point at far along the negative view normal maps to +1.
		double[] scale = { 1 / halfWidth, 1 / halfHeight, -2 / far };
		double[] offset = { 0, 0, -1 };

		double[] matrix = new double[16];
		for (int column = 0; column < 4; column++)
		{
			for (int row = 0; row < 3; row++)
			{
				// Element (row, column) is stored at column × 4 + row. The −1 depth offset enters
				// only in the translation column.
				matrix[(column * 4) + row] = (view[row][column] * scale[row]) + (column == 3 ? offset[row] : 0);
			}

			// The bottom row is 0, 0, 0, 1, so the matrix has no perspective term.
			matrix[(column * 4) + 3] = column == 3 ? 1 : 0;
		}

		return matrix;
	}

	public PrideZa.Geometry.Point3D? GetWorldPointUnderCursor(Point location)
	{
		// Pick returns no point when nothing lies within the tolerance, and the result is then
		// null.
		devDept.Geometry.Point3D? nearest = Pick(location).Point;
		return nearest is null ? null : new PrideZa.Geometry.Point3D(nearest.X, nearest.Y, nearest.Z);
	}

	public Entity? GetEntityUnderMouseCursor(Point location) => Pick(location).Entity;

	/// <summary>The visible, selectable entities whose every point falls inside the rectangle.</summary>
	public IReadOnlyList<Entity> GetEntitiesInRectangle(Rectangle rectangle)
	{
		return Entities
			.Where(e => e.Visible && e.Selectable)
			.Where(e =>
			{
				List<PointF> pixels = PointsOf(e).Select(ActiveViewport.WorldToScreen).ToList();
				// An entity with no points is never included. Rectangle.Contains leaves out the
				// right and bottom edges.
				return pixels.Count > 0 && pixels.All(p => rectangle.Contains(Point.Round(p)));
			})
			.ToList();
	}

	/// <summary>Keeps the text for the frame being drawn; <see cref="RenderToBitmap"/> paints it over the scene.</summary>
	public void DrawText(int x, int y, string text, Font font, Color color, Color fillColor, ContentAlignment alignment)
		=> overlayTexts.Add((x, y, text, font, color, fillColor, alignment));

	public Size MeasureText(string text, Font font, Color color, Color fillColor, ContentAlignment alignment)
	{
		using Bitmap bitmap = new(1, 1);
		using System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
		// Only the text and font are measured; the colours and alignment do not change the size.
		// For example, 37.2 by 14.6 becomes 38 by 15.
		return Size.Ceiling(graphics.MeasureString(text, font));
	}

	/// <summary>The scene drawn by the workspace, with the overlay texts of the last frame painted over it.</summary>
	public override Bitmap RenderToBitmap(Size size, double scale, bool transparentBackground, bool includeUserInterface)
	{
		// The texts painted here are the ones from the last Invalidate.
		Bitmap bitmap = base.RenderToBitmap(size, scale, transparentBackground, includeUserInterface);
		using System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
		// The texts are placed in viewport pixels, so at scale 2 an anchor at (10, 10) lands at
		// (20, 20) in the bitmap.
		graphics.ScaleTransform((float)scale, (float)scale);
		foreach ((int x, int y, string text, Font font, Color color, Color fill, ContentAlignment alignment) in overlayTexts)
		{
			SizeF measured = graphics.MeasureString(text, font);
			// For example, TopRight with a measured width of 50 at x 200 gives left 150. Center
			// alignments subtract half the width, and Left alignments keep x.
			float left = alignment is ContentAlignment.TopRight or ContentAlignment.MiddleRight or ContentAlignment.BottomRight ? x - measured.Width
				: alignment is ContentAlignment.TopCenter or ContentAlignment.MiddleCenter or ContentAlignment.BottomCenter ? x - (measured.Width / 2) : x;
			float top = alignment is ContentAlignment.BottomLeft or ContentAlignment.BottomCenter or ContentAlignment.BottomRight ? y - measured.Height
				: alignment is ContentAlignment.MiddleLeft or ContentAlignment.MiddleCenter or ContentAlignment.MiddleRight ? y - (measured.Height / 2) : y;
			// The fill is painted first, so the text sits on its own background box.
			using (SolidBrush fillBrush = new(fill))
			{
				graphics.FillRectangle(fillBrush, left, top, measured.Width, measured.Height);
			}

			using SolidBrush textBrush = new(color);
			graphics.DrawString(text, font, textBrush, left, top);
		}

		return bitmap;
	}

	internal void OnCameraMoveBegin() => IdeaCameraMoveBegin?.Invoke(this, EventArgs.Empty);

	internal void OnCameraMoveEnd() => IdeaCameraMoveEnd?.Invoke(this, EventArgs.Empty);

	internal void OnKeyDown(KeyDownEventArgs e) => IdeaKeyDown?.Invoke(e);

	internal void OnKeyUp(KeyUpEventArgs e) => IdeaKeyUp?.Invoke(e);

	internal void OnMouseDown(MouseEventArgs e) => IdeaMouseDown?.Invoke(e);

	internal void OnMouseUp(MouseEventArgs e) => IdeaMouseUp?.Invoke(e);

	internal void OnMouseMove(MouseEventArgs e) => IdeaMouseMove?.Invoke(e);

	internal void OnMouseDoubleClick(MouseEventArgs e) => IdeaMouseDoubleClick?.Invoke(e);

	private static double Dot(devDept.Geometry.Point3D a, devDept.Geometry.Point3D b) => (a.X * b.X) + (a.Y * b.Y) + (a.Z * b.Z);

	private void EnsureLayer(string layerName)
	{
		// The check keeps repeated calls with the same name from adding the layer twice.
		if (!Layers.Contains(layerName))
		{
			Layers.Add(layerName);
		}
	}

	private static void Place(Entity entity, string layerName, Color color)
	{
		entity.LayerName = layerName;
		entity.Color = color;
		// byEntity makes the entity's own colour win over its layer's colour.
		entity.ColorMethod = colorMethodType.byEntity;
	}

	/// <summary>The visible, selectable entity with a point nearest the pixel within the tolerance, and that point.</summary>
	private (Entity? Entity, devDept.Geometry.Point3D? Point) Pick(Point location)
	{
		(Entity? Entity, devDept.Geometry.Point3D? Point) best = (null, null);
		// Starting at the tolerance means only points within 5 pixels can be picked. Because the
		// test is <=, of two equally near points the later one wins.
		double bestDistance = PickTolerancePixels;
		foreach (Entity entity in Entities.Where(e => e.Visible && e.Selectable))
		{
			foreach (devDept.Geometry.Point3D point in PointsOf(entity))
			{
				PointF pixel = ActiveViewport.WorldToScreen(point);
				double distance = Math.Sqrt(Math.Pow(pixel.X - location.X, 2) + Math.Pow(pixel.Y - location.Y, 2));
				if (distance <= bestDistance)
				{
					bestDistance = distance;
					// The entity and its nearest point are kept together, so
					// GetWorldPointUnderCursor and GetEntityUnderMouseCursor both read the same
					// pick.
					best = (entity, point);
				}
			}
		}

		return best;
	}
}
