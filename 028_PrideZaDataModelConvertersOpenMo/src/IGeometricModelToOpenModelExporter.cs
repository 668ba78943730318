using PrideZa.DataModel.Geometric;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
/// Writes a geometric model back into an open model.
/// </summary>
public interface IGeometricModelToOpenModelExporter
{
	GeometricToOpenModelResult Convert(GeometricModel geometricModel);
}

/// <summary>
/// The open model a geometric model was written into, and a description of each shape that could
/// not be written, with its cross-section.
/// </summary>
public sealed record GeometricToOpenModelResult(SyneLin.OpenModel.OpenModel Model, IReadOnlyList<string> UnsupportedShapes);
