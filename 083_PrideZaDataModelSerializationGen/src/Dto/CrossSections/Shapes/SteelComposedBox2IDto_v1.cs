/*
 * Version 1 DTO tagged "steel-composed-box-2i". It holds no dimensions of its own, only a nullable
 * Subshape Guid reference.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelComposedBox2IDto_v1 : EntityDto
{
    public override string TypeId => "steel-composed-box-2i";

    public override int Version => 1;

    /// <summary>Recorded <c>Subshape</c> reference.</summary>
    public Guid? Subshape { get; set; }
}
