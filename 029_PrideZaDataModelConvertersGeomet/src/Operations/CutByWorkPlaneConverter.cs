/*
 * Converts a source cut-by-work-plane definition into a member CutOperation whose cutter is a work
 * plane target. The cutting object is imported as a WorkPlaneOperation, and the modified object is
 * resolved through the scoped member-entity lookup and cast to a member target. For stiffening
 * members, MemberCutPartResolver chooses which end the plane removes, and that choice is stored on
 * the target. Method, plane and welds are fixed, and only direction, offset and extension come
 * from the source.
 */
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;
using System.Collections.Generic;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>Converts Source.Physical CutByWorkPlane cut operations to Connection CutOperation.</summary>
public class CutByWorkPlaneConverter : ModelItemConverter<CutByWorkPlane, Entity, PrideZa.DataModel.Connection.Operations.CutOperation, Entity>
{
   private readonly ICutByWorkPlaneConverterLogger _logger;
   private readonly CutOrientationConverter _cutOrientationConverter;

   public CutByWorkPlaneConverter(ICutByWorkPlaneConverterLogger logger, CutOrientationConverter cutOrientationConverter)
   {
      _logger = logger;
      _cutOrientationConverter = cutOrientationConverter;
   }

   protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
   {
      ArgumentNullException.ThrowIfNull(obj);
      // Throws InvalidCastException if obj is not a CutByWorkPlane.
      var source = (CutByWorkPlane)obj;
      string sourceId = $"CutByWorkPlane {source.Id}";
      _logger.CutByWorkPlaneStarted(sourceId);

      WorkPlaneOperation workPlaneOp = ctx.Import<WorkPlaneOperation>(source.CuttingObject);

      // ModifiedObject is the Member modified by the cut — mirror CutByMember pattern.
      IReadOnlyDictionary<Guid, Entity>? memberGeomEntities =
         (additionalData as ConnectionScopedContext)?.MemberGeometricEntities;

      var modifiedEntity = OperationConverterHelpers.ResolveSourceEntity(ctx, source.ModifiedObject, memberGeomEntities);
      // The modified object must map to a member target; a plate or other target throws
      // InvalidCastException.
      MemberTargetBase modified = (MemberTargetBase)OperationConverterHelpers.CreateTarget(modifiedEntity);

      // Resolve which part of the member the work plane cuts off and keep it on the target.
      if (modified is PrideZa.DataModel.Connection.Targets.StiffeningMemberTarget cutMemberTarget
            && source.ModifiedObject is Member sourceMember)
      {
         ConnectedBy? cutPart = MemberCutPartResolver.CutOffPart(sourceMember, source.CuttingObject);
         // When the resolver returns null, the target keeps whatever RemainingPart it was created
         // with.
         if (cutPart.HasValue)
         {
            modified = cutMemberTarget with { RemainingPart = cutPart.Value };
         }
      }

      // A work-plane cut always uses blanking, the Out plane and no welds on webs or flanges,
      // whatever the source specifies.
      var operation = new PrideZa.DataModel.Connection.Operations.CutOperation
      {
         Name = source.Name,
         IsActive = true,
         Member = modified,
         CutBy = new WorkPlaneTarget { Operation = workPlaneOp },
         CuttingMethod = CuttingMethod.Blanking,
         ExtendMember = source.ExtendBeforeCut,
         CuttingPlane = CuttingPlane.Out,
         Direction = _cutOrientationConverter.Convert(source.Direction),
         Offset = source.Offset,
         WebsWeld = OperationConverterHelpers.CreateNoWeld(),
         FlangesWeld = OperationConverterHelpers.CreateNoWeld(),
      };
      _logger.CutByWorkPlaneSucceeded(operation.Id, sourceId);

      return operation;
   }
}
