/*
 * Reads a weld that a command stores (material reference, size, type code; slot 105 or another slot)
 * back into the model's WeldData: the reverse of DataModel.WeldDataConverter.ConvertToObject. The intermittent flag of the
 * code is dropped here, since the intermittent geometry is read by the weld operation itself.
 */
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal static class WeldDataConverter
{
    /// <summary>
    /// Reads the weld of the fixed weld slot 105, where DataModel.WeldDataConverter.ConvertToLibData writes it.
    /// </summary>
    public static WeldData? ConvertFromLibData(LibItemData libData, IModelMaterialProvider materialProvider)
    {
        return ConvertFromObject(libData.ReadObject<WeldDataCmdProp>(105), materialProvider);
    }

    /// <summary>
    /// A null record gives null; a record without a material reference gives a weld without metal.
    /// </summary>
    public static WeldData? ConvertFromObject(WeldDataCmdProp? weld, IModelMaterialProvider materialProvider)
    {
        if (weld == null)
        {
            return null;
        }

        return new WeldData
        {
            Size = weld.Size,
            Type = ConvertType(weld.WeldType & ~WeldTypeCode.Intermittent),
            Material = weld.Material != null ? materialProvider.GetWeldMaterial(weld.Material) : null!,
        };
    }

    /// <summary>
    /// The codes WeldTypeCodes.Of writes map back one to one; any other code throws.
    /// </summary>
    private static WeldType ConvertType(WeldTypeCode code) => code switch
    {
        WeldTypeCode.Fillet => WeldType.Fillet,
        WeldTypeCode.CJP => WeldType.CJP,
        WeldTypeCode.PJP => WeldType.PJP,
        WeldTypeCode.ParallelFlank => WeldType.ParallelFlank,
        WeldTypeCode.Concave => WeldType.Concave,
        WeldTypeCode.Convex => WeldType.Convex,
        WeldTypeCode.Butt => WeldType.Butt,
        _ => throw new SwitchExpressionException(code),
    };
}
