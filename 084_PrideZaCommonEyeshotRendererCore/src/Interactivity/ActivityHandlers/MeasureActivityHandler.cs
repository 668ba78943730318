/*
 * Runs the measuring tool as a two-point cycle on left-button releases. OnMeasuringStateChanged
 * resets the overlay and sets or clears the Measure activity. Each accepted pick then either
 * starts a measurement or completes the pending one, handing start, end and formatted distance to
 * the overlay, and Escape clears it. _start and _complete carry the cycle between clicks.
 */
using System.Windows.Input;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using MouseEventArgs = PrideZa.Common.EyeshotRenderer.Core.Interactivity.MouseEventArgs;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity.ActivityHandlers;

/// <summary>
/// While measuring, each left click picks a point of the scene (snapped when a snap provider offers one); the
/// second point shows the distance, a third starts a new measurement. Escape clears it.
/// </summary>
public sealed class MeasureActivityHandler : ActivityHandlerBase
{
	private readonly IIdeaDesign _model;
	private readonly IUserInteractionsManager _interactions;
	private readonly IScreenUpdateManager _screenUpdateManager;
	private readonly IUserInteractionsManagerLogger _logger;
	private readonly ISnapPointProvider? _snapPointProvider;
	private readonly MeasurementLengthFormatter _formatter;
	private PrideZa.Geometry.Point3D? _start;
	/// <summary>
	/// Marks that _start belongs to a finished measurement, so the next pick begins a new one
	/// instead of measuring again from the old start.
	/// </summary>
	private bool _complete;

	public MeasureActivityHandler(IIdeaDesign model, IUserInteractionsManager interactions, IScreenUpdateManager screenUpdateManager, IUserInteractionsManagerLogger logger, ISnapPointProvider? snapPointProvider, MeasurementLengthFormatter? formatter)
	{
		_model = model;
		_interactions = interactions;
		_screenUpdateManager = screenUpdateManager;
		_logger = logger;
		_snapPointProvider = snapPointProvider;
		// Without a formatter, lengths show up to three decimals in the current culture.
		_formatter = formatter ?? MeasureGeometry.FormatLength;
	}

	public void OnMeasuringStateChanged(bool measuring)
	{
		// Clearing on both entry and exit keeps a half-done measurement from carrying over into
		// the next session.
		Clear();
		if (measuring)
		{
			_interactions.SetCurrentActivity(InteractionActivity.Measure);
		}
		else
		{
			_interactions.ClearCurrentActivity();
		}
	}

	public override void OnMouseUp(MouseEventArgs e)
	{
		if (!_interactions.IsMeasuring || e.Button != MouseButton.Left)
		{
			return;
		}

		// A snap point wins when the provider finds one; otherwise the world point under the
		// cursor is used. When neither yields a point, the click is ignored.
		PrideZa.Geometry.Point3D? picked = _snapPointProvider != null && _snapPointProvider.TryGetSnapPoint(e.Location, out var snapped)
			? snapped
			: _model.GetWorldPointUnderCursor(e.Location);
		if (picked is not { } point)
		{
			return;
		}

		using (_logger.StartActivity("3D Scene - Measure"))
		{
			// Picks 1, 3, 5 and so on start a measurement, and picks 2, 4 and so on complete it.
			// Example: picks at (0,0,0) then (3,4,0) show the formatter's text for 5.
			if (_start is not { } start || _complete)
			{
				_start = point;
				_complete = false;
				_model.OverlayRenderer.Measurement.SetStart(point);
			}
			else
			{
				_complete = true;
				_model.OverlayRenderer.Measurement.SetMeasurement(start, point, _formatter(PrideZa.Geometry.Point3D.Distance(start, point)));
			}

			_screenUpdateManager.RequestRender();
		}
	}

	public override void OnKeyDown(KeyDownEventArgs e)
	{
		if (e.Key == Key.Escape && _interactions.IsMeasuring)
		{
			Clear();
		}
	}

	private void Clear()
	{
		_start = null;
		_complete = false;
		_model.OverlayRenderer.Measurement.Clear();
		_screenUpdateManager.RequestRender();
	}
}
