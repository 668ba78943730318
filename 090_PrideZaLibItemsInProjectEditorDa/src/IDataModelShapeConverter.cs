namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;

using System.Collections.Generic;
using PrideZa.CssData.Shapes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Bidirectional bridge between the strongly-typed <see cref="ICssShape"/> hierarchy
/// and the legacy <see cref="Shape"/>.
/// </summary>
public interface IDataModelShapeConverter
{
    // --- Forward: legacy DataModel CrossSections.Shapes.Shape  -> ICssShape
    ICssShape ToCssShape(Shape shape);

    /// <summary>
    /// Returns the per-id weld data of a legacy <see cref="Shape"/>.
    /// </summary>
    IReadOnlyDictionary<int, WeldData> GetWelds(Shape shape);

    // --- Reverse: ICssShape -> legacy DataModel CrossSections.Shapes.Shape
    Shape ToDataModelShape(ICssShape shape, Shape original, IReadOnlyList<MaterialWelding>? weldMaterials);

    /// <summary>
    /// Same conversion as the overload above but with no original legacy shape to pass. Both
    /// overloads take weldMaterials as nullable, so implementations must handle null.
    /// </summary>
    Shape ToDataModelShape(ICssShape shape, IReadOnlyList<MaterialWelding>? weldMaterials);
}
