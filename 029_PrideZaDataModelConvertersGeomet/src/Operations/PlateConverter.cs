/*
 * Converts a source plate into a negative-volume plate operation when its role is a constructed
 * opening, or into a stiffening plate operation for every other role. Both carry the thickness,
 * the imported steel material and a polygon outline serialized from the plate geometry. Both are
 * placed by a coordinate system whose origin is shifted to the connection point when a
 * ConnectionScopedContext is given.
 */
using System;
using System.Text;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using DmEnt = PrideZa.DataModel.Connection.Geometry;
using DmOps = PrideZa.DataModel.Connection.Operations;
using DmPos = PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Source;
using SrcEnt = PrideZa.DataModel.Source.Physical.Entities;
using SrcMat = PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Geometric.Helpers;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

public class PlateConverter : ModelItemConverter<SrcEnt.Plate, Entity, Entity, Entity>
{
  private readonly IPlateConverterLogger _logger;
  // role converter is used to convert ConnectedElementRole to PlateType
  private readonly Common.ConnectedElementRoleConverter _connectedElementRoleConverter;

  public PlateConverter(IPlateConverterLogger logger, Common.ConnectedElementRoleConverter connectedElementRoleConverter)
  {
    _logger = logger;
    _connectedElementRoleConverter = connectedElementRoleConverter;
  }


  protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
  {
    // The cast passes null through, so the explicit check below is what rejects a null source;
    // another entity type throws InvalidCastException at the cast.
    var sourcePlate = (SrcEnt.Plate)obj;
    if (sourcePlate == null)
    {
      throw new ArgumentNullException(nameof(sourcePlate));
    }

    var plateLabel = $"Plate {sourcePlate.Id}";
    _logger.PlateStarted(plateLabel);

    var lcs = sourcePlate.LCS;

    // Only the origin is made relative to the connection point and the axes are kept; without the
    // context the source LCS is used as it stands.
    if (additionalData is ConnectionScopedContext scopedContext)
    {
      var translatedOrigin = new Point3D(
        lcs.Origin.X - scopedContext.ConnectionPoint.X,
        lcs.Origin.Y - scopedContext.ConnectionPoint.Y,
        lcs.Origin.Z - scopedContext.ConnectionPoint.Z);
      lcs = lcs with { Origin = translatedOrigin };
    }

    // A null or empty name is left as it is here; OperationNaming.FillDefaultNames fills such
    // names.
    var operationName = sourcePlate.Name;

    // An opening returns early, and its operation is built without a PlateType or a Weld.
    if (sourcePlate.ConnectedPlateType == SrcEnt.ConnectedElementRole.ConstructedOpening)
    {
      DmOps.NegativeVolumePlateOperation negPlateOp = new()
      {
        IsActive = true,
        Name = operationName,

        PlateData = new DmEnt.Plate()
        {
          Thickness = sourcePlate.Thickness,
          Material = ctx.Import<DataModel.Materials.Steel.MaterialSteel>(sourcePlate.Material),
        },
        Shape = DmOps.PlateShape.Polygon,
        PolygonData = GeometryStringConverter.Region2DToString(sourcePlate.Geometry),
        Positioning = new DmPos.CoordinateSystemPositioning()
        {
          CoordinateSystem = lcs
        }
      };

      _logger.PlateSucceeded(negPlateOp.Id, plateLabel);
      return negPlateOp;
    }

    // Every other role is mapped to a PlateType through the injected role converter, and the plate
    // starts with no weld.
    DmOps.StiffeningPlateOperation plateOp = new()
    {
      IsActive = true,
      Name = operationName,

      PlateData = new DmEnt.Plate()
      {
        Thickness = sourcePlate.Thickness,
        Material = ctx.Import<DataModel.Materials.Steel.MaterialSteel>(sourcePlate.Material),
      },
      PlateType = _connectedElementRoleConverter.Convert(sourcePlate.ConnectedPlateType),
      Shape = DmOps.PlateShape.Polygon,
      PolygonData = GeometryStringConverter.Region2DToString(sourcePlate.Geometry),
      Positioning = new DmPos.CoordinateSystemPositioning()
      {
        CoordinateSystem = lcs
      },
      Weld = Common.OperationConverterHelpers.CreateNoWeld()
    };

    _logger.PlateSucceeded(plateOp.Id, plateLabel);
    return plateOp;
  }
}
