using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one cut by a member into a cut operation.
/// </summary>
public interface ICutByMemberConverterLogger : IIdeaStructuredLogger
{
    void CutByMemberStarted(string cutName);
    void CutByMemberSucceeded(Guid id, string cutName);
    void CutByMemberFailed(Exception ex);
}
