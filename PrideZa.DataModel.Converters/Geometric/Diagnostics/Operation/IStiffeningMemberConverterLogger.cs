using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one member into a stiffening member operation.
/// </summary>
public interface IStiffeningMemberConverterLogger : IIdeaStructuredLogger
{
    void StiffeningMemberStarted(string memberName);
    void StiffeningMemberSucceeded(Guid id, string memberName);
    void StiffeningMemberFailed(Exception ex);
}
