namespace PrideZa.Connections.PresentationLogic.Scene;

using System;

using ConModeler.ConnectionPlugIn;

using SyneLin.Connections.Model;

using PrideZa.ConnectionBasicTypes;

using static ConModeler.ConnectionPlugIn.ConnectionHeaderData;

/// <summary>
/// Load case-related info condensed for the scene.
/// See <see cref="ConnectionSceneViewModel"/>.
/// </summary>
/// <param name="CalcCase">Load case.</param>
/// <param name="AnalysisType">Connection type.</param>
/// <param name="Greyed">Whether to grey out load symbols.</param>
/// <param name="ShowBearingLabels">Whether to show bearing operation labels in the scene.</param>
/// <param name="IsBearingOperation">Test whether the operation is "onto-support" bearing.</param>
public sealed record ConnectionSceneLoads(
    ConnectionCalcCase CalcCase,
    AnalysisCheckType AnalysisType,
    bool Greyed,
    bool ShowBearingLabels,
    Func<int, bool> IsBearingOperation)
{
    /// <summary>
    /// Prepares the load info based on the file-stored data.
    /// May return <see langword="null"/> in case of trouble.
    /// </summary>
    /// <param name="repository"><see cref="ConnectionInputModel.DataRepository"/>.</param>
    /// <param name="setup"><see cref="ConnectionInputModel.Setup"/>.</param>
    /// <returns>Loads summary.</returns>
    public static ConnectionSceneLoads? From(IConnectionDataRepository? repository, ConnectionDrawingSetup setup) => repository!.GetLoadCase(setup.ActualIdLoadCase) is ConnectionCalcCase c
            ? new(c, repository.AnalysisType, setup.ActualViewType != TaskIdent.DesignAnalysis, setup.DisplayLoad, operationId => repository.DataWs.Beams.TryGetValue(operationId, out BeamData? o) && o.IsBearing)
            : null;

    /// <summary>
    /// Prepares the load info based on the memory-stored data.
    /// May return <see langword="null"/> in case of trouble.
    /// </summary>
    /// <param name="repository"><see cref="ConnectionInputModel.DataRepository"/>.</param>
    /// <param name="setup"><see cref="ConnectionInputModel.Setup"/>.</param>
    /// <returns>Loads summary.</returns>
    public static ConnectionSceneLoads? FromResults(IConnectionDataRepository? repository, ConnectionDrawingSetup setup)
    {
        // These are the same two presentations as ConnectionSceneCheck.IsCheckPicture; keep the
        // lists in step. Check pictures show results instead of loads, so no load info is built.
        if (setup.SelectedPresentation == eSelectedPresentation.FireCheck || setup.SelectedPresentation == eSelectedPresentation.FatigueCheck)
        {
            return null;
        }

        // From returns null when the load case id is not found. The null check below still handles
        // that case. A null repository throws here.
        ConnectionSceneLoads loads = From(repository, setup)!;

        // Result-based loads are never greyed. From greys them whenever the view is not design
        // analysis, so this override must stay after the call.
        return loads is null
            ? null
            : loads with { Greyed = false };
    }
}
