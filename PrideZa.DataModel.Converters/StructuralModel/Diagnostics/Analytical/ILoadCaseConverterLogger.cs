using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one load case, with its type and load counts.
/// </summary>
public interface ILoadCaseConverterLogger : IIdeaStructuredLogger
{
    void LoadCaseStarted(string loadCaseName);
    void LoadCaseSucceeded(Guid id, string loadCaseName, string loadCaseType, string loadCaseSubType, int loadsInPointCount, int loadsOnSurfaceCount);
    void LoadCaseFailed(Exception ex);
}
