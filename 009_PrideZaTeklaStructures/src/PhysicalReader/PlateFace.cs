using CI;
using CI.Geometry3D;
using Tekla.Structures.Geometry3d;
using TTS = Tekla.Structures.Model;
using TeklaSolid = Tekla.Structures.Solid;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // The face of a plate's solid whose normal is the given direction.
    internal static class PlateFace
    {
        /// <summary>
        /// The first face that matches wins. The enumeration order decides which face that is when
        /// several match.
        /// </summary>
        internal static TeklaSolid.Face Along(
            TTS.Solid solid,
            CI.Geometry3D.Vector3D normal,
            double tolerance)
        {
            TeklaSolid.FaceEnumerator faces = solid.GetFaceEnumerator();
            while (faces.MoveNext())
            {
                TeklaSolid.Face face = faces.Current;
                if (IsAlong(face, normal, tolerance))
                {
                    return face;
                }
            }

            return faces.Current;
        }

        internal static bool IsAlong(
            TeklaSolid.Face face,
            CI.Geometry3D.Vector3D normal,
            double tolerance)
        {
            // The face normal is scaled to unit length before the comparison, because the
            // comparison assumes unit vectors.
            return IsAlong(
                new CI.Geometry3D.Vector3D(face.Normal.X, face.Normal.Y, face.Normal.Z).Normalize,
                normal,
                tolerance);
        }

        // Both normals are unit vectors, so comparing them component by component within the
        // tolerance tells whether they point the same way.
        internal static bool IsAlong(
            CI.Geometry3D.Vector3D faceNormal,
            CI.Geometry3D.Vector3D normal,
            double tolerance)
        {
            // Each component may differ by up to the tolerance. With 0.01, a normal of (0, 0,
            // 0.995) still matches (0, 0, 1).
            return faceNormal.DirectionX.IsEqual(normal.DirectionX, tolerance)
                && faceNormal.DirectionY.IsEqual(normal.DirectionY, tolerance)
                && faceNormal.DirectionZ.IsEqual(normal.DirectionZ, tolerance);
        }
    }
}
