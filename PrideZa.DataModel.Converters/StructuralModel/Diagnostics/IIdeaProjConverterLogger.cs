using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics;

/// <summary>
/// Structured log of converting a whole project: opening it, and success or failure with the project's id, code, origin and source application.
/// </summary>
public interface IIdeaProjConverterLogger : IIdeaStructuredLogger
{
    void ConvertingStarted();
    void OpeningProject(string projectPath);
    void ConvertingSucceeded(Guid projectId, CI.CountryCode countryCode, PrideZa.OriginType origin, string sourceAppName, TimeSpan elapsed, int memberCount, int connectionCount);
    void ConvertingFailed(Guid projectId, CI.CountryCode countryCode, PrideZa.OriginType origin, string sourceAppName, TimeSpan elapsed, Exception ex);
}
