namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The notch cut into a gusset plate.
/// </summary>
public enum GussetNotchType
{
    NotSelected,
    BottomLeft,
    BottomRight,
    NotchLNesimetric,
    NotchLSimetric,
    NotchNone,
    NotchRectangulare,
    NotchUniversal,
    TopLeft,
    TopRight,
}
