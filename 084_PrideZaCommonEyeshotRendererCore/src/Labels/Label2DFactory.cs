using System.Drawing;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels;

/// <summary>
/// Creates screen-space labels whose fonts come from the shared <see cref="FontManager"/>, so 2D and 3D labels use
/// one font cache.
/// </summary>
public sealed class Label2DFactory : ILabel2DFactory
{
	private readonly FontManager fontManager;

	public Label2DFactory(FontManager fontManager)
	{
		this.fontManager = fontManager;
	}

	public Label2D CreateLabel(int x, int y, bool verticalTop, bool horizontalLeft, string text, Color color, Color backgroundFillColor, string fontFamily = "Times New Roman", double fontSize = 10, ContentAlignment contentAlignment = ContentAlignment.MiddleCenter)
		=> new(x, y, verticalTop, horizontalLeft, text, fontManager.GetFont(fontFamily, (float)fontSize, FontStyle.Regular, GraphicsUnit.Pixel), color, backgroundFillColor, contentAlignment);
}
