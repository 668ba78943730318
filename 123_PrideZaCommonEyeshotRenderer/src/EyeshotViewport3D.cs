/*
 * Sizes the scene controller's design to the element in device pixels on load, unload and resize,
 * and marks it ready only while loaded with a non-zero size. OnRender checks that flag, has the
 * design draw a frame, passes the frame through a PNG stream into a WPF image and paints it across
 * the element. Keyboard and mouse input goes to the design's internal handlers, with mouse
 * positions converted to device pixels first.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;

namespace PrideZa.Common.EyeshotRenderer;

/// <summary>
/// The WPF element that shows a scene controller's design control (<see cref="IdeaDesign"/>): it sizes the design's
/// viewport to its own size in device pixels, marks the design ready once loaded, draws the design's frame and
/// forwards keyboard and mouse input to the design's events.
/// </summary>
public class EyeshotViewport3D : FrameworkElement
{
	/// <summary>
	/// AffectsRender makes a new controller trigger OnRender, but only Loaded, Unloaded and
	/// SizeChanged call UpdateDesign, so a controller assigned later gets its viewport size and
	/// ready flag at the next of those events.
	/// </summary>
	public static readonly DependencyProperty SceneControllerProperty = DependencyProperty.Register(
		nameof(SceneController),
		typeof(ISceneController),
		typeof(EyeshotViewport3D),
		new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

	public EyeshotViewport3D()
	{
		// Focus is needed for OnKeyDown and OnKeyUp to reach the design; OnMouseDown takes focus
		// on every click.
		Focusable = true;
		Loaded += (_, _) => UpdateDesign(ready: true);
		Unloaded += (_, _) => UpdateDesign(ready: false);
		// A resize keeps the current loaded state, so a resize before Loaded still leaves the
		// design not ready.
		SizeChanged += (_, _) => UpdateDesign(ready: IsLoaded);
	}

	public ISceneController? SceneController
	{
		get => (ISceneController?)GetValue(SceneControllerProperty);
		set => SetValue(SceneControllerProperty, value);
	}

	private IdeaDesign? Design => SceneController?.GetSceneControl() as IdeaDesign;

	private void UpdateDesign(bool ready)
	{
		if (Design is not { } design)
		{
			return;
		}

		// For example, 400 by 300 units at 150% scaling give a 600 by 450 pixel viewport.
		DpiScale dpi = VisualTreeHelper.GetDpi(this);
		design.ActiveViewport.Size = new System.Drawing.Size(
			(int)Math.Round(ActualWidth * dpi.DpiScaleX),
			(int)Math.Round(ActualHeight * dpi.DpiScaleY));
		// With a zero width or height the design stays not ready, so OnRender draws nothing
		// instead of rendering an empty viewport.
		design.ControlReady = ready && ActualWidth > 0 && ActualHeight > 0;
		InvalidateVisual();
	}

	protected override void OnRender(DrawingContext drawingContext)
	{
		base.OnRender(drawingContext);
		if (Design is not { } design || !design.ControlReady)
		{
			return;
		}

		// Invalidate must come first: it draws the scene and refills the overlay texts that
		// RenderToBitmap paints over the frame.
		design.Invalidate();
		using System.Drawing.Bitmap frame = design.RenderToBitmap(design.GetViewPortDimensions(), 1, false, true);
		using MemoryStream stream = new();
		frame.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
		stream.Position = 0;
		BitmapImage image = new();
		image.BeginInit();
		// OnLoad decodes the whole image at once, so the stream can be disposed when the method
		// returns.
		image.CacheOption = BitmapCacheOption.OnLoad;
		image.StreamSource = stream;
		image.EndInit();
		// The bitmap is in device pixels but the rectangle is in element units, so the frame maps
		// one to one onto physical pixels.
		drawingContext.DrawImage(image, new Rect(0, 0, ActualWidth, ActualHeight));
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
		Design?.OnKeyDown(new KeyDownEventArgs(e.Key, Keyboard.Modifiers.HasFlag(ModifierKeys.Control), Keyboard.Modifiers.HasFlag(ModifierKeys.Shift)));
	}

	protected override void OnKeyUp(KeyEventArgs e)
	{
		base.OnKeyUp(e);
		Design?.OnKeyUp(new KeyUpEventArgs(e.Key, Keyboard.Modifiers.HasFlag(ModifierKeys.Control), Keyboard.Modifiers.HasFlag(ModifierKeys.Shift)));
	}

	protected override void OnMouseDown(MouseButtonEventArgs e)
	{
		base.OnMouseDown(e);
		Focus();
		// The second press of a double-click goes to the design only as a double-click, not as
		// another MouseDown.
		if (e.ClickCount == 2)
		{
			Design?.OnMouseDoubleClick(ToDesign(e, e.ChangedButton));
			return;
		}

		Design?.OnMouseDown(ToDesign(e, e.ChangedButton));
	}

	protected override void OnMouseUp(MouseButtonEventArgs e)
	{
		base.OnMouseUp(e);
		Design?.OnMouseUp(ToDesign(e, e.ChangedButton));
	}

	protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
	{
		base.OnMouseMove(e);
		// A move reports no changed button, so the button is null.
		Design?.OnMouseMove(ToDesign(e, null));
	}

	/// <summary>The event in the design's pixels (device pixels, origin top-left).</summary>
	private Core.Interactivity.MouseEventArgs ToDesign(System.Windows.Input.MouseEventArgs e, MouseButton? button)
	{
		// For example, (100.4, 50.6) at a scale of 1.25 becomes pixel (126, 63).
		Point position = e.GetPosition(this);
		DpiScale dpi = VisualTreeHelper.GetDpi(this);
		return new Core.Interactivity.MouseEventArgs(
			new System.Drawing.Point((int)Math.Round(position.X * dpi.DpiScaleX), (int)Math.Round(position.Y * dpi.DpiScaleY)),
			button,
			Keyboard.Modifiers.HasFlag(ModifierKeys.Control),
			Keyboard.Modifiers.HasFlag(ModifierKeys.Shift));
	}
}
