using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one 2D element.
/// </summary>
public interface IElement2DConverterLogger : IIdeaStructuredLogger
{
    void Element2DStarted(string elementName);
    void Element2DSucceeded(Guid id, string elementName, int vertexCount);
    void Element2DFailed(Exception ex);
}
