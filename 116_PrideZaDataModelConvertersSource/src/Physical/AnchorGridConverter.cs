/*
 * Converts an exchanged anchor grid into the program's anchor grid entity, and needs the owning
 * ConnectionPoint as additional data. It converts the face coordinate system and the positions.
 * When the exported origin lies more than 1.0 from the centroid of the positions, it is replaced
 * by the connection node or by the centroid, whichever is closer, and a note is recorded. The
 * concrete block comes either from the reference itself or from the connection that owns the
 * connection point. A found block yields a solid block centred on the positions, and a missing one
 * only adds a note. The anchor assembly and connected parts are converted by injected converters.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Physical
{
    public class AnchorGridConverter : ModelItemConverter<AnchorGrid, OpenElementId, DataModel.Source.Physical.Entities.AnchorGrid, Entity>
    {
        private readonly AnchorAssemblyConverter _anchorAssemblyConverter;
        private readonly LocalCoordinateSystemConverter _lcsConverter;
        private readonly Point3DConverter _pointConverter;
        private readonly SolidBlockConverter _solidBlockConverter;
        private readonly ConnectedPartConverter _connectedPartConverter;
        private readonly ISourceAnchorGridConverterLogger _logger;

        public AnchorGridConverter(AnchorAssemblyConverter anchorAssemblyConverter, LocalCoordinateSystemConverter lcsConverter, Point3DConverter pointConverter, SolidBlockConverter solidBlockConverter, ConnectedPartConverter connectedPartConverter, ISourceAnchorGridConverterLogger logger)
        {
            _anchorAssemblyConverter = anchorAssemblyConverter;
            _lcsConverter = lcsConverter;
            _pointConverter = pointConverter;
            _solidBlockConverter = solidBlockConverter;
            _connectedPartConverter = connectedPartConverter;
            _logger = logger;
        }
        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            string diagnosticId = Helpers.DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");

            _logger.AnchorGridConversionStarted(diagnosticId);

            // The started event is logged before these checks, so a call that throws here still
            // appears as started.
            ArgumentNullException.ThrowIfNull(obj);
            ArgumentNullException.ThrowIfNull(additionalData);
            // The connection point is needed later to find the node point, the owning connection's
            // concrete blocks and the connected parts.
            if (additionalData is not ConnectionPoint connection)
            {
                throw new ArgumentException($"Expected {nameof(ConnectionPoint)}, got {additionalData.GetType().Name}.", nameof(additionalData));
            }

            // The cast throws InvalidCastException when the element is not an AnchorGrid.
            AnchorGrid anchorGrid = (AnchorGrid)obj;

            // The face LCS (Origin/AxisX/AxisY, with AxisZ = face normal). An exported origin that lies
            // far from the positions is replaced below.
            LocalCoordinateSystem faceLcs = _lcsConverter.Convert((anchorGrid.Origin, anchorGrid.AxisX, anchorGrid.AxisY, anchorGrid.AxisZ));
            // Positions keep their exported order and become the entity's Positions unchanged;
            // only the origin may be replaced.
            List<Point3D> positions = anchorGrid.Positions.Select(_pointConverter.Convert).ToList();

            _logger.AnchorGridOriginRaw(diagnosticId, faceLcs.Origin.X, faceLcs.Origin.Y, faceLcs.Origin.Z);

            // How the converted origin relates to the position centroid.
            // positions.Average() throws on an empty list, so only compute the centroid
            // when there is at least one position.
            Point3D? positionCentroid = null;
            if (positions.Count > 0)
            {
                double cx0 = positions.Average(p => p.X), cy0 = positions.Average(p => p.Y), cz0 = positions.Average(p => p.Z);
                positionCentroid = new Point3D(cx0, cy0, cz0);
                // Distance from the raw origin to the centroid, in the same units as the
                // coordinates.
                double dox = faceLcs.Origin.X - cx0, doy = faceLcs.Origin.Y - cy0, doz = faceLcs.Origin.Z - cz0;
                double offset = Math.Sqrt(dox * dox + doy * doy + doz * doz);

                // Example: positions (0,0,0) and (2,0,0) give centroid (1,0,0); a raw origin at
                // (10,0,0) is 9 away, which exceeds 1.0, so it is replaced. With no positions the
                // origin is never checked.
                if (offset > 1.0)
                {
                    // The node point is null when the source model is not an OpenModel, has no
                    // point list, or holds no point with the node's id.
                    Point3D? connectionNode = (ctx.GetSourceModel() as OpenModel)?.Point3D
                        ?.Find(p => p.Id == connection.Node?.Id) is { } nodePoint
                        ? _pointConverter.Convert(nodePoint) : null;
                    if (connectionNode is Point3D node)
                    {
                        double ndx = node.X - cx0, ndy = node.Y - cy0, ndz = node.Z - cz0;
                        double nodeOffset = Math.Sqrt(ndx * ndx + ndy * ndy + ndz * ndz);
                        // The node wins only when it is strictly closer to the centroid than the
                        // raw origin. In the example, a node at (1,0.5,0) is 0.5 away and becomes
                        // the origin. A node 12 away would lose, and the centroid would be used
                        // instead.
                        faceLcs = faceLcs with { Origin = nodeOffset < offset ? node : new Point3D(cx0, cy0, cz0) };
                    }
                    else
                    {
                        faceLcs = faceLcs with { Origin = new Point3D(cx0, cy0, cz0) };
                    }

                    _logger.AnchorGridConversionWarning(diagnosticId,
                        $"Corrupted origin replaced. Raw dist={offset:F4}, chosen origin=({faceLcs.Origin.X:F4},{faceLcs.Origin.Y:F4},{faceLcs.Origin.Z:F4})");
                    ctx.AddConversionNote(new ConversionNote(
                        ConversionNoteKind.AnchorGridOriginReplaced,
                        ConversionNote.ItemOf(anchorGrid.Name, anchorGrid.Id)));
                }
            }

            DataModel.Source.Physical.Entities.SolidBlock? solidBlock = null;
            ConcreteBlockData? concreteBlock = ResolveConcreteBlock(ctx, connection, anchorGrid.ConcreteBlock);
            // ConcreteBlock is optional, so anchor grids without one are kept and only noted.
            // The solid block uses the face LCS with its origin moved within the face plane
            // to the position centroid.
            if (concreteBlock == null)
            {
                ctx.AddConversionNote(new ConversionNote(
                    ConversionNoteKind.AnchorGridWithoutConcreteBlock,
                    ConversionNote.ItemOf(anchorGrid.Name, anchorGrid.Id)));
            }
            else
            {
                // Without positions there is no centroid, so the solid block uses the face LCS as
                // it stands.
                var solidLcs = positionCentroid is Point3D centroid ? ShiftInPlane(faceLcs, centroid) : faceLcs;
                solidBlock = _solidBlockConverter.Convert(ctx, concreteBlock, solidLcs);
            }

            var result = new DataModel.Source.Physical.Entities.AnchorGrid
            {
                SourceId = anchorGrid.Id,
                OriginalModelId = anchorGrid.OriginalModelId,
                Name = anchorGrid.Name ?? string.Empty,
                Length = anchorGrid.Length,
                LCS = faceLcs,
                Positions = positions,
                ShearInThread = anchorGrid.ShearInThread,
                AnchoringLength = anchorGrid.AnchoringLength,
                AnchorAssembly = _anchorAssemblyConverter.Convert(ctx, anchorGrid, null),
                ConnectedParts = anchorGrid.ConnectedParts.Select(cp => _connectedPartConverter.Convert(ctx, cp, connection)).ToEntityList<Entity>(),
                SolidBlock = solidBlock,
            };

            _logger.AnchorGridConversionSucceeded(diagnosticId, result.Id, positions.Count);

            return result;
        }

        /// <summary>
        /// Moves the origin of <paramref name="lcs"/> within its X/Y plane to the projection
        /// of <paramref name="target"/> onto that plane.
        /// </summary>
        private static LocalCoordinateSystem ShiftInPlane(LocalCoordinateSystem lcs, Point3D target)
        {
            // u and v are the offset's components along XAxis and YAxis. The component along the
            // normal is dropped, so the origin stays in the face plane. This is an orthogonal
            // projection when both axes are unit length and perpendicular. Example: origin
            // (0,0,0), X (1,0,0), Y (0,1,0) and target (1,2,5) give u=1, v=2 and a new origin of
            // (1,2,0).
            double dx = target.X - lcs.Origin.X, dy = target.Y - lcs.Origin.Y, dz = target.Z - lcs.Origin.Z;
            double u = dx * lcs.XAxis.X + dy * lcs.XAxis.Y + dz * lcs.XAxis.Z;
            double v = dx * lcs.YAxis.X + dy * lcs.YAxis.Y + dz * lcs.YAxis.Z;
            return lcs with
            {
                Origin = new Point3D(
                    lcs.Origin.X + u * lcs.XAxis.X + v * lcs.YAxis.X,
                    lcs.Origin.Y + u * lcs.XAxis.Y + v * lcs.YAxis.Y,
                    lcs.Origin.Z + u * lcs.XAxis.Z + v * lcs.YAxis.Z),
            };
        }

        /// <summary>
        /// Returns null when there is no reference. When the reference already holds a
        /// ConcreteBlockData, that block is returned directly. Otherwise it finds the connection
        /// whose ConnectionPoint id matches cp and searches its ConcreteBlocks by the reference id.
        /// It returns null if any step along that path is missing.
        /// </summary>
        private static ConcreteBlockData? ResolveConcreteBlock(IConverterContext<OpenElementId, Entity> ctx, ConnectionPoint cp, ReferenceElement? concreteBlockReference)
        {
            if (concreteBlockReference == null)
            {
                return null;
            }

            if (concreteBlockReference.Element is ConcreteBlockData directBlock)
            {
                return directBlock;
            }

            ConnectionData? connectionData = (ctx.GetSourceModel() as OpenModel)?.Connections?.Find(c => c?.ConnectionPoint?.Id == cp.Id);
            return connectionData?.ConcreteBlocks?.Find(b => b?.Id == concreteBlockReference.Id);
        }
    }
}
