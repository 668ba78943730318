using SyneLin.OpenModel.Connection;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TTS = Tekla.Structures.Model;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // A cut read from the Tekla object that owns it: plane cutters (cut planes and fittings)
    // carry the cut plane, boolean cut parts carry the cutting part.
    internal sealed class CutReading
    {
        private CutReading(
            System.Guid guid,
            ModelObject father,
            System.Guid cuttingGuid,
            TTS.Part cuttingPart,
            Point planeOrigin,
            Vector planeNormal,
            CutMethod method)
        {
            // For a plane cut, Guid and CuttingGuid are the same, because the cut object is its
            // own cutter.
            Guid = guid;
            Father = father;
            CuttingGuid = cuttingGuid;
            CuttingPart = cuttingPart;
            PlaneOrigin = planeOrigin;
            PlaneNormal = planeNormal;
            Method = method;
        }

        public System.Guid Guid { get; }

        public ModelObject Father { get; }

        public System.Guid CuttingGuid { get; }

        public TTS.Part CuttingPart { get; }

        // Null for the element method, where the cutter is a part.
        public Point PlaneOrigin { get; }

        public Vector PlaneNormal { get; }

        public CutMethod Method { get; }

        // Null for anything that is not a cut plane, a fitting or a boolean cut part.
        public static CutReading Read(object item)
        {
            switch (item)
            {
                case TTS.CutPlane cutPlane:
                    return ByPlane(cutPlane, cutPlane.Plane);
                case Fitting fitting:
                    return ByPlane(fitting, fitting.Plane);
                // Only boolean cuts are read. Any other boolean type falls through to the default
                // case and reads as null.
                case BooleanPart booleanPart
                    when booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT:
                    TTS.Part cuttingPart = booleanPart.OperativePart;
                    // Guid names the boolean part, and CuttingGuid names its operative part, the
                    // solid that is removed.
                    return new CutReading(
                        booleanPart.Identifier.GUID,
                        booleanPart.Father,
                        cuttingPart.Identifier.GUID,
                        cuttingPart,
                        planeOrigin: null,
                        planeNormal: null,
                        CutMethod.Element);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Cut planes and fittings have no separate cutting part, so the cut's own GUID fills both
        /// identity fields.
        /// </summary>
        private static CutReading ByPlane(Boolean cut, TTS.Plane plane)
        {
            // The normal is X × Y of the plane, scaled to unit length.
            Vector normal =
                new GeometricPlane(plane.Origin, plane.AxisX, plane.AxisY).Normal.GetNormal();
            return new CutReading(
                cut.Identifier.GUID,
                cut.Father,
                cut.Identifier.GUID,
                cuttingPart: null,
                plane.Origin,
                normal,
                CutMethod.Plane);
        }
    }
}
