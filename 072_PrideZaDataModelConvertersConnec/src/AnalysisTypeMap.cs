/*
 * Maps the analysis a data-model connection is checked by to the analysis check the stored
 * connection keeps, and back. Fatigue is fatigue, the stiffness analysis is the one under service
 * loads, and every other analysis of the stored connection is the ultimate limit state.
 */
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Loading;

namespace PrideZa.DataModel.Converters.Connection;

internal static class AnalysisTypeMap
{
    public static ConnectionHeaderData.AnalysisCheckType ToAnalysisCheck(AnalysisType analysisType) => analysisType switch
    {
        AnalysisType.UltimateLimitState => ConnectionHeaderData.AnalysisCheckType.All,
        AnalysisType.ServiceLimitState => ConnectionHeaderData.AnalysisCheckType.Stiffness,
        AnalysisType.FatigueLimitState => ConnectionHeaderData.AnalysisCheckType.Fatique,
        _ => throw new SwitchExpressionException(analysisType),
    };

    public static AnalysisType ToAnalysisType(ConnectionHeaderData.AnalysisCheckType analysisCheck) => analysisCheck switch
    {
        ConnectionHeaderData.AnalysisCheckType.Fatique => AnalysisType.FatigueLimitState,
        ConnectionHeaderData.AnalysisCheckType.Stiffness => AnalysisType.ServiceLimitState,
        _ => AnalysisType.UltimateLimitState,
    };
}
