#nullable enable

using System.Collections.Generic;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Slices;

namespace PrideZa.ModelCoordinator.Serialization.Host;

/// <summary>
/// The model domain's serialization composition: the ordered slice list that serializes/deserializes the model layer.
/// </summary>
public static class SerializedModel
{
	/// <summary>The model's ordered slices. Read-only.</summary>
	public static IReadOnlyList<ISerializationSlice> Slices() => ModelSlices;

	/// <summary>The shared backing of <see cref="Slices"/>: the model slices in order. Common, Geometric,
	/// CrossSections, Shapes and Materials come first, then the Source Analytical, Physical, CrossSections and
	/// Materials slices; Connection and Checkbot come last.</summary>
	private static readonly ISerializationSlice[] ModelSlices = [
		new CommonSerializationSlice(),
		new GeometricSerializationSlice(),
		new CrossSectionsSerializationSlice(),
		new CrossSectionsShapesSerializationSlice(),
		new MaterialsSerializationSlice(),
		new SourceAnalyticalSerializationSlice(),
		new SourcePhysicalSerializationSlice(),
		new SourceCrossSectionsSerializationSlice(),
		new SourceMaterialsSerializationSlice(),
		new ConnectionSerializationSlice(),
		new CheckbotSerializationSlice(),
	];
}
