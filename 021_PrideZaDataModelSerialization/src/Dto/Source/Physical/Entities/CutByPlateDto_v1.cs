/*
 * Serialized record of a cut made by a plate, version 1. Weld, modified and cutting objects are
 * nullable Guid ids, and method and orientation are enum values, with an offset and an extend
 * flag.
 */
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

internal sealed class CutByPlateDto_v1 : EntityDto
{
    public override string TypeId => "cut-by-plate";
    public override int Version => 1;

    public Guid? Weld { get; set; }

    public Guid? FlangeWeld { get; set; }

    public CutMethod Method { get; set; }

    public CutOrientation Orientation { get; set; }

    public int SourceId { get; set; }

    public string OriginalModelId { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Null when no modified object is recorded; only its id is stored.
    /// </summary>
    public Guid? ModifiedObject { get; set; }

    public Guid? CuttingObject { get; set; }

    public CutOrientation Direction { get; set; }

    public double Offset { get; set; }

    public bool ExtendBeforeCut { get; set; }
}
