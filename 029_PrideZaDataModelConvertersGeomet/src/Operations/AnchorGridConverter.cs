/*
 * Converts a source anchor grid into an AnchorGridOperation, as BoltGridConverter does for bolts:
 * the anchor assembly is imported, explicit anchor positions become X/Y offsets in the grid's
 * coordinate system, connected parts become targets, and the coordinate system's origin is made
 * relative to the connection point. The solid block under the grid becomes its foundation block,
 * sized against the base plate the grid anchors (the first connected plate).
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Anchors;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using SrcEnt = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

public class AnchorGridConverter : ModelItemConverter<SrcEnt.AnchorGrid, Entity, AnchorGridOperation, Entity>
{
   private readonly IAnchorGridConverterLogger _logger;

   public AnchorGridConverter(IAnchorGridConverterLogger logger)
   {
      _logger = logger;
   }

   protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
   {
      ArgumentNullException.ThrowIfNull(obj);
      var source = (SrcEnt.AnchorGrid)obj;
      string label = $"AnchorGrid {source.Name}";
      _logger.AnchorGridStarted(label);
      try
      {
         AnchorAssembly? anchorAssembly = source.AnchorAssembly is null ? null : ctx.Import<AnchorAssembly>(source.AnchorAssembly);

         // Positions are taken relative to the grid's own origin, so the connection point cancels
         // out, as in the bolt grid.
         LocalCoordinateSystem sourceLcs = source.LCS;
         IReadOnlyList<FastenerPositionWithSlottedHoles>? userPositions = source.Positions is { Count: > 0 }
            ? source.Positions.Select(pos =>
            {
               Vector3D d = Geometry3DMath.Subtract(pos, sourceLcs.Origin);
               return new FastenerPositionWithSlottedHoles
               {
                  X = Geometry3DMath.Dot(d, sourceLcs.XAxis),
                  Y = Geometry3DMath.Dot(d, sourceLcs.YAxis),
                  GridIndex = 0,
                  SlottedHoles = null,
               };
            }).ToImmutableList()
            : null;

         var anchorGrid = new Connection.Grids.AnchorGrid
         {
            Anchor = new GeneralAnchor
            {
               AnchorLength = source.AnchoringLength,
               AnchorAssembly = anchorAssembly,
               UserPositions = userPositions,
            },
            Geometry = new OrthogonalGeometry
            {
               ShearPlaneInThread = source.ShearInThread,
               TopLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
               BottomLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
               LeftLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
               RightLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
               RowsGridLayout = GridLayout.RowBased,
            },
            IsExploded = userPositions != null,
         };

         var scoped = additionalData as ConnectionScopedContext;
         var targets = OperationConverterHelpers.ConvertConnectedPartsToTargetsWithLcs(ctx,
            source.ConnectedParts, source.LCS, scoped?.MemberGeometricEntities);

         // The foundation block reaches evenly past the base plate, measured in the plate's plane.
         FoundationBlock? foundationBlock = null;
         if (source.SolidBlock is not null)
         {
            var basePlate = source.ConnectedParts.OfType<SrcEnt.Plate>().FirstOrDefault();
            foundationBlock = ctx.Import<FoundationBlock>(source.SolidBlock, basePlate is null ? null : ExtentOf(basePlate));
         }

         _logger.AnchorGridLcsOriginRaw(label, sourceLcs.Origin.X, sourceLcs.Origin.Y, sourceLcs.Origin.Z);
         LocalCoordinateSystem lcs = sourceLcs;
         if (scoped?.ConnectionPoint is Point3D connectionPoint)
         {
            lcs = lcs with { Origin = new Point3D(lcs.Origin.X - connectionPoint.X, lcs.Origin.Y - connectionPoint.Y, lcs.Origin.Z - connectionPoint.Z) };
            _logger.AnchorGridLcsOriginConnectionRelative(label, lcs.Origin.X, lcs.Origin.Y, lcs.Origin.Z, connectionPoint.X, connectionPoint.Y, connectionPoint.Z);
         }

         var operation = new AnchorGridOperation
         {
            Name = source.Name,
            IsActive = true,
            ConnectedItems = targets,
            AnchorGrid = anchorGrid,
            FoundationBlock = foundationBlock,
            DefinedBy = DefinedBy.Coordinates,
            CoordinateSystem = lcs,
         };
         _logger.AnchorGridSucceeded(operation.Id, label);
         return operation;
      }
      catch (Exception ex)
      {
         _logger.AnchorGridFailed(ex);
         throw;
      }
   }

   /// <summary>Width along the plate's X axis and height along its Y axis of the plate outline.</summary>
   private static PlateExtent ExtentOf(SrcEnt.Plate plate)
   {
      var vertices = OperationConverterHelpers.OutlineVertices(plate.Geometry);
      return vertices.Count == 0
         ? default
         : new PlateExtent(vertices.Max(v => v.X) - vertices.Min(v => v.X), vertices.Max(v => v.Y) - vertices.Min(v => v.Y));
   }
}
