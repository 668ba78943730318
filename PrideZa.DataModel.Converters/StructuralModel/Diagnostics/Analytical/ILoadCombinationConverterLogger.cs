using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one load combination, with its type and item count.
/// </summary>
public interface ILoadCombinationConverterLogger : IIdeaStructuredLogger
{
    void LoadCombinationStarted(string combinationName);
    void LoadCombinationSucceeded(Guid id, string combinationName, string combiType, string combiCalculationType, int loadItemCount);
    void LoadCombinationFailed(Exception ex);
}
