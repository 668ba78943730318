using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one cut by a work plane into a cut operation.
/// </summary>
public interface ICutByWorkPlaneConverterLogger : IIdeaStructuredLogger
{
    void CutByWorkPlaneStarted(string cutName);
    void CutByWorkPlaneSucceeded(Guid id, string cutName);
    void CutByWorkPlaneFailed(Exception ex);
}
