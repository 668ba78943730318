using System.Drawing;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels;

public interface ILabel2DFactory
{
    /// <summary>
    /// Position is in whole screen pixels. When omitted, the font is Times New Roman at size 10,
    /// centred.
    /// </summary>
    public Label2D CreateLabel(int x, int y, bool verticalTop, bool horizontalLeft, string text, Color color, Color backgroundFillColor, string fontFamily = "Times New Roman", double fontSize = 10, ContentAlignment contentAlignment = ContentAlignment.MiddleCenter);
}

/// Simple contract for label management.
public interface ILabel3DManager
{
	int LabelCount { get; }
	double PixelScale { get; set; }

	/// <summary>
	/// Unlike the pixel position of 2D labels, the position here is a point in model space.
	/// </summary>
	Label3D AddLabel(devDept.Geometry.Point3D position, string text, bool visible, Color color, Color backgroundFillColor, string fontFamily = "Times New Roman", double fontSize = 10f, ContentAlignment contentAlignment = ContentAlignment.MiddleCenter, FontStyle fontStyle = FontStyle.Regular);
	void RemoveLabel(Label3D label);
	void HideOccludedLabels();
	void HideOffScreenLabels();
	public System.Collections.Generic.IReadOnlyList<devDept.Geometry.Point3D> GetLabelBoxCorners();
}

/// <summary>
/// Passed by ref so the callee can replace the whole array, not only its cells.
/// </summary>
public delegate void UpdateFastLabelArray(ref Label3D[,] labelArray);
