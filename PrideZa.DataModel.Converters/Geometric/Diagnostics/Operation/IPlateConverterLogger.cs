using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one plate into a connection operation.
/// </summary>
public interface IPlateConverterLogger : IIdeaStructuredLogger
{
    void PlateStarted(string plateName);
    void PlateSucceeded(Guid id, string plateName);
    void PlateFailed(Exception ex);
}
