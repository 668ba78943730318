namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// A slotted hole in one plate: its direction [rad] and length as a multiple of the hole size.
/// </summary>
public sealed record SlottedHole
{
    public double Angle { get; init; }

    public double SizeFactor { get; init; }
}
