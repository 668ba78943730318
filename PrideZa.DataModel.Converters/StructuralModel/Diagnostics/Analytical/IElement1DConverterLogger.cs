using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one 1D element.
/// </summary>
public interface IElement1DConverterLogger : IIdeaStructuredLogger
{
    void Element1DStarted(string elementName);
    void Element1DSucceeded(Guid id, string elementName);
    void Element1DFailed(Exception ex);
}
