using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one work plane into a connection operation.
/// </summary>
public interface IWorkPlaneConverterLogger : IIdeaStructuredLogger
{
    void WorkPlaneStarted(string workPlaneName);
    void WorkPlaneSucceeded(Guid id, string workPlaneName);
    void WorkPlaneFailed(Exception ex);
}
