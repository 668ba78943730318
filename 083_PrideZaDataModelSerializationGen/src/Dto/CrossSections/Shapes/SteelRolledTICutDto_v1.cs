/*
 * Version 1 DTO tagged "steel-rolled-ti-cut". It stores a cut height, a MirrorY flag and a
 * nullable Subshape Guid reference.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelRolledTICutDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-ti-cut";

    public override int Version => 1;

    public double CutHeight { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>Subshape</c> reference.</summary>
    public Guid? Subshape { get; set; }
}
