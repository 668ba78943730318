/*
 * Draws one overlay pass by calling, in a fixed order, the 2D labels, a grid of 3D labels, then
 * the leader labels and the measurements. 2D labels are added and removed by callers. The 3D grid
 * is refreshed through the registered callback on every draw.
 */
using System.Collections.Generic;
using devDept.Eyeshot;
using PrideZa.Common.EyeshotRenderer.Core.Labels;

namespace PrideZa.Common.EyeshotRenderer.Core;

/// <summary>
/// Renders overlay graphics for EyeshotRenderer: free 2D/3D-positioned labels, leader labels
/// (<see cref="LeaderLabelOverlay"/>) and measurements (<see cref="MeasurementOverlay"/>).
/// </summary>
public class OverlayRenderer
{
	private readonly IIdeaDesign _model;
	private readonly LeaderLabelOverlay _leaderLabels;
	private readonly MeasurementOverlay _measurement;
	private UpdateFastLabelArray? _updateFastLabelsCallback;
	private readonly List<Label2D> _texts = [];
	/// <summary>
	/// Starts as an empty grid, so the loops in Draw3dLabels do nothing until the callback replaces
	/// it.
	/// </summary>
	private Label3D[,] _fastLabels = new Label3D[0, 0];

	public OverlayRenderer(IIdeaDesign model)
	{
		_model = model;
		_leaderLabels = new LeaderLabelOverlay(model);
		_measurement = new MeasurementOverlay(model);
	}

	public LeaderLabelOverlay LeaderLabels => _leaderLabels;
	public MeasurementOverlay Measurement => _measurement;

	public void SetFastLabelUpdateCallback(UpdateFastLabelArray updateFastLabelsCallback) =>
		_updateFastLabelsCallback = updateFastLabelsCallback;

	public void Add2DLabel(Label2D text) => _texts.Add(text);
	public void Remove2DLabel(Label2D text) => _texts.Remove(text);

	public void DrawOverlay(DrawSceneParams data)
	{
		Draw2dLabels(data);
		Draw3dLabels(data);
		_leaderLabels.Draw(data);
		_measurement.Draw(data);
	}

	private void Draw3dLabels(DrawSceneParams data)
	{
		// With no callback registered, no 3D labels are drawn.
		if (_updateFastLabelsCallback != null)
		{
			// Passed by ref so the callback can swap in a grid of any size; null cells are skipped
			// below.
			_updateFastLabelsCallback(ref _fastLabels);

			for (int i = 0; i < _fastLabels.GetLength(0); i++)
			{
				for (int j = 0; j < _fastLabels.GetLength(1); j++)
				{
					var label = _fastLabels[i, j];
					if (label != null)
					{
						// A null Text is drawn as an empty string.
						_model.DrawText(label.RenderPosX, label.RenderPosY, label.Text ?? "", label.Font,
							label.OriginalColor, label.OriginalFillColor, label.Alignment);
					}
				}
			}
		}
	}

	private void Draw2dLabels(DrawSceneParams data)
	{
		int x;
		int y;

		var viewHeight = data.ViewportSize.Height;
		var viewWidth = data.ViewportSize.Width;

		foreach (var label in _texts)
		{
			x = label.X;
			// Example: X=10 with HorizontalLeft false in an 800-wide viewport gives x=790.
			if (!label.HorizontalLeft)
				x = viewWidth - label.X;

			y = label.Y;
			// Example: Y=20 with VerticalTop true in a 600-high viewport gives y=580.
			if (label.VerticalTop)
				y = viewHeight - label.Y;

			_model.DrawText(x, y, label.Text, label.Font, label.Color, label.BackgroundFillColor, label.ContentAlignment);
		}
	}
}
