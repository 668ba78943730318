using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace PrideZa.ModelCoordinator.Renderer
{
    /// <summary>
    /// Describes meshes of member segments' regions.
    /// </summary>
    internal static class MemberSegmentMeshes
    {
        /// <summary>
        /// Every solid in these meshes is built with the same part identifier, and the cuts are
        /// applied with it too.
        /// </summary>
        private const uint PartId = 0;

        /// <summary>
        /// The loft always starts from the section frame at the origin. Position is supplied later
        /// through the coordinate system in Describe.
        /// </summary>
        private static readonly Matrix44 AtStart = Meshes.SectionFrame(new Point3D(0, 0, 0));

        /// <summary>
        /// Describes parameters of solids generation.
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <param name="RotationStart"></param>
        /// <param name="RotationEnd"></param>
        /// <param name="MirrorY"></param>
        /// <param name="MirrorZ"></param>
        /// <param name="Sweep"></param>
        /// <param name="Cuts"></param>
        public readonly record struct Inputs(global::PrideZa.Geometry.Region2D[] Start, global::PrideZa.Geometry.Region2D[] End, double RotationStart, double RotationEnd, bool MirrorY, bool MirrorZ, global::PrideZa.Geometry.Vector3D Sweep, PartCut[] Cuts);

        /// <summary>
        /// Generates key for the inputs - key is its cache key.
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public static MeshKey Key(in Inputs inputs)
        {
            // The region count goes in first so that region boundaries stay distinct within the
            // key.
            MeshKeyBuilder builder = new("member segment");
            builder.Add(inputs.Start.Length);
            bool closed = false;
            for (int i = 0; i < inputs.Start.Length; i++)
            {
                MeshKeys.Add(ref builder, inputs.Start[i]);
                // End must have at least as many entries as Start, because it is indexed in step
                // with it.
                bool twist = inputs.End[i] != inputs.Start[i];
                builder.Add(twist ? 1 : 0);
                if (twist)
                {
                    MeshKeys.Add(ref builder, inputs.End[i]);
                    closed = true;
                }
            }
            // Doubles are keyed with a 1e-06 tolerance, so inputs differing by less than that may
            // share a cached mesh.
            builder.Add(inputs.RotationStart, 1e-06);
            // RotationEnd only affects regions whose end differs from their start. With no such
            // region it stays out of the key, so segments that differ only in RotationEnd share a
            // mesh.
            if (closed)
            {
                builder.Add(inputs.RotationEnd, 1e-06);
            }
            builder.Add(inputs.MirrorY ? 1 : 0);
            builder.Add(inputs.MirrorZ ? 1 : 0);
            builder.Add(inputs.Sweep.DirectionX, 1e-06);
            builder.Add(inputs.Sweep.DirectionY, 1e-06);
            builder.Add(inputs.Sweep.DirectionZ, 1e-06);
            PartCuts.AddTo(ref builder, inputs.Cuts);
            return builder.Build();
        }

        /// <summary>
        /// Builds the mesh of the segment's regions.
        /// </summary>
        /// <param name="inputs">Parameters of the rings: regions of geometry and transformation.</param>
        /// <returns>Mesh data.</returns>
        public static MeshData Build(Inputs inputs)
        {
            // The end frame sits at the sweep vector. The mesh is therefore built in local
            // coordinates, and the segment origin is not part of the key.
            Matrix44 frame = Meshes.SectionFrame(new Point3D(inputs.Sweep.DirectionX, inputs.Sweep.DirectionY, inputs.Sweep.DirectionZ));
            List<Solid> solids = new(inputs.Start.Length);
            for (int i = 0; i < inputs.Start.Length; i++)
            {
                // If one region throws, only that region is affected and the rest are still built.
                // An untwisted region falls back to its cleaned pieces. A twisted region that
                // throws yields no solid.
                try
                {
                    Polygon2D start = Turned(Polygon2D.FromRegion(inputs.Start[i], 0.3490658503988659), inputs.MirrorY, inputs.MirrorZ, inputs.RotationStart);
                    // An untwisted region reuses the start polygon, so both ends are identical and
                    // RotationEnd is not used.
                    Polygon2D end = inputs.End[i] == inputs.Start[i] ? start :
                        Turned(Polygon2D.FromRegion(inputs.End[i], 0.3490658503988659), inputs.MirrorY, inputs.MirrorZ, inputs.RotationEnd);
                    solids.Add(Extrusion.Loft(start, AtStart, end, frame, PartId));
                }
                catch (ArgumentException) when (inputs.End[i] == inputs.Start[i])
                {
                    // Subtracting the openings may split the section, so each resulting piece is
                    // extruded as its own straight solid.
                    foreach (Polygon2D part in Cleaned(inputs.Start[i]))
                    {
                        Polygon2D turned = Turned(part, inputs.MirrorY, inputs.MirrorZ, inputs.RotationStart);
                        solids.Add(Extrusion.Loft(turned, AtStart, turned, frame, PartId));
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            // The cuts act on the merged solid, not on each region separately.
            return Meshes.ToMeshData(PartCuts.Apply(Solid.Merge(solids), inputs.Cuts, PartId));
        }

        /// <summary>
        /// Describes the segment as a part of the description.
        /// </summary>
        /// <param name="description">The description the segment belongs to.</param>
        /// <param name="id">Identifier of the geometry part being described.</param>
        /// <param name="inputs">Parameter for generation of meshes.</param>
        /// <param name="from">Origin of the part.</param>
        /// <param name="color">Colours of meshes.</param>
        /// <param name="categories">Categories the mesh belongs to.</param>
        /// <param name="wanted">The mesh is visible.</param>
        public static void Describe(Description description, int id, in Inputs inputs, Point3D from, Vector4 color, CategoryMask categories, bool wanted)
        {
            description.Part(id, Key(inputs), inputs, Build,
                CoordinateSystem.Default with { Origin = from }, color, categories, Material.Lit, SizeOnScreen.Default,
                true, wanted);
        }

        /// <summary>
        /// Turns the cross-section to its local axes.
        /// </summary>
        /// <param name="polygon">Polygon to turn.</param>
        /// <param name="mirrorY">The section is mirrored in the XY</param>
        /// <param name="mirrorZ">The section is mirrored in the XZ</param>
        /// <param name="rotation">Rotation of the section.</param>
        /// <returns></returns>
        internal static Polygon2D Turned(Polygon2D polygon, bool mirrorY, bool mirrorZ, double rotation)
        {
            // Mirroring is applied before the rotation by minus the rotation. For example, with a
            // rotation of pi/2, the point (1, 0) becomes (0, -1). With mirrorZ also set, it
            // becomes (0, 1).
            double cos = Math.Cos(-rotation);
            double sin = Math.Sin(-rotation);
            Point2D[] Transform(IReadOnlyList<Point2D> ring)
            {
                Point2D[] result = ring.Select(point =>
                {
                    double x = mirrorZ ? -point.X : point.X;
                    double y = mirrorY ? -point.Y : point.Y;
                    return new Point2D(x * cos - y * sin, x * sin + y * cos);
                }).ToArray();
                return result;
            }
            var holes = new List<IReadOnlyList<Point2D>>();
            holes.AddRange(polygon.Holes.Select(Transform));
            return new Polygon2D(Transform(polygon.Outer), holes);
        }

        /// <summary>
        /// Converts the region to polygons and cuts the openings out.
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        private static IReadOnlyList<Polygon2D> Cleaned(Region2D region)
        {
            // If the outline is not valid, the result is empty and the region contributes nothing.
            // Openings that are not valid are dropped, and the rest are still subtracted.
            Polygon2D outer = Ring(region.Outline);
            if (outer is null)
            {
                return Array.Empty<Polygon2D>();
            }
            var openings = new List<Polygon2D>();
            openings.AddRange(region.Openings.Select(Ring).OfType<Polygon2D>());
            return PolygonOperations.Subtract(new[] { outer }, openings, 1e-06);
        }

        /// <summary>
        /// Converts the polyline to a polygon, or returns null when it is not valid.
        /// </summary>
        /// <param name="polyline"></param>
        /// <returns></returns>
        private static Polygon2D Ring(PolyLine2D polyline)
        {
            Polygon2D result;
            try
            {
                // An ArgumentException from the conversion is reported as null so that callers can
                // filter the ring out.
                result = new Polygon2D(polyline.ToPoints(0.3490658503988659));
            }
            catch (ArgumentException)
            {
                result = null;
            }
            return result;
        }
    }
}
