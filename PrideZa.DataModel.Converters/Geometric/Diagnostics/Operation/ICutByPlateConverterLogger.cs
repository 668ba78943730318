using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one cut by a plate into a cut operation.
/// </summary>
public interface ICutByPlateConverterLogger : IIdeaStructuredLogger
{
    void CutByPlateStarted(string cutName);
    void CutByPlateSucceeded(Guid id, string cutName);
    void CutByPlateFailed(Exception ex);
}
