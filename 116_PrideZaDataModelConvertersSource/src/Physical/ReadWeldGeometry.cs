using System.Collections.Generic;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Source.Physical
{
    /// <summary>
    /// Start and End give the midpoint used to find a carrying plate.
    /// </summary>
    internal sealed record ReadWeldGeometry(
        IReadOnlyList<WeldLine> Lines,
        Point3D Start,
        Point3D End);
}
