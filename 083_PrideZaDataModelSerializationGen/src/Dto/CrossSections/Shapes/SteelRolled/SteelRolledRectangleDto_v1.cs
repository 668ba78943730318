/*
 * Version 1 DTO tagged "steel-rolled-rectangle" that stores only a height and a width.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledRectangleDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-rectangle";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
}
