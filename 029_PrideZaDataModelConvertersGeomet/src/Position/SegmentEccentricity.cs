using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Converters.Geometric.Position
{
    /// <summary>
    ///     The global eccentricity at a segment's two ends.
    /// </summary>
    public readonly record struct SegmentEccentricity(Vector3D Begin, Vector3D End);
}
