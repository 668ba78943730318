/*
 * Converts a source cut-by-plate definition into a PlateCutOperation when it modifies a plate, or
 * a CutOperation when it modifies a member. Weld, cutting method and direction are converted once
 * up front and shared by both branches. The cutting object is imported directly and must map to a
 * PlateTarget before the modified object is even resolved. The modified object goes through the
 * scoped member-entity lookup like the other cut converters. The member branch fixes the cutting
 * plane to Out instead of reading it from the source.
 */
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>Converts Source.Physical CutByPlate cut operations to Connection CutOperation or PlateCutOperation.</summary>
public class CutByPlateConverter : ModelItemConverter<CutByPlate, Entity, PrideZa.DataModel.Connection.Operations.CutOperation, Entity>
{
   private readonly ICutByPlateConverterLogger _logger;
   private readonly CutMethodConverter _cutMethodConverter;
   private readonly CutOrientationConverter _cutOrientationConverter;

   public CutByPlateConverter(ICutByPlateConverterLogger logger, CutMethodConverter cutMethodConverter, CutOrientationConverter cutOrientationConverter)
   {
      _logger = logger;
      _cutMethodConverter = cutMethodConverter;
      _cutOrientationConverter = cutOrientationConverter;
   }

   protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
   {
      ArgumentNullException.ThrowIfNull(obj);

      // Throws InvalidCastException if obj is not a CutByPlate.
      var source = (CutByPlate)obj;
      string sourceId = $"CutByPlate {source.Id}";
      _logger.CutByPlateStarted(sourceId);

      // A null source weld becomes an explicit no-weld value shared by both branches.
      var weld = source.Weld != null
         ? ctx.Import<Materials.Welding.WeldData>(source.Weld)
         : OperationConverterHelpers.CreateNoWeld();
      Connection.Operations.CuttingMethod cuttingMethod = _cutMethodConverter.Convert(source.Method);
      CuttingDirection cuttingDirection = _cutOrientationConverter.Convert(source.Orientation);

      // Unlike the modified object, the cutting object is imported through the context without
      // consulting the member geometric entities.
      var cuttingObjectTarget = ctx.Import<Entity>(source.CuttingObject);
      // The cast throws InvalidCastException if the imported entity is not an Operation, before
      // the plate check below runs.
      TargetBase cutBy = OperationConverterHelpers.CreateTarget((Operation)cuttingObjectTarget);
      // This check runs before the modified object is resolved, so a non-plate cutter fails early;
      // the message tolerates a null target by printing "null".
      if (cutBy is not PlateTarget)
      {
         throw new InvalidOperationException($"{sourceId}: cutting object '{source.CuttingObject.GetType().Name}' mapped to '{cutBy?.GetType().Name ?? "null"}', but a plate cut requires a {nameof(PlateTarget)}.");
      }

      IReadOnlyDictionary<Guid, Entity>? memberGeomEntities =
         (additionalData as ConnectionScopedContext)?.MemberGeometricEntities;

      var modifiedEntity = OperationConverterHelpers.ResolveSourceEntity(ctx, source.ModifiedObject, memberGeomEntities);
      TargetBase modified = OperationConverterHelpers.CreateTarget(modifiedEntity);

      // A plate modified by a plate keeps its front side; Orientation, ExtendBeforeCut and
      // FlangeWeld are not used in this branch.
      if (modified is PlateTarget plateTarget)
      {
         var plateCutOperation = new PrideZa.DataModel.Connection.Operations.PlateCutOperation
         {
            Name = source.Name,
            IsActive = true,
            ModifiedObject = plateTarget,
            CutBy = cutBy,
            CuttingMethod = cuttingMethod,
            RemainingPart = PrideZa.DataModel.Connection.Geometry.PlateSide.FrontSide,
            Offset = source.Offset,
            Weld = weld,
         };
         _logger.CutByPlateSucceeded(plateCutOperation.Id, sourceId);

         return plateCutOperation;
      }

      Materials.Welding.WeldData flangesWeld = OperationConverterHelpers.ResolveFlangeWeld(ctx, source.FlangeWeld, weld);

      // Member plate-cut: produce CutOperation for the modified member
      DataModel.Connection.Targets.MemberTargetBase memberTarget = (DataModel.Connection.Targets.MemberTargetBase)modified;
      // CuttingPlane is always Out here because the source carries no plane choice for plate
      // cutters.
      var cutOperation = new PrideZa.DataModel.Connection.Operations.CutOperation
      {
         Name = source.Name,
         IsActive = true,
         Member = memberTarget,
         CutBy = cutBy,
         CuttingMethod = cuttingMethod,
         ExtendMember = source.ExtendBeforeCut,
         CuttingPlane = CuttingPlane.Out,
         Direction = cuttingDirection,
         Offset = source.Offset,
         WebsWeld = weld,
         FlangesWeld = flangesWeld,
      };
      _logger.CutByPlateSucceeded(cutOperation.Id, sourceId);

      return cutOperation;
   }
}
