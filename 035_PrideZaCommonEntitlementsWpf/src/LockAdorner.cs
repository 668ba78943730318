using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace PrideZa.Common.Entitlements.Wpf;

/// <summary>
/// Veils an entitlement-locked control, draws a lock glyph over it, shows the control's call-to-action as its tool-tip
/// and takes the clicks meant for the control.
/// </summary>
internal sealed class LockAdorner : Adorner
{
	/// <summary>
	/// Matches the 20x20 glyph drawing. A 12 unit glyph is drawn at scale 12 / 20 = 0.6.
	/// </summary>
	private const double GlyphDesignSize = 20;

	/// <summary>The smallest height of a large ribbon button, which gets the bigger glyph.</summary>
	private const double LargeRibbonButtonMinHeight = 32;

	/// <summary>A translucent white veil over the locked control.</summary>
	private static readonly Brush VeilBrush = Freeze(new SolidColorBrush(Color.FromArgb(85, 255, 255, 255)));

	/// <summary>
	/// Frozen so that one static drawing can be shared by every adorner.
	/// </summary>
	private static readonly Drawing Glyph = Freeze(new LockGlyph().Drawing);

	public LockAdorner(FrameworkElement adornedElement, string id, ToolTip toolTip)
		: base(adornedElement)
	{
		ToolTip = toolTip;

		// The open call-to-action is tracked so that usage while it is open can be logged.
		toolTip.Opened += (_, _) => Entitlement.OnCallToActionOpened(this);
		// Closing clears the tracked lock only if it is still this one.
		toolTip.Closed += (_, _) => Entitlement.OnCallToActionClosed(this);

		System.Windows.Automation.AutomationProperties.SetAutomationId(this, Entitlement.LockAutomationId(id));

		// Follows whether the adorned control is visible.
		SetBinding(VisibilityProperty, new Binding(nameof(IsVisible)) { Source = adornedElement, Converter = new BooleanToVisibilityConverter() });
	}

	protected override void OnRender(DrawingContext drawingContext)
	{
		Size size = AdornedElement.RenderSize;

		drawingContext.DrawRectangle(VeilBrush, null, new Rect(size));

		(double glyphSize, Rect placement) = Place(Entitlement.GetLockStyle(AdornedElement), size);

		// The glyph is designed on a 20 unit grid and scaled to its size.
		drawingContext.PushTransform(new TranslateTransform(placement.X, placement.Y));
		// Pushed after the translation, so only the glyph is scaled, not its offset. For example,
		// 16 / 20 gives a scale of 0.8.
		drawingContext.PushTransform(new ScaleTransform(glyphSize / GlyphDesignSize, glyphSize / GlyphDesignSize));
		drawingContext.DrawDrawing(Glyph);
		// Pops the scale, then the translation, in reverse order of pushing.
		drawingContext.Pop();
		drawingContext.Pop();
	}

	protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
	{
		base.OnMouseLeftButtonDown(e);
		// Both halves of the click are marked handled so they bubble no further.
		e.Handled = true;
	}

	protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
	{
		base.OnMouseLeftButtonUp(e);
		e.Handled = true;

		// Logged on button up only, so one click is logged once.
		Entitlement.OnLockClicked((FrameworkElement)AdornedElement);
	}

	/// <summary>
	/// Decides the size of the glyph and where it sits in the adorned element's rectangle.
	/// </summary>
	internal static (double Size, Rect Placement) Place(LockStyle style, Size size)
	{
		(double iconSize, bool iconAtTop, double right, double edge) = style switch
		{
			// Tiles get the full glyph, inset from the bottom right corner.
			LockStyle.Tile => (20d, false, 2d, 5d),

			// Property grid rows get a small glyph in the top right corner.
			LockStyle.PropertyGrid => (12d, true, 0d, 0d),

			// Large ribbon buttons get a bigger glyph than small ones.
			_ => (size.Height >= LargeRibbonButtonMinHeight ? 16d : 12d, false, 0d, 0d),
		};

		// The glyph is kept at or after the element's left and top edges. For example, a tile 100
		// wide and 40 high gets x = 100 - 20 - 2 = 78 and y = 40 - 20 - 5 = 15. An element 10 wide
		// gets x = 0.
		double left = Math.Max(0, size.Width - iconSize - right);
		double top = iconAtTop ? edge : Math.Max(0, size.Height - iconSize - edge);
		return (iconSize, new Rect(left, top, iconSize, iconSize));
	}

	private static T Freeze<T>(T freezable) where T : Freezable
	{
		freezable.Freeze();
		return freezable;
	}
}
