using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Source.CrossSections.Services;

/// <summary>
/// The part a plate of a decomposed cross-section plays in it.
/// </summary>
public enum CrossSectionPlateType
{
    /// <summary>The bottom flange (leg).</summary>
    Bottom,

    /// <summary>The top flange.</summary>
    Top,

    /// <summary>A web, or the one plate of a flat section.</summary>
    Web,
}

/// <summary>
/// The mid-line of a plate in the section plane: x along the section's y axis, y along its z axis.
/// </summary>
public sealed record PlateCenterLine(Point2D StartPoint, Point2D EndPoint);

/// <summary>
/// One plate of a cross-section decomposed into plates: its index in the decomposition, its part, its thickness and
/// its mid-line, in section coordinates about the section's centroid.
/// </summary>
public sealed record CrossSectionPlate(int PlateIndex, CrossSectionPlateType PlateType, double Thickness, PlateCenterLine CenterLine);
