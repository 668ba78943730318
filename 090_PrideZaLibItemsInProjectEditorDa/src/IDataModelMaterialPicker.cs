namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;

using PrideZa.CssData.Shapes;
using PrideZa.DataModel.Materials;
using System;

/// <summary>
/// Picks a <see cref="MaterialBase"/> for a given <see cref="MaterialSlotType"/>
/// and passes it to <paramref name="onPicked"/>.
/// </summary>
public interface IDataModelMaterialPicker
{
    /// <summary>
    /// The material is delivered through onPicked rather than returned, so it may arrive after Pick
    /// returns.
    /// </summary>
    void Pick(MaterialSlotType slotType, Action<MaterialBase> onPicked);
}
