using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.BimApi;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TTS = Tekla.Structures.Model;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // The axis, orientation and eccentricity of a member.
    internal static class MemberGeometry
    {
        // The centre line as its first and last point.
        internal static (Point Start, Point End) CentreLine(TTS.Part part)
        {
            System.Collections.ArrayList line = part.GetCenterLine(false);
            // Only the first and last points are kept, so any points in between are dropped.
            return ((Point)line[0], (Point)line[line.Count - 1]);
        }

        // The local Y axis is rebuilt square to X, taking the direction nearer to the part's
        // own Y axis.
        internal static SyneLin.OpenModel.Geometry3D.CoordSystemByVector Lcs(TTS.Part member)
        {
            CoordinateSystem coordSystem = member.GetCoordinateSystem();
            Tekla.Structures.Geometry3d.Vector u = coordSystem.AxisX;
            u.Normalize();
            Tekla.Structures.Geometry3d.Vector v = coordSystem.AxisY;
            v.Normalize();

            // z × u is v with its component along u removed, and u × z is the same vector
            // reversed. Unit rescales all three axes, because z is not unit length when u and v
            // are not square.
            var z = Tekla.Structures.Geometry3d.Vector.Cross(u, v);
            var valid = Tekla.Structures.Geometry3d.Vector.Cross(z, u);
            var swapped = Tekla.Structures.Geometry3d.Vector.Cross(u, z);
            v = valid.GetAngleBetween(v) < swapped.GetAngleBetween(v) ? valid : swapped;

            return new SyneLin.OpenModel.Geometry3D.CoordSystemByVector
            {
                VecX = Unit(u),
                VecY = Unit(v),
                VecZ = Unit(z),
            };
        }

        // Whether the part's catalogue profile is an angle section.
        internal static bool IsAngle(TTS.Part part)
        {
            ProfileItem profile = CrossSectionReading.FindProfile(part.Profile.ProfileString);
            // A profile that is not found in the catalogue counts as not an angle.
            return profile?.ProfileItemType == ProfileItem.ProfileItemTypeEnum.PROFILE_L;
        }

        // Sections by name and two parametric types turn a quarter turn one way; every other
        // type turns the other way.
        internal static double Rotation(bool byName, CrossSectionType? parametricType) =>
            byName ||
            parametricType == CrossSectionType.I ||
            parametricType == CrossSectionType.RECT_STEEL
                ? System.Math.PI / 2
                : -System.Math.PI / 2;

        // Only the reinforced-concrete rectangle gets an eccentricity; every other section
        // reads zero.
        internal static IdeaVector3D Eccentricity(
            TTS.Part part,
            CrossSectionType? parametricType,
            double? height)
        {
            // Only beams carry a start point offset, so every other part reads zero.
            if (!(part is TTS.Beam beam))
            {
                return new IdeaVector3D(0, 0, 0);
            }

            return Eccentricity(
                beam.StartPointOffset.Dy,
                beam.StartPointOffset.Dz,
                parametricType,
                height);
        }

        internal static IdeaVector3D Eccentricity(
            double offsetDy,
            double offsetDz,
            CrossSectionType? parametricType,
            double? height)
        {
            double eccY = 0, eccZ = 0;
            // The offsets are in millimetres and the height is in metres. For example, Dy 50, Dz
            // 100 and height 0.4 give eccY -0.025 and eccZ -0.1 - 0.2 = -0.3.
            if (parametricType == CrossSectionType.RECT_CONCRETE)
            {
                eccZ = -TeklaUnits.MillimetresToMetres(offsetDz);
                eccY = -TeklaUnits.MillimetresToMetres(offsetDy) / 2;
                // When Dz is zero, there is no half-height shift.
                if ((offsetDz > 0 || offsetDz < 0) && height.HasValue)
                {
                    eccZ -= height.Value / 2;
                }
            }

            return new IdeaVector3D(0, eccY, eccZ);
        }

        private static SyneLin.OpenModel.Geometry3D.Vector3D Unit(Tekla.Structures.Geometry3d.Vector vector)
        {
            // A zero-length vector gives NaN components.
            double length = System.Math.Sqrt(
                vector.X * vector.X + vector.Y * vector.Y + vector.Z * vector.Z);
            return new SyneLin.OpenModel.Geometry3D.Vector3D
            {
                X = vector.X / length,
                Y = vector.Y / length,
                Z = vector.Z / length,
            };
        }
    }
}
