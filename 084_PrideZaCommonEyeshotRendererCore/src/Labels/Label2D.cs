using System.Drawing;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels;

/// <summary>
/// A text drawn at a screen position: <see cref="X"/> from the left edge, or from the right one unless
/// <see cref="HorizontalLeft"/>; <see cref="Y"/> from the bottom edge, or from the top one with
/// <see cref="VerticalTop"/>.
/// </summary>
public class Label2D
{
	public Label2D(int x, int y, bool verticalTop, bool horizontalLeft, string text, Font font, Color color, Color backgroundFillColor, ContentAlignment contentAlignment)
	{
		X = x;
		Y = y;
		VerticalTop = verticalTop;
		HorizontalLeft = horizontalLeft;
		Text = text;
		Font = font;
		Color = color;
		BackgroundFillColor = backgroundFillColor;
		ContentAlignment = contentAlignment;
	}

	public int X { get; set; }

	public int Y { get; set; }

	public bool VerticalTop { get; }

	public bool HorizontalLeft { get; }

	public string Text { get; set; }

	public Font Font { get; }

	public Color Color { get; set; }

	public Color BackgroundFillColor { get; set; }

	public ContentAlignment ContentAlignment { get; }
}
