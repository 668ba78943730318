using System.Drawing;

namespace PrideZa.Common.Presentation3D.Styles;

/// <summary>Theme independent colors of the local coordinate system axes (X-Red, Y-Green, Z-Blue) used for named curves and surfaces - kept renderer independent so the visual layer converts them to its native color type.</summary>
public static class LcsAxisColors
{
    /// <summary>
    /// Color is a struct, so readers get copies and cannot alter these shared values.
    /// </summary>
    public static readonly Color AxisX = Color.Red;
    public static readonly Color AxisY = Color.Green;
    public static readonly Color AxisZ = Color.Blue;
}
