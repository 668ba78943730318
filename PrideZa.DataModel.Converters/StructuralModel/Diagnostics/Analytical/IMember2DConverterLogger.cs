using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one 2D member.
/// </summary>
public interface IMember2DConverterLogger : IIdeaStructuredLogger
{
    void Member2DStarted(string memberName);
    void Member2DSucceeded(Guid id, string memberName, int elementCount);
    void Member2DFailed(Exception ex);
}
