using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one 1D member.
/// </summary>
public interface IMember1DConverterLogger : IIdeaStructuredLogger
{
    void Member1DStarted(string memberName);
    void Member1DSucceeded(Guid id, string memberName, int elementCount);
    void Member1DFailed(Exception ex);
}
