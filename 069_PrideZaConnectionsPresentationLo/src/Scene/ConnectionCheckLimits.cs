namespace PrideZa.Connections.PresentationLogic.Scene;

using GALVENO.Results.Presenter;

/// <summary>
/// Check-related limits for <see cref="IMemberCheckResultsDataInput.MccValue"/> color.
/// </summary>
/// <param name="WarnCheckLevel">Values above do not pass.</param>
/// <param name="OptimalCheckLevel">Values below are optimal.</param>
/// <param name="LimitPlasticStrain">Values above warn.</param>
/// <param name="WarnPlasticStrain">Values above warn.</param>
/// <param name="LimitPlasticStrainForHighStrengthSteel">Values above warn.</param>
/// <param name="WarningPlasticStrainForHighStrengthSteel">Values above warn.</param>
public readonly record struct ConnectionCheckLimits(
    double WarnCheckLevel,
    double OptimalCheckLevel,
    double LimitPlasticStrain,
    double WarnPlasticStrain,
    double LimitPlasticStrainForHighStrengthSteel,
    double WarningPlasticStrainForHighStrengthSteel)
{
    /// <summary>
    /// Extracts check-related limits from <paramref name="resultsData"/>.
    /// Note: is a utility because <see cref="CI"/> <c>ProjectController</c>
    /// exposes only <see cref="IResultsData"/> in the scene.<para/>
    /// May be replaced by explicit properties.
    /// </summary>
    /// <param name="resultsData"><see cref="ConnectionInputModel"/>.<see cref="ConnectionInputModel.Presenter">Presenter</see>.<see cref="ICheckForPresentation.ResultsData">ResultsData</see>.</param>
    /// <returns><see cref="ConnectionCheckLimits"/>.</returns>
    public static ConnectionCheckLimits From(IResultsData resultsData) => new(
            resultsData.WarnCheckLevel,
            resultsData.OptimalCheckLevel,
            resultsData.LimitPlasticStrain,
            resultsData.WarnPlasticStrain,
            resultsData.LimitPlasticStrainForHighStrengthSteel,
            resultsData.WarningPlasticStrainForHighStrengthSteel
        );
}
