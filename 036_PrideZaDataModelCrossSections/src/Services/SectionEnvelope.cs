namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// The bounding box of a shape in its own plane, and where the centroid lies in it: <see cref="CentroidY"/> is
/// measured from the left edge along the section's y axis, <see cref="CentroidZ"/> from the bottom edge along
/// its z axis. The shape's own mirror flags are already applied.
/// </summary>
public readonly record struct SectionEnvelope(double Width, double Height, double CentroidY, double CentroidZ)
{
    /// <summary>Distance from the centroid to the left edge, as a negative y.</summary>
    public double Left => -CentroidY;

    /// <summary>Distance from the centroid to the right edge.</summary>
    public double Right => Width - CentroidY;

    /// <summary>Distance from the centroid to the bottom edge, as a negative z.</summary>
    public double Bottom => -CentroidZ;

    /// <summary>Distance from the centroid to the top edge.</summary>
    public double Top => Height - CentroidZ;

    /// <summary>The same box seen from the other side of the section's y axis: top and bottom change places.</summary>
    public SectionEnvelope MirroredY() => this with { CentroidZ = Height - CentroidZ };

    /// <summary>The same box seen from the other side of the section's z axis: left and right change places.</summary>
    public SectionEnvelope MirroredZ() => this with { CentroidY = Width - CentroidY };
}
