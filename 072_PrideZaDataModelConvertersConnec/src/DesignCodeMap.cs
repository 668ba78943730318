/*
 * Maps the design code of a data-model connection to the code type of the stored connection and
 * back. Each of the eight codes has one code type; a code type of no data-model code throws.
 */
using System.Runtime.CompilerServices;
using PrideZa.DataModel.Connection;
using SyneLin.WsLibCssService;

namespace PrideZa.DataModel.Converters.Connection;

internal static class DesignCodeMap
{
    public static CodeType ToCodeType(DesignCode designCode) => designCode switch
    {
        DesignCode.EN => CodeType.EN,
        DesignCode.USA => CodeType.AISC,
        DesignCode.CAN => CodeType.CAN,
        DesignCode.AUS => CodeType.AUS,
        DesignCode.RUS => CodeType.RUS,
        DesignCode.CHN => CodeType.CHINA,
        DesignCode.HKG => CodeType.HKG,
        DesignCode.IND => CodeType.IND,
        _ => throw new SwitchExpressionException(designCode),
    };

    /// <summary>The Eurocode with a national annex is the Eurocode of the data model.</summary>
    public static DesignCode ToDesignCode(CodeType codeType) => codeType switch
    {
        CodeType.EN or CodeType.EurocodeNationalAnnex => DesignCode.EN,
        CodeType.AISC => DesignCode.USA,
        CodeType.CAN => DesignCode.CAN,
        CodeType.AUS => DesignCode.AUS,
        CodeType.RUS => DesignCode.RUS,
        CodeType.CHINA => DesignCode.CHN,
        CodeType.HKG => DesignCode.HKG,
        CodeType.IND => DesignCode.IND,
        _ => throw new SwitchExpressionException(codeType),
    };
}
