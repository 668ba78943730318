/*
 * Converts a source pin group into a pin-grid operation. The pin is imported, explicit pin
 * positions become 2D offsets in the group's coordinate system, and connected parts become
 * targets. The coordinate-system origin is then moved relative to the connection point. When
 * positions are present the grid is marked exploded and its orthogonal layer lists stay empty, so
 * the user positions alone give the layout.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using System;
using System.Collections.Immutable;
using System.Linq;
using DmEnt = PrideZa.DataModel.Connection.Fasteners;
using SrcEnt = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

public class PinGridConverter : ModelItemConverter<SrcEnt.PinGrid, Entity, PinGridOperation, Entity>
{
  private readonly IPinGridConverterLogger _logger;

  public PinGridConverter(IPinGridConverterLogger logger)
  {
    _logger = logger;
  }

  protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
  {
    // Rejects a null source before the cast, since casting null would pass silently.
    ArgumentNullException.ThrowIfNull(obj, nameof(obj));
    var pinGrid = (SrcEnt.PinGrid)obj;

    var mgLabel = $"PinGrid {pinGrid.Id}";
    _logger.PinGridStarted(mgLabel);

    DmEnt.Pin pin = ctx.Import<DmEnt.Pin>(pinGrid.Pin);

    ImmutableList<FastenerPosition>? userPositions = null;
    // A null or empty position list leaves userPositions null, which also sets IsExploded to
    // false.
    if (pinGrid.Positions != null && pinGrid.Positions.Count > 0)
    {
      // The untranslated LCS is used here, so the later shift to the connection point does not
      // change these offsets.
      LocalCoordinateSystem sourceLcs = pinGrid.LCS;
      // Each position is projected onto the LCS axes by dot product, and the local Z part is
      // dropped. With origin (100,0,0), XAxis (0,1,0), YAxis (-1,0,0) and a position (100,50,0):
      // dx=0 and dy=50, so localX=50 and localY=0.
      userPositions = pinGrid.Positions.Select((pos, index) =>
      {
        // Translate position by source LCS origin to find offset relative to LCS origin
        double dx = pos.X - sourceLcs.Origin.X;
        double dy = pos.Y - sourceLcs.Origin.Y;
        double dz = pos.Z - sourceLcs.Origin.Z;

        // Project offsets onto source LCS XAxis and YAxis to get local X and Y coordinates
        double localX = dx * sourceLcs.XAxis.X + dy * sourceLcs.XAxis.Y + dz * sourceLcs.XAxis.Z;
        double localY = dx * sourceLcs.YAxis.X + dy * sourceLcs.YAxis.Y + dz * sourceLcs.YAxis.Z;

        return new FastenerPosition
        {
          X = localX,
          Y = localY,
          GridIndex = 0 // Source file does not contain grid index, connectednes discarded.
        };
      }).ToImmutableList();
    }

    PinGrid pg = new()
    {
      Pin = pin,
      Geometry = new OrthogonalGeometry
      {
        ShearPlaneInThread = false,
        TopLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
        BottomLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
        LeftLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
        RightLayers = new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty },
        RowsGridLayout = GridLayout.BothSides,
      },
      IsExploded = userPositions != null,
      UserPositions = userPositions,
    };

    EntityList<TargetBase> entityList = null;
    // Without a ConnectionScopedContext the member entity set is null and is passed on as such.
    var memberIds = (additionalData as ConnectionScopedContext)?.MemberGeometricEntities;
    entityList = OperationConverterHelpers.ConvertConnectedPartsToTargets(ctx, pinGrid.ConnectedParts, memberIds);

    LocalCoordinateSystem effectiveLcs = pinGrid.LCS;
    // Only the origin is shifted and the axes are kept. An origin of (1000,200,0) with connection
    // point (1000,0,0) becomes (0,200,0).
    if (additionalData is ConnectionScopedContext scopedContext)
    {
      effectiveLcs = effectiveLcs with
      {
        Origin = new Point3D(effectiveLcs.Origin.X - scopedContext.ConnectionPoint.X, effectiveLcs.Origin.Y - scopedContext.ConnectionPoint.Y, effectiveLcs.Origin.Z - scopedContext.ConnectionPoint.Z)
      };
    }

    // The source name is copied as it is, and DefinedBy is always FourCoordinates.
    PinGridOperation operation = new()
    {
      Name = pinGrid.Name,
      IsActive = true,
      ConnectedItems = entityList,
      PinGrid = pg,
      DefinedBy = DefinedBy.FourCoordinates,
      CoordinateSystem = effectiveLcs,
    };

    _logger.PinGridSucceeded(operation.Id, mgLabel);

    return operation;
  }
}
