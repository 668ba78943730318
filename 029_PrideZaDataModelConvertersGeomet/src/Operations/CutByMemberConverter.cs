/*
 * Converts a source cut-by-member definition into either a plate cut or a member cut, depending on
 * what the cut modifies. The cutting and modified objects are resolved through the same helper,
 * using member geometric entities from a ConnectionScopedContext when one is supplied, and each is
 * wrapped as a target. A plate target yields a PlateCutOperation with a single weld. Anything else
 * is treated as a member and yields a CutOperation with separate web and flange welds, plus plane,
 * direction and extension settings.
 */
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>Converts Source.Physical CutByMember cut operations to Connection CutOperation.</summary>
public class CutByMemberConverter : ModelItemConverter<CutByMember, Entity, PrideZa.DataModel.Connection.Operations.CutOperation, Entity>
{
   private readonly ICutByMemberConverterLogger _logger;
   private readonly CutMethodConverter _cutMethodConverter;
   private readonly CutOrientationConverter _cutOrientationConverter;
   private readonly DistanceComparisonConverter _distanceComparisonConverter;

   public CutByMemberConverter(ICutByMemberConverterLogger logger, CutMethodConverter cutMethodConverter, CutOrientationConverter cutOrientationConverter, DistanceComparisonConverter distanceComparisonConverter)
   {
      _logger = logger;
      _cutMethodConverter = cutMethodConverter;
      _cutOrientationConverter = cutOrientationConverter;
      _distanceComparisonConverter = distanceComparisonConverter;
   }

   protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
   {
      ArgumentNullException.ThrowIfNull(obj);

      // Throws InvalidCastException if obj is not a CutByMember.
      var source = (CutByMember)obj;
      var sourceId = $"CutByMember {source.Id}";
      _logger.CutByMemberStarted(sourceId);

      IReadOnlyDictionary<Guid, Entity>? memberGeomEntities =
         (additionalData as ConnectionScopedContext)?.MemberGeometricEntities;

      // Both objects go through the same resolution, so either may be a plate or a member entity
      // from the scoped lookup.
      var cuttingEntity = OperationConverterHelpers.ResolveSourceEntity(ctx, source.CuttingObject, memberGeomEntities);
      var modifiedEntity = OperationConverterHelpers.ResolveSourceEntity(ctx, source.ModifiedObject, memberGeomEntities);

      TargetBase cutBy = OperationConverterHelpers.CreateTarget(cuttingEntity);
      TargetBase modified = OperationConverterHelpers.CreateTarget(modifiedEntity);

      // A missing source weld becomes an explicit no-weld value, so neither branch ever receives a
      // null weld.
      var weld = source.Weld != null
         ? ctx.Import<Materials.Welding.WeldData>(source.Weld)
         : OperationConverterHelpers.CreateNoWeld();

      // The plate branch always keeps the front side and ignores Orientation,
      // PlaneOnCuttingObject, ExtendBeforeCut and FlangeWeld.
      if (modified is PlateTarget plateTarget)
      {
         var plateCutOperation = new PrideZa.DataModel.Connection.Operations.PlateCutOperation
         {
            Name = source.Name,
            IsActive = true,
            ModifiedObject = plateTarget,
            CutBy = cutBy,
            CuttingMethod = _cutMethodConverter.Convert(source.Method),
            RemainingPart = PrideZa.DataModel.Connection.Geometry.PlateSide.FrontSide,
            Offset = source.Offset,
            Weld = weld,
         };

         _logger.CutByMemberSucceeded(plateCutOperation.Id, sourceId);

         return plateCutOperation;
      }

      // The resolved web weld is passed alongside the source flange weld.
      Materials.Welding.WeldData flangesWeld = OperationConverterHelpers.ResolveFlangeWeld(ctx, source.FlangeWeld, weld);

      // Both targets are cast to MemberTargetBase, so a cutting or modified target of any other
      // kind throws InvalidCastException here.
      var cutOperation = new PrideZa.DataModel.Connection.Operations.CutOperation
      {
         Name = source.Name,
         IsActive = true,
         Member = (MemberTargetBase)modified,
         CutBy = (MemberTargetBase)cutBy,
         CuttingMethod = _cutMethodConverter.Convert(source.Method),
         ExtendMember = source.ExtendBeforeCut,
         CuttingPlane = _distanceComparisonConverter.Convert(source.PlaneOnCuttingObject),
         Direction = _cutOrientationConverter.Convert(source.Orientation),
         Offset = source.Offset,
         WebsWeld = weld,
         FlangesWeld = flangesWeld,
      };
      _logger.CutByMemberSucceeded(cutOperation.Id, sourceId);

      return cutOperation;
   }
}
