/*
 * Keeps the latest measurement as one immutable snapshot that the setters replace and Draw reads.
 * Draw projects the snapshot's points with the design's model-view-projection matrix into viewport
 * pixels and draws in those screen coordinates. SetStart stores a point with no end,
 * SetMeasurement stores both points and the text, and Clear drops the snapshot so Draw returns at
 * once.
 */
using System.Drawing;
using devDept.Eyeshot;
using devDept.Geometry;
using devDept.Graphics;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;

namespace PrideZa.Common.EyeshotRenderer.Core;

/// <summary>
/// Draws the current measurement over the scene: its first point alone while the second is awaited, then the
/// line between both with the measured text at its middle.
/// </summary>
public sealed class MeasurementOverlay
{
	private readonly IIdeaDesign _model;
	/// <summary>
	/// Replaced as a whole record, never field by field, so one read in Draw gets the start, end
	/// and text of the same call together.
	/// </summary>
	private volatile Snapshot? _snapshot;

	public MeasurementOverlay(IIdeaDesign model)
	{
		_model = model;
	}

	public Color LineColor { get; set; } = Color.OrangeRed;

	public Font Font { get; set; } = new Font("Tahoma", 10f);

	public bool HasMeasurement => _snapshot != null;

	public void SetStart(PrideZa.Geometry.Point3D start) => _snapshot = new Snapshot(start, null, string.Empty);

	public void SetMeasurement(PrideZa.Geometry.Point3D start, PrideZa.Geometry.Point3D end, string text) => _snapshot = new Snapshot(start, end, text);

	public void Clear() => _snapshot = null;

	public void Draw(DrawSceneParams data)
	{
		// Read once into a local so a Clear during drawing cannot null it between the check and
		// its use.
		Snapshot? snapshot = _snapshot;
		if (snapshot is null)
		{
			return;
		}

		var mvp = new Transformation(_model.GetModelViewProjectionMatrix(), true);
		Size viewport = _model.GetViewPortDimensions();
		// When the start point doesn't project, nothing at all is drawn.
		if (!MeasureGeometry.TryProjectToScreen(mvp, snapshot.Start, viewport, out double x1, out double y1, out _))
		{
			return;
		}

		// With no end, or an end that doesn't project, the start gets a cross of two 8-pixel
		// lines; e.g. a start at (100, 50) draws (96, 50)–(104, 50) and (100, 46)–(100, 54).
		if (snapshot.End is not { } end || !MeasureGeometry.TryProjectToScreen(mvp, end, viewport, out double x2, out double y2, out _))
		{
			// Only the first point: a small cross marks it.
			DrawLines(data, new[]
			{
				new Point3D(x1 - 4, y1, 0), new Point3D(x1 + 4, y1, 0),
				new Point3D(x1, y1 - 4, 0), new Point3D(x1, y1 + 4, 0),
			});
			return;
		}

		DrawLines(data, new[] { new Point3D(x1, y1, 0), new Point3D(x2, y2, 0) });
		// The text is anchored by its bottom centre at the rounded midpoint; e.g. points (10, 20)
		// and (16, 40) place it at (13, 30).
		_model.DrawText((int)Math.Round((x1 + x2) / 2), (int)Math.Round((y1 + y2) / 2), snapshot.Text, Font, LineColor, Color.White, ContentAlignment.BottomCenter);
	}

	/// <summary>
	/// Switches to the flat-colour shader with LineColor, draws, then restores the shader and wire
	/// colour found before, so later drawing in the same pass keeps its state.
	/// </summary>
	private void DrawLines(DrawSceneParams data, Point3D[] vertices)
	{
		RenderContextBase renderContext = data.RenderContext;
		shaderType currentShader = renderContext.CurrentShader;
		Color currentColor = renderContext.CurrentWireColor;
		renderContext.SetShader(shaderType.FlatColor, data.ShaderParams, false);
		renderContext.SetColorWireframe(LineColor, false);
		renderContext.DrawLinesOnTheFly(vertices);
		renderContext.SetColorWireframe(currentColor, false);
		renderContext.SetShader(currentShader, data.ShaderParams, false);
	}

	private sealed record Snapshot(PrideZa.Geometry.Point3D Start, PrideZa.Geometry.Point3D? End, string Text);
}
