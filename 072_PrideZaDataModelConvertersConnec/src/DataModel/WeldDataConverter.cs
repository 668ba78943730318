/*
 * Turns a model weld description into the engine's weld property object, either returned for the
 * caller to place or written directly into slot 105.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.WsLib;
using PrideZa.DataModel.Converters.CrossSections;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class WeldDataConverter
{
    /// <summary>
    /// Slot 105 is the fixed weld slot. Both the cap plate weld and the general weld operation
    /// write here.
    /// </summary>
    public static void ConvertToLibData(WeldData weldData, LibItemData libData, IDataContractMaterialProvider materialProvider)
    {
        libData.WriteObject(105, ConvertToObject(weldData, materialProvider));
    }

    /// <summary>
    /// Builds the <see cref="WeldDataCmdProp"/> without writing it to a LibItemData.
    /// </summary>
    public static WeldDataCmdProp ConvertToObject(WeldData weldData, IDataContractMaterialProvider materialProvider)
    {
        // A null weld material gives a null Material, and the provider is not asked in that case.
        // Size is passed through, and the type goes through WeldTypeCodes.
        return new WeldDataCmdProp
        {
            Material = weldData.MaterialOrNull() is { } material ? materialProvider.GetWeldMaterial(material) : null,
            Size = weldData.Size,
            WeldType = WeldTypeCodes.Of(weldData.Type),
        };
    }
}
