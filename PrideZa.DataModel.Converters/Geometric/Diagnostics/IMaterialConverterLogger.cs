using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one material (a physical one by Guid, a structural-model one by int id), with its name and strengths.
/// </summary>
public interface IMaterialConverterLogger : IIdeaStructuredLogger
{
    void MaterialStarted(Guid sourcePhysMatId);
    void MaterialStarted(int sourceStrucMatId);
    void MaterialSucceeded(Guid geomMaterialId);
    void MaterialFailed(Exception ex);
    void Properties(string name, double fu, double fy);
}
