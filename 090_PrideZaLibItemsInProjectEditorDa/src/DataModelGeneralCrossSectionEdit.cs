namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;

using System.Collections.Generic;
using PrideZa.CssData.Shapes;
using PrideZa.DataModel.Materials;

/// <summary>
/// Result of editing a general cross-section via an editor (UI callback).
/// PartMaterials holds the material assignment per shape part / weld id.
/// </summary>
public sealed record DataModelGeneralCrossSectionEdit(
    GeneralCrossSectionShapeData Shape,
    IReadOnlyDictionary<int, MaterialBase> PartMaterials);
