using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one cross-section shape.
/// </summary>
public interface ICssShapeConverterLogger : IIdeaStructuredLogger
{
    void CssShapeStarted(Guid sourcePhysCssShapeId);
    void CssShapeSucceeded(Guid geomCssShapeId);
    void CssShapeFailed(Exception ex);
    void Properties(string shapeType);
}
