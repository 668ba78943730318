namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;

using System.Collections.Generic;
using CI;
using PrideZa.CssData.Shapes;
using PrideZa.DataModel.Materials;

/// <summary>
/// UI callback for editing a general cross-section. Returns the user-edited shape along
/// with the material assignment.
/// </summary>
public interface IDataModelGeneralCrossSectionEditor
{
    /// <summary>
    /// Both partMaterials and the returned PartMaterials are keyed by part or weld id, and the
    /// edited shape comes back alongside them; null when the edit was cancelled.
    /// </summary>
    DataModelGeneralCrossSectionEdit? Edit(
        GeneralCrossSectionShapeData shape,
        IReadOnlyDictionary<int, MaterialBase> partMaterials,
        IReadOnlyList<MaterialBase> steels,
        CountryCode countryCode);
}
