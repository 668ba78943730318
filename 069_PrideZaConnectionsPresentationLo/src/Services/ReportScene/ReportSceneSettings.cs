namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <inheritdoc cref="IReportSceneSettings"/>
public sealed class ReportSceneSettings : IReportSceneSettings
{
    /// <inheritdoc/>
    public bool UseNewScene { get; set; }

    /// <inheritdoc/>
    public Compare.ISceneCompareOutput? CompareOutput { get; set; }
}
