/*
 * Converts a work plane into a normal-point work plane operation. Its origin is the plane's
 * reference point, optionally replaced or shifted using a tuple passed as additionalData. Start
 * and success are logged under a context string built from the plane's id.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Converts a source <see cref="WorkPlane"/> into a connection-layer
/// <see cref="WorkPlaneOperation"/>.
/// </summary>
public class WorkPlaneConverter(IWorkPlaneConverterLogger logger)
    : ModelItemConverter<WorkPlane, Entity, WorkPlaneOperation, Entity>
{
    private readonly IWorkPlaneConverterLogger _logger = logger;

    protected override Entity? ConvertInternal(
        IConverterContext<Entity, Entity> ctx,
        Entity obj,
        object? additionalData = null)
    {
        // The cast throws for a non-WorkPlane object, so the check below only catches a null obj.
        WorkPlane sourceWorkPlane = (WorkPlane)obj;
        if (sourceWorkPlane == null)
        {
            throw new ArgumentNullException(nameof(sourceWorkPlane));
        }

        string triggerContext = $"WorkPlane {sourceWorkPlane.Id}";
        _logger.WorkPlaneStarted(triggerContext);

        // Begin from the work plane's own reference point.
        Point3D basePlanePoint = sourceWorkPlane.PlanePoint;
        string? workPlaneName = sourceWorkPlane.Name;

        // Legacy 3-tuple layout compatibility: (OperationOffset, name, ReferencePoint).

        if (additionalData is (Point3D operationOffset, string legacyName, Point3D refPoint))
        {
            // In the three-element form, the origin is the supplied reference point minus the
            // offset, replacing the plane's own point. For example, refPoint (5,0,0) with offset
            // (2,0,0) gives origin (3,0,0).
            basePlanePoint = new Point3D(
                refPoint.X - operationOffset.X,
                refPoint.Y - operationOffset.Y,
                refPoint.Z - operationOffset.Z);

            // The tuple's name is used only when the work plane has no name of its own.
            if (string.IsNullOrEmpty(workPlaneName))
            {
                workPlaneName = legacyName;
            }
        }
        else if (additionalData is (Point3D legacyOffset, string namedLabel))
        {
            // The two-element form shifts the plane's own point by the offset instead.
            basePlanePoint = new Point3D(
                basePlanePoint.X - legacyOffset.X,
                basePlanePoint.Y - legacyOffset.Y,
                basePlanePoint.Z - legacyOffset.Z);

            if (string.IsNullOrEmpty(workPlaneName))
            {
                workPlaneName = namedLabel;
            }
        }

        // Any offset from additionalData is already folded into Origin here, while OffsetX stays
        // 0.
        WorkPlaneOperation operation = new()
        {
            Name = workPlaneName,
            IsActive = true,
            Method = WorkPlaneMethod.NormalPoint,
            NormalVector = sourceWorkPlane.NormalVector,
            OffsetX = 0d,
            Origin = basePlanePoint,
            NearIntersection = false,
        };

        _logger.WorkPlaneSucceeded(operation.Id, triggerContext);
        return operation;
    }
}
