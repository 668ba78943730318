using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting a structural model into an analytical source model, and of converting its results.
/// </summary>
public interface IAnalyticalModelConverterLogger : IIdeaStructuredLogger
{
    void AnalyticalModelStarted();
    void AnalyticalModelSucceeded(Guid id, TimeSpan elapsed, int member1DCount, int element1DCount, int member2DCount, int element2DCount, int nodeCount, int loadCaseCount, int loadCombinationCount);
    void AnalyticalModelFailed(Exception ex);
    void ResultsConversionStarted();
    void ResultsConversionSucceeded(TimeSpan elapsed, int element1DCount, int loadCaseCount);
    void ResultsConversionFailed(Exception ex);
}
