/*
 * Version 1 DTO tagged "steel-rolled-double-i". It stores a distance and a nullable Subshape Guid
 * reference, which is null when unset.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelRolledDoubleIDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-double-i";

    public override int Version => 1;

    public double Distance { get; set; }
    /// <summary>Recorded <c>Subshape</c> reference.</summary>
    public Guid? Subshape { get; set; }
}
