using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    internal static class BoltGroupReading
    {
        /// The host parts a bolt group fastens, each tagged with the accessor it was taken from.
        internal static IEnumerable<(Part Part, string Source)> PartsBoltedBy(BoltGroup boltGroup)
        {
            // The two primary parts are always yielded as returned, without a null or type check.
            yield return (boltGroup.PartToBoltTo, "PartToBoltTo");
            yield return (boltGroup.PartToBeBolted, "PartToBeBolted");

            // A null list ends the sequence after the two primary parts.
            if (boltGroup.OtherPartsToBolt == null)
            {
                yield break;
            }

            foreach (object other in boltGroup.OtherPartsToBolt)
            {
                // Entries that are not a Part are skipped.
                if (other is Part part)
                {
                    yield return (part, "OtherPartsToBolt");
                }
            }
        }

        /// The bolt coordinate system origin and axes, and the cross product of its X and Y axes.
        internal static (Point Origin, Vector AxisX, Vector AxisY, Vector Transversal) BoltFrame(BoltGroup boltGroup)
        {
            CoordinateSystem coordinateSystem = boltGroup.GetCoordinateSystem();
            // Transversal is normal to the bolt plane, and its length is unit only when both axes
            // are unit length and perpendicular.
            return (coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY,
                Vector.Cross(coordinateSystem.AxisX, coordinateSystem.AxisY));
        }
    }
}
