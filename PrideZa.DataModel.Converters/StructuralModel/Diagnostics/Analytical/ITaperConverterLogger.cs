using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one taper.
/// </summary>
public interface ITaperConverterLogger : IIdeaStructuredLogger
{
    void TaperStarted();
    void TaperSucceeded(Guid id, int spanCount);
    void TaperFailed(Exception ex);
}
