using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.PlateEditor;
using PrideZa.DataModel.Materials.Steel;

namespace PrideZa.DataModel.Connection.Geometry;

/// <summary>
/// A plate made by an operation: its material, thickness and the edits of its outline.
/// </summary>
public record Plate : Entity
{
    [Reference]
    public MaterialSteel? Material
    {
        get => GetRefNullable<MaterialSteel>();
        set => SetRef(value);
    }

    public double Thickness { get; set; }

    public IReadOnlyList<PlateShapeOperation>? ShapeOperations { get; set; }
}
