/*
 * Version 1 DTO tagged "steel-rolled-double-l". It stores a distance, three independent
 * orientation flags (OpenSideInward, ShortLegUp and MirrorY), and a nullable Subshape Guid
 * reference.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelRolledDoubleLDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-double-l";

    public override int Version => 1;

    public double Distance { get; set; }
    public bool OpenSideInward { get; set; }
    public bool ShortLegUp { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>Subshape</c> reference.</summary>
    public Guid? Subshape { get; set; }
}
