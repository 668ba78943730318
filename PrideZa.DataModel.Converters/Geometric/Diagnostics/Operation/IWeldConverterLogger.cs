using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one weld into a weld operation, with a skipped material and an approximated intermittent weld.
/// </summary>
public interface IWeldConverterLogger : IIdeaStructuredLogger
{
    void WeldStarted(string weldName);
    void WeldSucceeded(Guid id, string weldName);
    void WeldFailed(Exception ex);
    void WeldMaterialSkipped(string weldName, string sourceMaterialTypeName);
    void WeldIntermittentApproximated(string weldName, string approximation);
}
