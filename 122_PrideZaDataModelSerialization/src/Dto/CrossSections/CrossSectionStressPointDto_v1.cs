/*
 * Version-1 record of a stress point. It derives from ValueDto, so it is nested inside its owner's
 * record, as in MultiComponentCrossSectionDto_v1.StressPoints, instead of being referenced by Id.
 */
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Serialization.Dto;

namespace PrideZa.DataModel.Serialization.Dto.CrossSections;

internal sealed class CrossSectionStressPointDto_v1 : ValueDto
{
    public override string TypeId => "cross-section-stress-point";

    public override int Version => 1;

    public int Id { get; set; }
    public int PartId { get; set; }
    public int PartInsertPoint { get; set; }
    public double OffsetY { get; set; }
    public double OffsetZ { get; set; }
    public CrossSectionStressPointType PointType { get; set; }
    public double SectionAngle { get; set; }
    public bool UserDefined { get; set; }
    public int Index { get; set; }
}
