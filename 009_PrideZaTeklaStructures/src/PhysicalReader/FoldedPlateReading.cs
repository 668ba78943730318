/*
 * Reads a Tekla bent plate into flat sheets and the bends between them, with a sheet thickness in
 * metres. Read walks the plate's geometry nodes once. It turns each polygon into a Flat through
 * FlatShape, turns each cylindrical surface into a Bend, and records in order whether each node
 * was flat. BendPlates then turns that order into the pair of sheet indexes each bend joins, which
 * Read writes into the bends after the walk. Warnings go to the caller's callback and do not stop
 * the read.
 */
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaGeo = Tekla.Structures.Geometry3d;
using TTS = Tekla.Structures.Model;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // A folded plate read as its flat sheets and the bends that join them.
    internal sealed class FoldedPlateReading
    {
        private const string WidthKey = "WIDTH";

        private FoldedPlateReading(
            System.Guid guid,
            int teklaId,
            double thickness,
            string material,
            System.Collections.Generic.IReadOnlyList<Flat> flats,
            System.Collections.Generic.IReadOnlyList<Bend> bends)
        {
            Guid = guid;
            TeklaId = teklaId;
            Thickness = thickness;
            Material = material;
            Flats = flats;
            Bends = bends;
        }

        public System.Guid Guid { get; }

        public int TeklaId { get; }

        public double Thickness { get; }

        public string Material { get; }

        public System.Collections.Generic.IReadOnlyList<Flat> Flats { get; }

        public System.Collections.Generic.IReadOnlyList<Bend> Bends { get; }

        public static FoldedPlateReading Read(BentPlate bentPlate, System.Action<string> warn)
        {
            System.Collections.Hashtable sizes = new System.Collections.Hashtable();
            bentPlate.GetDoubleReportProperties(new System.Collections.ArrayList { WidthKey }, ref sizes);
            // The thickness comes from the plate's WIDTH report property in millimetres; the
            // unboxing cast needs that key to have been filled in by the report call.
            double thickness = TeklaUnits.MillimetresToMetres((double)sizes[WidthKey]);
            System.Guid guid = bentPlate.Identifier.GUID;

            var flats = new System.Collections.Generic.List<Flat>();
            var bends = new System.Collections.Generic.List<Bend>();
            // One flag per polygon or cylinder node, in geometry order. Nodes of any other kind,
            // and null entries, add nothing, so the flags stay in step with the flats and bends
            // lists.
            var sectionIsFlat = new System.Collections.Generic.List<bool>();

            var enumerator = bentPlate.Geometry.GetGeometryEnumerator();
            while (enumerator.MoveNext())
            {
                switch (enumerator.Current?.GeometryNode)
                {
                    case PolygonNode polygon:
                        var corners = new System.Collections.Generic.List<TeklaGeo.Point>();
                        var coordinates = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>();
                        // The Tekla points are kept to pick the sheet origin, while the same
                        // corners as IPoint3D feed the contour analysis in millimetres.
                        foreach (ContourPoint corner in polygon.Contour.ContourPoints)
                        {
                            corners.Add(corner);
                            coordinates.Add(new CI.Geometry3D.Point3D(corner.X, corner.Y, corner.Z));
                        }

                        (int at, SyneLin.OpenModel.Geometry3D.CoordSystemByVector lcs, Region2D shape) =
                            FlatShape(coordinates, guid, warn);
                        // The origin is the corner where FlatShape found the first closed outline
                        // starting, kept as the unconverted Tekla point.
                        flats.Add(
                            new Flat
                            {
                                Origin = corners[at],
                                Lcs = lcs,
                                Geometry = shape,
                            });
                        sectionIsFlat.Add(true);
                        break;
                    case CylindricalSurfaceNode bend:
                        Tekla.Structures.Model.CylindricalSurface surface = bend.Surface;
                        bends.Add(
                            new Bend
                            {
                                SourceName = bend.ToString(),
                                Radius = TeklaUnits.MillimetresToMetres(surface.Radius),
                                Boundary1 = (surface.SideBoundary1.Point1, surface.SideBoundary1.Point2),
                                Boundary2 = (surface.SideBoundary2.Point1, surface.SideBoundary2.Point2),
                                EndFaceNormal = surface.EndFaceNormal1,
                            });
                        sectionIsFlat.Add(false);
                        break;
                }
            }

            System.Collections.Generic.IReadOnlyList<(int? Start, int? End)> sheets =
                BendPlates(sectionIsFlat);

            // BendPlates yields one entry per false flag, in the order the bends were added, so
            // index i pairs each bend with its sheets.
            for (int i = 0; i < bends.Count; i++)
            {
                bends[i].Plate1 = sheets[i].Start;
                bends[i].Plate2 = sheets[i].End;
            }

            return new FoldedPlateReading(
                guid,
                bentPlate.Identifier.ID,
                thickness,
                bentPlate.Material.MaterialString,
                flats,
                bends);
        }

        /// <summary>
        /// Flats are numbered 0, 1, 2 in the order they are met. Each bend takes the flat before it
        /// as Start (null if none) and the next flat after it as End (null if none). For example,
        /// flat, bend, flat, bend, flat gives (0, 1) and (1, 2). A bend before the only flat gives
        /// (null, 0).
        /// </summary>
        internal static System.Collections.Generic.IReadOnlyList<(int? Start, int? End)>
            BendPlates(System.Collections.Generic.IEnumerable<bool> sectionIsFlat)
        {
            var result = new System.Collections.Generic.List<(int? Start, int? End)>();
            int nextPlate = 0;
            bool lastBent = false;

            foreach (bool isFlat in sectionIsFlat)
            {
                if (isFlat)
                {
                    // Only the latest bend is completed here, so in flat, bend, bend, flat the
                    // first bend keeps (0, null) and the second becomes (0, 1).
                    if (lastBent)
                    {
                        (int? start, _) = result[result.Count - 1];
                        result[result.Count - 1] = (start, nextPlate);
                        lastBent = false;
                    }

                    nextPlate++;
                }
                else
                {
                    // nextPlate counts the flats seen so far, so nextPlate - 1 is the flat just
                    // before this bend.
                    result.Add((nextPlate > 0 ? nextPlate - 1 : (int?)null, null));
                    lastBent = true;
                }
            }

            return result;
        }

        // A sheet's contour may describe the outline more than once: the outline is the first
        // closed run, and the duplicate is worth one warning.
        internal static (
            int ReadFrom,
            SyneLin.OpenModel.Geometry3D.CoordSystemByVector Lcs,
            Region2D Geometry) FlatShape(
                System.Collections.Generic.IReadOnlyList<CI.Geometry3D.IPoint3D> contourMm,
                System.Guid bentPlate,
                System.Action<string> warn)
        {
            // openedAt is where the first closed run begins, and closedAt is used as the number of
            // points GetRange takes from there.
            PlateContour.FindFirstClosedContour(contourMm, out int openedAt, out int closedAt);
            var outline = new System.Collections.Generic.List<CI.Geometry3D.IPoint3D>(contourMm)
                .GetRange(openedAt, closedAt);

            // An outline shorter than the contour means the remaining points repeat it; the
            // warning reports both counts.
            if (closedAt < contourMm.Count)
            {
                warn(
                    "bent plate '" + bentPlate + "': a contour describes the outline more than once, "
                    + contourMm.Count + " points reduced to " + closedAt);
            }
            (CI.Geometry3D.Vector3D vx, CI.Geometry3D.Vector3D vy, CI.Geometry3D.Vector3D vz) =
                PlateContour.PlaneAxes(outline);
            // The placement matrix sits at the first outline point converted to metres, with the
            // plane axes as its directions; OutlineInPlane uses it to express the outline in 2D.
            var at = new CI.Geometry3D.Matrix44(
                new CI.Geometry3D.Point3D(
                    TeklaUnits.MillimetresToMetres(outline[0].X),
                    TeklaUnits.MillimetresToMetres(outline[0].Y),
                    TeklaUnits.MillimetresToMetres(outline[0].Z)),
                vx,
                vy,
                vz);
            // The same three axes are copied component by component into the open-model vector
            // type for the Flat's local system.
            var lcs = new SyneLin.OpenModel.Geometry3D.CoordSystemByVector
            {
                VecX = new SyneLin.OpenModel.Geometry3D.Vector3D
                {
                    X = vx.DirectionX,
                    Y = vx.DirectionY,
                    Z = vx.DirectionZ,
                },
                VecY = new SyneLin.OpenModel.Geometry3D.Vector3D
                {
                    X = vy.DirectionX,
                    Y = vy.DirectionY,
                    Z = vy.DirectionZ,
                },
                VecZ = new SyneLin.OpenModel.Geometry3D.Vector3D
                {
                    X = vz.DirectionX,
                    Y = vz.DirectionY,
                    Z = vz.DirectionZ,
                },
            };

            // openedAt is returned so Read can take the matching Tekla corner as the sheet origin.
            return (openedAt, lcs, PlateContour.OutlineInPlane(at, outline));
        }

        internal sealed class Flat
        {
            public TeklaGeo.Point Origin { get; set; }

            public SyneLin.OpenModel.Geometry3D.CoordSystemByVector Lcs { get; set; }

            public SyneLin.OpenModel.Geometry2D.Region2D Geometry { get; set; }
        }

        // SourceName is the bend node as it prints itself; Radius is in metres.
        internal sealed class Bend
        {
            public string SourceName { get; set; }

            /// <summary>
            /// Index into Flats of the sheet before the bend, null when no flat precedes it; Plate2
            /// is the sheet after it, null when none follows.
            /// </summary>
            public int? Plate1 { get; set; }

            public int? Plate2 { get; set; }

            public double Radius { get; set; }

            public (TeklaGeo.Point, TeklaGeo.Point) Boundary1 { get; set; }

            public (TeklaGeo.Point, TeklaGeo.Point) Boundary2 { get; set; }

            public TeklaGeo.Vector EndFaceNormal { get; set; }
        }
    }
}
