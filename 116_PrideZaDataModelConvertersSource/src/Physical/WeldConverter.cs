/*
 * Turns one OpenModel weld, with its connection point and connection data, into a DataModel weld,
 * or records it as skipped and returns null. Convert runs fixed steps: weld type, geometry,
 * material, connected parts, edge part, intermittent pattern, then builds the weld. A failed type
 * or missing geometry stops the run before any later step. Parts are looked up in the connection
 * data: beams go through the connected-part converter, and plates are imported through the
 * context. When the weld's only resolved part is a beam that nothing else joins, a connection
 * plate whose surface holds the weld's midpoint is added, found by a point-on-plate test in the
 * plate's own frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;

using WeldModel = PrideZa.DataModel.Source.Physical.Entities.Weld;
using PlateModel = PrideZa.DataModel.Source.Physical.Entities.Plate;
using WeldIntermittentPatternModel = PrideZa.DataModel.Source.Physical.Entities.WeldIntermittentPattern;

namespace PrideZa.DataModel.Converters.Source.Physical
{
    /// <summary>
    /// Converts OpenModel weld connections to DataModel welds.
    /// </summary>
    public class WeldConverter
    {
        private readonly Point3DConverter _pointConverter;
        private readonly WeldTypeConverter _weldTypeConverter;
        private readonly ConnectedPartConverter _connectedPartConverter;
        private readonly ISourceWeldConverterLogger _logger;
        private readonly WeldGeometryReader _geometryReader;

        /// <summary>
        /// Initializes a new instance of the <see cref="WeldConverter"/> class.
        /// </summary>
        /// <param name="pointConverter">Converter for points.</param>
        /// <param name="weldTypeConverter">Converter for weld types.</param>
        /// <param name="connectedPartConverter">Converter for connected parts.</param>
        /// <param name="logger">Logger.</param>
        public WeldConverter(
            Point3DConverter pointConverter,
            WeldTypeConverter weldTypeConverter,
            ConnectedPartConverter connectedPartConverter,
            ISourceWeldConverterLogger logger)
        {
            _pointConverter = pointConverter;
            _weldTypeConverter = weldTypeConverter;
            _connectedPartConverter = connectedPartConverter;
            _logger = logger;
            // The geometry reader is given the same point converter instance that was passed in.
            _geometryReader = new WeldGeometryReader(pointConverter);
        }

        /// <summary>
        /// Converts a weld.
        /// </summary>
        public WeldModel Convert(
            IConverterContext<OpenElementId, Entity> ctx,
            WeldData source,
            SyneLin.OpenModel.Connection.ConnectionPoint connection,
            ConnectionData connectionData)
        {
            // The id is built before the null check, so the start is logged even for a null
            // source, which then throws on the next line. A weld with no name shows as
            // UnnamedWeld.
            var weldId = source == null ? "Unknown" : $"{source.Name ?? "UnnamedWeld"}[Type:{source.WeldType}]";
            _logger.WeldConversionStarted(weldId);

            ArgumentNullException.ThrowIfNull(source);

            // 1. Convert Type
            if (!_weldTypeConverter.TryConvert(source.WeldType, out var weldType, out var typeWarning))
            {
                // TryConvert can give a warning both on failure and on success. On failure the
                // warning is logged first, and then the weld is recorded as skipped with its raw
                // type text.
                if (typeWarning != null)
                {
                    _logger.WeldConversionWarning(weldId, typeWarning);
                }

                ctx.AddSkippedWeld(new SkippedSourceWeld(
                    ConversionNote.ItemOf(source.Name, ((OpenElementId)source).Id),
                    SkippedSourceWeldReason.UnsupportedType,
                    source.WeldType.ToString()));
                return null;
            }

            // A type that converts with a warning is logged, and conversion goes on.
            if (typeWarning != null)
            {
                _logger.WeldConversionWarning(weldId, typeWarning);
            }

            // 2. Convert Geometry
            var geometryReadResult = _geometryReader.Read(
                source,
                reason => _logger.WeldConversionWarning(weldId, reason));
            // A null result means the reader found no usable geometry. Its reasons were already
            // logged through the callback above, and the weld is recorded as skipped with no
            // detail text.
            if (geometryReadResult == null)
            {
                ctx.AddSkippedWeld(new SkippedSourceWeld(
                    ConversionNote.ItemOf(source.Name, ((OpenElementId)source).Id),
                    SkippedSourceWeldReason.NoGeometry,
                    null));
                return null;
            }

            // 3. Material
            var materialBase = source.Material?.Element as SyneLin.OpenModel.Material.Material;
            // The model's tables are searched by Id only when a material reference exists but its
            // Element is not a loaded material. A null reference leaves the material null.
            if (materialBase == null && source.Material != null)
            {
                var openModel = ctx.GetSourceModel() as SyneLin.OpenModel.OpenModel;
                if (openModel == null)
                {
                    // Resolving by Id needs the source model to be an OpenModel, so any other
                    // context throws here instead of returning a weld without material.
                    throw new ArgumentNullException(nameof(ctx), "OpenModel is required to resolve material.");
                }

                var typeName = source.Material.TypeName;

                // The reference's TypeName picks the table: a name containing Steel searches the
                // steel materials, and one containing Welding searches the welding materials.
                if (typeName != null && typeName.Contains("Steel"))
                {
                    materialBase = openModel.MatSteel?.Find(m => m?.Id == source.Material.Id);
                }
                else if (typeName != null && typeName.Contains("Welding"))
                {
                    materialBase = openModel.MatWelding?.Find(m => m?.Id == source.Material.Id);
                }
                else
                {
                    // Unknown name — try both welding and steel tables.
                    materialBase = (SyneLin.OpenModel.Material.Material)openModel.MatWelding?.Find(m => m?.Id == source.Material.Id)
                                ?? openModel.MatSteel?.Find(m => m?.Id == source.Material.Id);
                }
            }

            // An unresolved material is not treated as an error: the weld is built with a null
            // Material and nothing is logged.
            MaterialBase material = (materialBase != null) ? ctx.Import<MaterialBase>(materialBase) : null;

            // 4. Connected parts
            var connectedParts = ConvertConnectedParts(ctx, source, connection, connectionData, geometryReadResult);

            // 5. EdgePart - find the resolved edge part among the connected parts
            int edgePartIndex = ResolveEdgePartIndex(ctx, source.EdgePart, connection, connectionData, connectedParts, weldId);

            // 6. Intermittent
            WeldIntermittent intermittent = ConvertIntermittent(source.Intermittent, weldId);

            // 7. Create Weld
            var weld = new WeldModel
            {
                SourceId = ((OpenElementId)source).Id,
                OriginalModelId = source.OriginalModelId,
                Name = source.Name ?? string.Empty,

                Thickness = source.Thickness,
                WeldType = weldType,
                Start = geometryReadResult.Start,
                End = geometryReadResult.End,
                Lines = geometryReadResult.Lines,
                SourceTypeName = source.SourceTypeName,

                Intermittent = intermittent,
                Material = material,
                EdgePartIndex = edgePartIndex,
                ConnectedParts = connectedParts.ToEntityList(),
            };

            // Only the full path reaches this entry. Both skip paths return null without logging
            // success.
            _logger.WeldConversionSucceeded(weldId, weld.Id);

            return weld;
        }

        /// <summary>
        /// Resolves each referenced part in the connection data in list order, converting beams and
        /// importing plates. A part that resolves to neither is dropped, so the result can be
        /// shorter than the reference list. A null reference list gives an empty list and skips the
        /// plate search.
        /// </summary>
        private List<Entity> ConvertConnectedParts(
            IConverterContext<OpenElementId, Entity> ctx,
            WeldData source,
            SyneLin.OpenModel.Connection.ConnectionPoint connection,
            ConnectionData connectionData,
            ReadWeldGeometry geometry)
        {
            var result = new List<Entity>();
            if (source.ConnectedParts == null)
            {
                return result;
            }

            // Each referenced part is looked up in the connection data by its Id and TypeName.
            var plateParts = new HashSet<string>();

            // The last beam the weld is typed to.
            BeamData onlyBeam = null;
            foreach (var partRef in source.ConnectedParts)
            {
                ResolvePart(partRef, connectionData, out var beamData, out var plateData);

                if (beamData != null)
                {
                    // Convert beam as connected part
                    result.Add(_connectedPartConverter.Convert(ctx, new ReferenceElement(beamData), connection));
                    onlyBeam = beamData;
                }
                else if (plateData != null)
                {
                    // Convert plate directly
                    result.Add(ctx.Import<PlateModel>(plateData));
                    // Referenced plates are keyed by OriginalModelId, falling back to the numeric
                    // Id as text. FindPlateCarryingWeld compares against this same key.
                    plateParts.Add(plateData.OriginalModelId ?? plateData.Id.ToString());
                }
            }

            // A weld typed only to a beam that is not joined otherwise is also given the plate
            // whose surface carries the weld's midpoint.  A weld on the plate's edge is left alone.
            if (result.Count != 1 || onlyBeam == null || IsBeamOtherwiseJoined(onlyBeam, source, connectionData))
            {
                // Only one case goes on: exactly one resolved part, and that part is a beam. For
                // example, a weld referencing one beam and one plate has two results and returns
                // here. IsBeamOtherwiseJoined is evaluated only once the first two checks pass.
                return result;
            }

            // The first connection plate whose surface, not its edge band, holds the midpoint is
            // added after the beam. If none does, the weld keeps only the beam.
            var plate = FindPlateCarryingWeld(geometry, connectionData, plateParts);
            if (plate != null)
            {
                result.Add(ctx.Import<PlateModel>(plate));
            }

            return result;
        }

        /// <summary>
        /// The result of FindInConnection is tested against both types. An entity of another type,
        /// or no entity at all, leaves both beam and plate null.
        /// </summary>
        private static void ResolvePart(ReferenceElement part, ConnectionData connectionData, out BeamData beam, out PlateData plate)
        {
            var entities = ConnectedPartConverter.FindInConnection(connectionData, part);
            beam = entities as BeamData;
            plate = entities as PlateData;
        }

        /// <summary>
        /// Gives the position of the edge part within connectedParts. It returns -1 when there is
        /// no edge part, when the edge part cannot be resolved, or when it is not in the list; only
        /// the last two cases log a warning.
        /// </summary>
        private int ResolveEdgePartIndex(
            IConverterContext<OpenElementId, Entity> ctx,
            ReferenceElement edgePart,
            SyneLin.OpenModel.Connection.ConnectionPoint connection,
            ConnectionData connectionData,
            List<Entity> connectedParts,
            string weldId)
        {
            if (edgePart == null)
            {
                return -1;
            }

            ResolvePart(edgePart, connectionData, out var beamData, out var plateData);

            Entity edge =
                  beamData != null ? _connectedPartConverter.Convert(ctx, new ReferenceElement(beamData), connection)
                : plateData != null ? ctx.Import<PlateModel>(plateData)
                : (Entity)null;

            // The edge part is converted again and matched by entity Id. It is found only when
            // that conversion yields an entity whose Id equals one already in the list.
            var index = edge == null ? -1 : connectedParts.FindIndex(x => x.Id == edge.Id);
            if (index < 0)
            {
                _logger.WeldConversionWarning(
                    weldId,
                    $"The edge part {edgePart.TypeName} {edgePart.Id} is not one of the connected parts; the edge part is unknown.");
            }

            return index;
        }

        /// <summary>
        /// A null source gives no intermittent data. Otherwise Length and Pitch are copied
        /// unchanged and only the pattern is mapped.
        /// </summary>
        private WeldIntermittent ConvertIntermittent(WeldIntermittentData source, string weldId)
        {
            if (source == null)
            {
                return null;
            }

            WeldIntermittentPatternModel pattern;
            switch (source.Pattern)
            {
                case SyneLin.OpenModel.Connection.WeldIntermittentPattern.Staggered:
                    pattern = WeldIntermittentPatternModel.Staggered;
                    break;
                case SyneLin.OpenModel.Connection.WeldIntermittentPattern.Chain:
                    pattern = WeldIntermittentPatternModel.Chain;
                    break;
                case SyneLin.OpenModel.Connection.WeldIntermittentPattern.NoneType:
                    pattern = WeldIntermittentPatternModel.NoneType;
                    break;
                // An unrecognised pattern value is logged by its number and treated as NoneType,
                // so conversion still succeeds.
                default:
                    _logger.WeldConversionWarning(
                        weldId,
                        $"Unknown intermittent pattern {(int)source.Pattern}; the pattern is unknown.");
                    pattern = WeldIntermittentPatternModel.NoneType;
                    break;
            }

            return new WeldIntermittent
            {
                Pattern = pattern,
                Length = source.Length,
                Pitch = source.Pitch,
            };
        }

        /// <summary>
        /// Tests the midpoint of Start and End against each connection plate in order, skips plates
        /// the weld already references, and returns the first plate whose surface holds the point.
        /// For Start (0,0,0) and End (0.2,0,0), the tested point is (0.1,0,0).
        /// </summary>
        private static PlateData FindPlateCarryingWeld(
            ReadWeldGeometry geometry,
            ConnectionData connectionData,
            HashSet<string> referencedPlateIds)
        {
            var midX = (geometry.Start.X + geometry.End.X) / 2.0;
            var midY = (geometry.Start.Y + geometry.End.Y) / 2.0;
            var midZ = (geometry.Start.Z + geometry.End.Z) / 2.0;

            foreach (var plate in connectionData.Plates ?? Enumerable.Empty<PlateData>())
            {
                string id = plate.OriginalModelId ?? plate.Id.ToString();
                if (!referencedPlateIds.Contains(id) && ClassifyPointOnPlate(plate, midX, midY, midZ) is PlateHit.Surface)
                {
                    return plate;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when another weld with at least two parts, or any bolt, anchor or pin grid,
        /// refers to the beam. The weld itself is excluded by reference identity. A reference with
        /// no TypeName counts as a beam reference when its Id matches.
        /// </summary>
        private static bool IsBeamOtherwiseJoined(BeamData beam, WeldData self, ConnectionData connectionData)
        {
            bool Refers(IEnumerable<ReferenceElement> parts)
                => parts != null && parts.Any(r => r != null
                    && r.Id == beam.Id
                    && (r.TypeName == null || r.TypeName.Contains("Beam")));

            foreach (var weld in connectionData.Welds ?? Enumerable.Empty<WeldData>())
            {
                // Another weld counts only when it joins two or more parts, so a second
                // single-part weld on the same beam does not make the beam joined.
                if (!ReferenceEquals(weld, self) && (weld.ConnectedParts?.Count ?? 0) >= 2 &&
                    Refers(weld.ConnectedParts))
                {
                    return true;
                }
            }

            foreach (var grid in connectionData.BoltGrids ?? Enumerable.Empty<SyneLin.OpenModel.Connection.BoltGrid>())
            {
                if (Refers(grid.ConnectedParts))
                {
                    return true;
                }
            }

            foreach (var grid in connectionData.AnchorGrids ?? Enumerable.Empty<SyneLin.OpenModel.Connection.AnchorGrid>())
            {
                if (Refers(grid.ConnectedParts))
                {
                    return true;
                }
            }

            foreach (var grid in connectionData.PinGrids ?? Enumerable.Empty<SyneLin.OpenModel.Connection.PinGrid>())
            {
                if (Refers(grid.ConnectedParts))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>Where a point lies on a plate.</summary>
        private enum PlateHit
        {
            /// <summary>Not on the plate at all.</summary>
            Off,

            /// <summary>On the plate's edge band.</summary>
            Edge,

            /// <summary>On the plate's surface.</summary>
            Surface,
        }

        /// <summary>
        /// Projects the point into the plate's frame by dot products with the axes. The coordinates
        /// u and v, along AxisX and AxisY, are compared with the 2D outline, and n, along AxisZ, is
        /// compared with the thickness.
        /// </summary>
        private static PlateHit ClassifyPointOnPlate(PlateData plate, double px, double py, double pz)
        {
            // Without an outline, all three axes and an origin, the point cannot be placed, so it
            // counts as off the plate.
            if (plate.Geometry?.Outline == null || plate.AxisX == null || plate.AxisY == null || plate.AxisZ == null || plate.Origin == null)
            {
                return PlateHit.Off;
            }

            var dX = px - plate.Origin.X;
            var dY = py - plate.Origin.Y;
            var dZ = pz - plate.Origin.Z;

            var u = dX * plate.AxisX.X + dY * plate.AxisX.Y + dZ * plate.AxisX.Z;
            var v = dX * plate.AxisY.X + dY * plate.AxisY.Y + dZ * plate.AxisY.Z;
            var n = dX * plate.AxisZ.X + dY * plate.AxisZ.Y + dZ * plate.AxisZ.Z;

            // The tolerance is the thickness, but at least 0.003, and it widens both the off-plane
            // limit and the edge band. For thickness 0.01, tol is 0.01 and a point up to 0.015
            // from the plane through Origin passes. For thickness 0.002, tol is 0.003 and the
            // limit is 0.004.
            double tol = Math.Max(plate.Thickness, 0.003);
            if (Math.Abs(n) > plate.Thickness / 2.0 + tol)
            {
                return PlateHit.Off;
            }

            // The outline is taken as its start point plus each segment's end point, so a curved
            // segment becomes the straight chord between its ends.
            var polygon = new List<(double X, double Y)>();
            var pl = plate.Geometry.Outline;
            polygon.Add((pl.StartPoint.X, pl.StartPoint.Y));
            foreach (Segment2D seg in pl.Segments)
            {
                polygon.Add((seg.EndPoint.X, seg.EndPoint.Y));
            }

            // A closing vertex that repeats the first within 1e-9 is dropped, so the wrap-around
            // edge from the last vertex to the first is not zero-length.
            if (polygon.Count > 1 && Math.Abs(polygon[0].X - polygon[^1].X) < 1e-9 && Math.Abs(polygon[0].Y - polygon[^1].Y) < 1e-9)
            {
                polygon.RemoveAt(polygon.Count - 1);
            }

            // Fewer than three vertices enclose no area, so such a point counts as off.
            if (polygon.Count < 3)
            {
                return PlateHit.Off;
            }

            // Edge band: right up at an outline segment.  Tested explicitly, because the ray
            // cast below does not behave on a boundary and a weld on the edge is the one that
            // must be left alone.
            double minDistance = double.MaxValue;
            for (var i = 0; i < polygon.Count; i++)
            {
                // j is the previous vertex and wraps to the last one when i is 0, so every edge is
                // measured, including the closing one.
                var j = (i == 0) ? polygon.Count - 1 : i - 1;
                var ex = polygon[i].X - polygon[j].X;
                var ey = polygon[i].Y - polygon[j].Y;
                var lenSq = ex * ex + ey * ey;
                // t is the projection of (u, v) onto the edge, clamped to the edge, and a
                // zero-length edge uses t = 0, the distance to its vertex. For edge (0,0)-(1,0)
                // and point (0.5, 0.002), t is 0.5 and the distance is 0.002, which is within the
                // minimum tolerance of 0.003, so the point is an edge hit.
                var t = lenSq < 1e-12 ? 0 : Math.Max(0, Math.Min(1, ((u - polygon[j].X) * ex + (v - polygon[j].Y) * ey) / lenSq));
                var qx = polygon[j].X + t * ex;
                var qy = polygon[j].Y + t * ey;
                var dd = Math.Sqrt((u - qx) * (u - qx) + (v - qy) * (v - qy));
                if (dd < minDistance)
                {
                    minDistance = dd;
                }
            }

            // Edge takes precedence over surface: a point within tol of any edge never reaches the
            // inside test.
            if (minDistance <= tol)
            {
                return PlateHit.Edge;
            }

            var inside = false;
            // Even-odd ray cast along +u: each edge that crosses the line through v to the right
            // of the point flips inside. The Y comparison ensures the two Y values differ, so the
            // division is never by zero.
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                if ((polygon[i].Y > v != polygon[j].Y > v)
                    && (u < (polygon[j].X - polygon[i].X) * (v - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) + polygon[i].X))
                {
                    inside = !inside;
                }
            }

            return inside ? PlateHit.Surface : PlateHit.Off;
        }
    }
}
