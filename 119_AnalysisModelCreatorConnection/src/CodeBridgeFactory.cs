using PrideZa.ConnectionBasicTypes.SharedSettings;
using SyneLin.WsLibCssService;
using CI.StructModel.CodeEditions;

namespace AnalysisModelCreatorConnection;

/// <summary>
/// Factory for creating code bridge instances based on design code.
/// </summary>
public static class CodeBridgeFactory
{
    /// <summary>
    /// Creates the appropriate code bridge for the specified design code.
    /// </summary>
    /// <param name="designCode">The design code.</param>
    /// <param name="steelSettingsProvider">The steel settings provider.</param>
    /// <param name="codeEditionData">The code edition data (required for EN code).</param>
    /// <param name="analysisCheckType">The analysis check type (6 = horizontal tying).</param>
    /// <returns>The code bridge instance.</returns>
    public static ICodeBridge CreateCodeBridge(
        CodeType designCode,
        ISteelSettingsProvider steelSettingsProvider,
        ICodeEditionData codeEditionData,
        int analysisCheckType)
    {
        // CodeType.None builds the same EN bridge as CodeType.EN. EN needs codeEditionData because
        // its constructor throws on null. AISC also receives it, and the other codes ignore it.
        // Unlisted codes throw.
        return designCode switch
        {
            CodeType.EN => new CodeBridgeEN(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelEN>(), codeEditionData, IsHorizontalTying(analysisCheckType)),
            CodeType.AISC => new CodeBridgeAISC(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelUS>(), codeEditionData),
            CodeType.CAN => new CodeBridgeCAN(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelCAN>()),
            CodeType.AUS => new CodeBridgeAUS(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelAUS>()),
            CodeType.IND => new CodeBridgeIND(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelIND>()),
            CodeType.HKG => new CodeBridgeHKG(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelHKG>()),
            CodeType.CHINA => new CodeBridgeCHN(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelCHN>()),
            CodeType.RUS => new CodeBridgeRUS(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelRU>()),
            CodeType.None => new CodeBridgeEN(steelSettingsProvider.Get<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelEN>(), codeEditionData, IsHorizontalTying(analysisCheckType)),
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(designCode)
        };
    }

    /// <summary>
    /// Only check type 6 switches the EN bridge to gammaMu in place of gammaM2. Other codes never
    /// receive this flag.
    /// </summary>
    private static bool IsHorizontalTying(int analysisCheckType)
    {
        return analysisCheckType == 6;
    }
}
