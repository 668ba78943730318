using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting a physical source model into a geometric model: start, success with the counts of what it holds, failure.
/// </summary>
public interface IGeometricModelConverterLogger : IIdeaStructuredLogger
{
    void GeometricModelStarted();
    void GeometricModelSucceeded(Guid id, TimeSpan elapsed, int memberCount, int connectionCount, int connGroupCount, int steelMatCount, int boltAssemblyCount, int anchorAssemblyCount, int boltGradeCount, int headedStudGradeCount, int concreteMatCount, int reinfMatCount, int weldMatCount, int pinCount);
    void GeometricModelFailed(Exception ex);
}
