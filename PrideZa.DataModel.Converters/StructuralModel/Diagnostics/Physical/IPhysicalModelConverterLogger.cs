using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Physical;

/// <summary>
/// Structured log of converting a structural model into a physical source model.
/// </summary>
public interface IPhysicalModelConverterLogger : IIdeaStructuredLogger
{
    void PhysicalModelStarted();
    void PhysicalModelSucceeded(Guid id, TimeSpan elapsed, int memberCount, int connectionCount, int materialCount, int crossSectionCount, int boltAssemblyCount, int pinCount);
    void PhysicalModelFailed(Exception ex);
}
