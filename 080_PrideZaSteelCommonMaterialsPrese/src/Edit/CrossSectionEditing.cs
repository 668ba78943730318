using System.Runtime.CompilerServices;
using PrideZa.CssShapes.Models;
using PrideZa.DataModel.CrossSections;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using PrideZa.PropertyGrid;

namespace PrideZa.SteelCommon.Materials.PresentationLogic.Edit;

/// <summary>Turns an edited editor model back into the cross-section it was made from.</summary>
public interface ICrossSectionCssModelConverter
{
    SingleComponentCrossSection ToCrossSection(ICssModel model, SingleComponentCrossSection original, DataModelMaterialSource materials);
}

/// <summary>The converter of the cross-section editor adapter (090).</summary>
public sealed class CrossSectionCssModelConverter(DataModelCrossSectionConverter converter) : ICrossSectionCssModelConverter
{
    public SingleComponentCrossSection ToCrossSection(ICssModel model, SingleComponentCrossSection original, DataModelMaterialSource materials)
        => converter.ToCrossSection(model, original, materials);
}

/// <summary>Installs the shape editing of a cross-section (shape slots, dialogs) on a property grid.</summary>
public interface ICssShapeEditingRegistrar
{
    void Register(IPropertyGrid propertyGrid);

    /// <summary>Re-reads the settings (units) the shape slots show their values in.</summary>
    void RefreshSettings(IPropertyGrid propertyGrid);

    /// <summary>Forgets what was cached for the cross-section shown before.</summary>
    void ResetForNewCrossSection();
}

/// <summary>The characteristics of the cross-section an editor model stands for, for the grid to show beside it.</summary>
public static class CrossSectionCharacteristicsLookup
{
    private static readonly ConditionalWeakTable<ICssModel, CrossSectionCharacteristics> Table = new();

    public static void Set(ICssModel model, CrossSectionCharacteristics? characteristics)
    {
        if (characteristics == null)
        {
            Table.Remove(model);
        }
        else
        {
            Table.AddOrUpdate(model, characteristics);
        }
    }

    public static CrossSectionCharacteristics? Get(ICssModel model) => Table.TryGetValue(model, out var found) ? found : null;
}
