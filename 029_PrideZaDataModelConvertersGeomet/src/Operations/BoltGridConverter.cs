/*
 * Converts a source bolt grid into a BoltGridOperation. It imports the bolt assembly, re-expresses
 * any explicit bolt positions as X/Y coordinates in the grid's local coordinate system, and wraps
 * them in a BoltGrid whose parametric layer lists are all empty. Connected parts become targets,
 * and the operation's coordinate system has its origin shifted to be relative to the connection
 * point. A ConnectionScopedContext passed as additionalData supplies both the connection point and
 * the member geometric entities; without one, the origin and a null lookup are used.
 */
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

public class BoltGridConverter : ModelItemConverter<Source.Physical.Entities.BoltGrid, Entity, PrideZa.DataModel.Connection.Operations.BoltGridOperation, Entity>
{
   private readonly IBoltGridConverterLogger _logger;
   private readonly BoltShearTypeConverter _boltShearTypeConverter;

   public BoltGridConverter(IBoltGridConverterLogger logger, BoltShearTypeConverter boltShearTypeConverter)
   {
      _logger = logger;
      _boltShearTypeConverter = boltShearTypeConverter;
   }

   protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
   {
      ArgumentNullException.ThrowIfNull(obj);
      // The cast throws InvalidCastException if the base class hands over any entity other than a
      // source BoltGrid.
      Source.Physical.Entities.BoltGrid source = (Source.Physical.Entities.BoltGrid)obj;
      string sourceId = $"BoltGrid {source.Id}";
      _logger.BoltGridStarted(sourceId);

      // The bolt assembly is imported whether or not explicit positions exist, so every grid
      // carries one.
      BoltAssembly boltAssembly        = ctx.Import<BoltAssembly>(source.BoltAssembly);
      IReadOnlyList<FastenerPositionWithSlottedHoles>? userPositions = null;

      // A null or empty Positions list leaves userPositions null, which later makes IsExploded
      // false.
      if (source.Positions != null && source.Positions.Count > 0)
      {
         // Resolve connection point: the anchor for source LCS coordinates.
         // Without a ConnectionScopedContext the origin is used.
         DataModel.Common.Geometry3D.LocalCoordinateSystem sourceLcs     = source.LCS;
         ConnectionScopedContext? connectionScoped =
            additionalData as ConnectionScopedContext;

         // Any additionalData that is not a ConnectionScopedContext falls back to the origin here,
         // just as null does.
         DataModel.Common.Geometry3D.Point3D connectionPoint = connectionScoped?.ConnectionPoint ?? new DataModel.Common.Geometry3D.Point3D(0, 0, 0);

         // LCS origin relative to the connection point (positions are derived in the LCS frame
         // rather than in absolute coordinates).
         double lcsOriginX = sourceLcs.Origin.X - connectionPoint.X;
         double lcsOriginY = sourceLcs.Origin.Y - connectionPoint.Y;
         double lcsOriginZ = sourceLcs.Origin.Z - connectionPoint.Z;

         // The connection point cancels out, so each coordinate is pos minus LCS origin projected
         // onto an axis. Example: origin (110,0,0), pos (130,20,0), X axis (1,0,0), Y axis (0,1,0)
         // gives X=20, Y=20 for any connection point.
         userPositions = source.Positions.Select(pos =>
         {
            double absX = pos.X - connectionPoint.X;
            double absY = pos.Y - connectionPoint.Y;
            double absZ = pos.Z - connectionPoint.Z;

            // Shape in LCS frame: subtract LCS origin then project onto LCS unit axes.
            double shapeX = absX - lcsOriginX;
            double shapeY = absY - lcsOriginY;
            double shapeZ = absZ - lcsOriginZ;

            // Only the X and Y axis projections are stored, and every position gets GridIndex 0.
            return new FastenerPositionWithSlottedHoles
            {
               X            = shapeX * sourceLcs.XAxis.X + shapeY * sourceLcs.XAxis.Y + shapeZ * sourceLcs.XAxis.Z,
               Y            = shapeX * sourceLcs.YAxis.X + shapeY * sourceLcs.YAxis.Y + shapeZ * sourceLcs.YAxis.Z,
               GridIndex    = 0,
               SlottedHoles = null,
            };
         }).ToImmutableList();
      }

      // IsExploded is true exactly when explicit positions were produced, and all four layer lists
      // are empty, so the grid carries no row or column definitions of its own.
      var boltGrid = new PrideZa.DataModel.Connection.Grids.BoltGrid
      {
         BoltAssembly       = boltAssembly,
         UserPositions      = userPositions,
         IsExploded         = userPositions != null,
         ShearForceTransfer = _boltShearTypeConverter.Convert(source.BoltInteraction),
         Geometry = new OrthogonalGeometry
         {
            ShearPlaneInThread = source.ShearInThread,
            TopLayers    = new GridPositions { Values =  ImmutableList<ImmutableList<RepeatedValue>>.Empty },
            BottomLayers = new GridPositions { Values =  ImmutableList<ImmutableList<RepeatedValue>>.Empty },
            LeftLayers   = new GridPositions { Values =  ImmutableList<ImmutableList<RepeatedValue>>.Empty },
            RightLayers  = new GridPositions { Values =  ImmutableList<ImmutableList<RepeatedValue>>.Empty },
            RowsGridLayout = GridLayout.RowBased,
         },
         SlottedHoles = null,
      };

      // Resolve connected parts as targets.
      // When inside a Member, the base data is carried via ConnectionScopedContext.MemberGeometricEntities.
      IReadOnlyDictionary<Guid, Entity>? memberGeomEntities =
         (additionalData as ConnectionScopedContext)?.MemberGeometricEntities;

      // Targets are resolved against the unshifted source LCS, before the origin is made relative
      // below.
      var targets = OperationConverterHelpers.ConvertConnectedPartsToTargetsWithLcs(ctx,
         source.ConnectedParts, source.LCS, memberGeomEntities);

      // Convert LCS coordinates from absolute model coordinates to being relative
      // to the connection point.
      DataModel.Common.Geometry3D.LocalCoordinateSystem lcsRaw = source.LCS;
      // Only the origin is shifted; the axes are reused unchanged, and without a
      // ConnectionScopedContext the origin stays in absolute model coordinates.
      if (additionalData is ConnectionScopedContext scopedContext)
      {
         lcsRaw = lcsRaw with
         {
            Origin = new DataModel.Common.Geometry3D.Point3D(lcsRaw.Origin.X - scopedContext.ConnectionPoint.X, lcsRaw.Origin.Y - scopedContext.ConnectionPoint.Y, lcsRaw.Origin.Z - scopedContext.ConnectionPoint.Z)
         };
      }

      var operation = new PrideZa.DataModel.Connection.Operations.BoltGridOperation
      {
         Name = source.Name,
         IsActive = true,
         ConnectedItems = targets,
         BoltGrid = boltGrid,
         DefinedBy = DefinedBy.Coordinates,
         CoordinateSystem = lcsRaw,
      };
      // Success is logged only when every step above completed; an exception skips this call.
      _logger.BoltGridSucceeded(operation.Id, sourceId);
      return operation;
   }
}
