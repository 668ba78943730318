namespace PrideZa.Connections.PresentationLogic.Scene;

using System.Collections.Generic;

using ConModeler.ConnectionPlugIn;

using PrideZa.ConnectionBasicTypes;

using static ConModeler.ConnectionPlugIn.ConnectionHeaderData;

/// <summary>
/// Check calculation results condensed for the scene.
/// See <see cref="ConnectionSceneViewModel"/>.
/// </summary>
/// <param name="Results">All results of the check.</param>
/// <param name="AnalysisType">Connection type.</param>
/// <param name="Limits">Check limits.</param>
/// <param name="Temperatures">Fire checks temperatures in Celsius for each operation; up to the lowest failed load.</param>
public sealed record ConnectionSceneCheck(
    CheckResultsData Results,
    AnalysisCheckType AnalysisType,
    ConnectionCheckLimits Limits,
    IReadOnlyList<double> Temperatures)
{
    /// <summary>
    /// Prepares all check results.
    /// </summary>
    /// <param name="repository"><see cref="ConnectionInputModel.DataRepository"/>.</param>
    /// <param name="setup"><see cref="ConnectionInputModel.Setup"/>.</param>
    /// <param name="checkSetup"><see cref="ConnectionInputModel.CheckSetup"/>.</param>
    /// <param name="resultsData"><see cref="ConnectionInputModel.Presenter"/>.<see cref="CI.Results.Presenter.ICheckForPresentation.ResultsData">ResultsData</see>.</param>
    /// <returns>Check summary.</returns>
    public static ConnectionSceneCheck? From(
        IConnectionDataRepository? repository,
        ConnectionDrawingSetup setup,
        CheckSetupData? checkSetup,
        GALVENO.Results.Presenter.IResultsData resultsData)
    {
        // The repository must not be null: it is dereferenced without a check and would throw.
        // Saved results may still come back null.
        CheckResultsData? results = repository!.GetCheckResultsDataSaved(checkSetup);
        // Temperatures are collected only for the fire-check presentation and only when saved
        // results exist. Every other case leaves the list null.
        List<double>? temperatures = setup.SelectedPresentation == eSelectedPresentation.FireCheck && results is not null ?
            [..CheckResultsDataOperation.Temperatures(results)]
            : null;

        // Outside fire check, Temperatures is passed as null despite its non-nullable type, so
        // readers must test the presentation before using it.
        return new(results!, repository!.AnalysisType, ConnectionCheckLimits.From(resultsData), temperatures!);
    }

    /// <summary>
    /// Determines whether any check is displayed in the scene.
    /// </summary>
    /// <param name="presentation">Result presentation to test.</param>
    /// <returns><see langword="true"/> if any check is displayed; <see langword="false"/> otherwise.</returns>
    public static bool IsCheckPicture(eSelectedPresentation presentation) => presentation == eSelectedPresentation.FireCheck || presentation == eSelectedPresentation.FatigueCheck;
}
