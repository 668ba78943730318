using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Source.Diagnostics;

/// <summary>
/// Structured log of converting one material of the open model.
/// </summary>
public interface ISourceMaterialConverterLogger : IIdeaStructuredLogger
{
	void MaterialStarted(int sourceId);

	/// <summary>The two strengths of the converted material (0 where it has none), in the order the converter names them.</summary>
	void Properties(string name, double strength1, double strength2);

	void MaterialSucceeded(Guid id);
}
