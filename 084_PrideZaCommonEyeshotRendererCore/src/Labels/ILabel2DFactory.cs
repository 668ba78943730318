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
	/// <summary>
	/// Returns two diagonal corners of the box of each visible label, as world points
	/// on the view-aligned plane passing through the label position.
	/// </summary>
	public System.Collections.Generic.IReadOnlyList<devDept.Geometry.Point3D> GetLabelBoxCorners();

	/// <summary>
	/// Fills the array with the labels to draw, replacing it when its shape must change. A
	/// manager with no labels leaves a 0 by 0 array.
	/// </summary>
	void UpdateScreenPositions(ref Label3D[,] array);
}

/// <summary>
/// Passed by ref so the callee can replace the whole array, not only its cells.
/// </summary>
public delegate void UpdateFastLabelArray(ref Label3D[,] labelArray);
