/*
 * Describes gusset plates joining timber members: a list of TimberGussetMember entries, each with
 * its own member, bolt grid and bolt offsets, plus plate settings shared by all of them. Its
 * PlateData is the only plate OperationPlates.Plates yields for this operation.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Gusset plates joining timber members [m].
/// </summary>
public record TimberGussetOperation : Operation
{
    /// <summary>
    /// Each listed entry is one joined member, so a joint of three timber members holds three
    /// entries.
    /// </summary>
    [Aggregate]
    public EntityList<TimberGussetMember> Members
    {
        get => GetRefList<TimberGussetMember>();
        init => SetRefList(value);
    }

    public TimberGussetPlateType PlateType { get; init; }

    public int PlateCount { get; init; }

    public double SurfaceOffset { get; init; }

    public double SinglePlateExtension { get; init; }

    /// <summary>
    /// When set, OperationPlates.Plates yields it with index 1, the index a PlateTarget uses for
    /// it; when null, no plate is yielded.
    /// </summary>
    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public bool ShearPlaneInThread { get; init; }

    public BoltShearTransfer ShearForceTransfer { get; init; }
}
