/*
 * Serialized record of a cut made by a member, version 1. Weld, modified and cutting objects are
 * stored only as nullable Guid ids. Method, orientation, plane choice and cut part are enum
 * values.
 */
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class CutByMemberDto_v1 : EntityDto
{
    public override string TypeId => "cut-by-member";
    public override int Version => 1;

    public Guid? Weld { get; set; }

    public Guid? FlangeWeld { get; set; }

    public CutMethod Method { get; set; }

    /// <summary>
    /// Orientation and Direction share the CutOrientation type but are separate values, and each is
    /// written independently.
    /// </summary>
    public CutOrientation Orientation { get; set; }

    public DistanceComparison PlaneOnCuttingObject { get; set; }

    public CutPart CutPart { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Null means no modified object is recorded; the cutting object below follows the same rule.
    /// </summary>
    public Guid? ModifiedObject { get; set; }

    public Guid? CuttingObject { get; set; }

    public CutOrientation Direction { get; set; }

    public double Offset { get; set; }

    public bool ExtendBeforeCut { get; set; }
}
