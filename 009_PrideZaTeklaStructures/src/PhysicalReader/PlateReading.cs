/*
 * Builds a plate description from a Tekla part, or returns null when the part is not a plate. Read
 * unwraps a boolean part and accepts a ContourPlate directly, or a Beam or PolyBeam whose profile
 * passes HasPlateProfile. FromSolid then takes the thickness from the WIDTH report property and
 * builds unit X, Y and normal axes from the part's coordinate system. It reads the outline from a
 * solid face along that normal, taking the vertices of the face's first loop and cutting them down
 * to one closed contour. The solid comes from the caller's solidOf callback, and messages go to
 * the log and warn callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;
using CIPoint3D = CI.Geometry3D.Point3D;
using CIVector3D = CI.Geometry3D.Vector3D;
using CoordSystemByVector = SyneLin.OpenModel.Geometry3D.CoordSystemByVector;
using IPoint3D = CI.Geometry3D.IPoint3D;
using Region2D = SyneLin.OpenModel.Geometry2D.Region2D;
using TeklaPoint = Tekla.Structures.Geometry3d.Point;
using TeklaVector = Tekla.Structures.Geometry3d.Vector;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // Reads the plate of a Tekla plate-like part: a ContourPlate, or a Beam or PolyBeam with a plate profile.
    internal sealed class PlateReading
    {
        /// <summary>
        /// Name of the report property whose value becomes the plate thickness; it is read in
        /// millimetres and converted to metres.
        /// </summary>
        private const string WidthKey = "WIDTH";

        // The normal is compared to a face of the solid within this tolerance.
        private const double VectorCompareTolerance = 1e-4;

        private PlateReading(Guid guid, double thickness, string material, Point origin,
                             CoordSystemByVector lcs, Region2D geometry)
        {
            Guid = guid;
            Thickness = thickness;
            Material = material;
            Origin = origin;
            Lcs = lcs;
            Geometry = geometry;
        }

        public Guid Guid { get; }

        public double Thickness { get; }

        public string Material { get; }

        /// <summary>
        /// Kept in Tekla's coordinates, unlike the matrix origin built from it, which is converted
        /// to metres; for a Beam it is the midpoint of the center line, otherwise the coordinate
        /// system origin.
        /// </summary>
        public Point Origin { get; }

        // Local CS of the plate: VecZ is the plate normal.
        public CoordSystemByVector Lcs { get; }

        public Region2D Geometry { get; }

        // Returns null when the item is not a plate, e.g. a beam with a non-plate profile.
        public static PlateReading Read(object item, Func<Part, Solid> solidOf, Action<string> log,
                                        Action<string> warn = null)
        {
            warn = warn ?? log;
            // A boolean part is replaced by its operative part, so the type switch below sees the
            // plate, beam or polybeam itself.
            var operative = (item as BooleanPart) != null ? ((BooleanPart)item).OperativePart : item;

            switch (operative)
            {
                case ContourPlate plate:
                    return FromSolid(plate, solidOf, warn);

                case Beam beam:
                    // A Beam must have a parametric PL profile, while a PolyBeam only has to be
                    // absent from the profile library.
                    return HasPlateProfile(beam.Profile.ProfileString, parametricOnly: true, log)
                        ? FromSolid(beam, solidOf, warn) : null;

                case PolyBeam polyBeam:
                    return HasPlateProfile(polyBeam.Profile.ProfileString, parametricOnly: false, log)
                        ? FromSolid(polyBeam, solidOf, warn) : null;

                default:
                    return null;
            }
        }

        // A profile found in the profile library is not a plate.
        private static bool HasPlateProfile(string profile, bool parametricOnly, Action<string> log)
        {
            // A profile the library knows, of any item type, is rejected first, for beams and
            // polybeams alike.
            var item = new LibraryProfileItem();
            item.Select(profile);
            if (item.ProfileItemType != ProfileItem.ProfileItemTypeEnum.PROFILE_UNKNOWN)
            {
                log($"PlateReading profile '{profile}' is a {item.ProfileItemType}, not a plate");
                return false;
            }

            if (!parametricOnly)
                return true;

            // Only beams reach this step: the profile must select as a parametric profile of type
            // PROFILE_PL, otherwise it is logged and rejected.
            var parametric = new ParametricProfileItem();
            if (parametric.Select(profile)
                && parametric.ProfileItemType == ProfileItem.ProfileItemTypeEnum.PROFILE_PL)
                return true;

            log($"PlateReading profile '{profile}' is not a plate");
            return false;
        }

        private static PlateReading FromSolid(Part part, Func<Part, Solid> solidOf, Action<string> warn)
        {
            var properties = new Hashtable();
            // WIDTH must come back in the table as a double, because it is unboxed to double when
            // the result is built.
            part.GetDoubleReportProperties(new ArrayList { WidthKey }, ref properties);

            var solid = solidOf(part);
            var lcs = part.GetCoordinateSystem();
            // The plate normal is the cross product of the local X and Y axes.
            var xAxis = ToVector3D(lcs.AxisX).Normalize;
            var yAxis = ToVector3D(lcs.AxisY).Normalize;
            // The cross product uses the raw axes and is normalized afterwards, so VecZ is a unit
            // vector.
            var normal = ToVector3D(TeklaVector.Cross(lcs.AxisX, lcs.AxisY)).Normalize;

            var face = PlateFace.Along(solid, normal, VectorCompareTolerance);
            // With no face, the part is left out with a warning instead of an exception.
            if (face == null)
            {
                warn($"PlateReading '{part.Identifier.GUID}' has no face to read its outline from; left out");
                return null;
            }

            // A face that is not along the normal within the tolerance is still used, with a
            // warning.
            if (!PlateFace.IsAlong(face, normal, VectorCompareTolerance))
                warn($"PlateReading '{part.Identifier.GUID}' no face of the solid is along the plate normal " +
                     $"within {VectorCompareTolerance}, the outline comes from another face");

            // The outline is read from the vertices of the face's first loop.
            LoopEnumerator loops = face.GetLoopEnumerator();
            // A face without any loop throws, unlike the missing-face case, which returns null.
            if (!loops.MoveNext())
            {
                throw new ArgumentException($"Plate '{part.Identifier.GUID}' has a face without a loop.");
            }

            var brepPoints = new List<IPoint3D>();
            VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
            while (vertices.MoveNext())
            {
                TeklaPoint point = vertices.Current;
                // Vertex coordinates are copied unchanged; only the origin is converted to metres
                // below.
                brepPoints.Add(new CIPoint3D(point.X, point.Y, point.Z));
            }

            var contour = PlateContour.FirstClosedContour(brepPoints);
            // A contour shorter than the loop, for example 8 vertices reduced to 4, is reported
            // but still used.
            if (contour.Count < brepPoints.Count)
            {
                warn($"PlateReading '{part.Identifier.GUID}' face loop walks the contour more than once, " +
                     $"{brepPoints.Count} vertices reduced to {contour.Count}");
            }

            // A beam lies on its center line, so its origin is the middle of that line.
            var origin = lcs.Origin;
            if (part is Beam beam)
            {
                // The first and last points are averaged, so a line from (0,0,0) to (1000,0,0)
                // gives an origin of (500,0,0).
                ArrayList centerLine = beam.GetCenterLine(false);
                var start = (TeklaPoint)centerLine[0];
                var end = (TeklaPoint)centerLine[centerLine.Count - 1];
                origin = new TeklaPoint((start.X + end.X) / 2, (start.Y + end.Y) / 2, (start.Z + end.Z) / 2);
            }
            // The frame for the outline: the origin in metres plus the unit X, Y and normal axes
            // computed above.
            var coordMatrix = new CI.Geometry3D.Matrix44(
                new CIPoint3D(TeklaUnits.MillimetresToMetres(origin.X),
                              TeklaUnits.MillimetresToMetres(origin.Y),
                              TeklaUnits.MillimetresToMetres(origin.Z)),
                xAxis,
                yAxis,
                normal);

            return new PlateReading(
                part.Identifier.GUID,
                TeklaUnits.MillimetresToMetres((double)properties[WidthKey]),
                part.Material.MaterialString,
                origin,
                new CoordSystemByVector { VecX = ToIom(xAxis), VecY = ToIom(yAxis), VecZ = ToIom(normal) },
                PlateContour.OutlineInPlane(coordMatrix, contour));
        }

        private static CIVector3D ToVector3D(TeklaVector vector)
        {
            return new CIVector3D(vector.X, vector.Y, vector.Z);
        }

        private static SyneLin.OpenModel.Geometry3D.Vector3D ToIom(CIVector3D vector)
        {
            return new SyneLin.OpenModel.Geometry3D.Vector3D { X = vector.DirectionX, Y = vector.DirectionY, Z = vector.DirectionZ };
        }
    }
}
