using SyneLin.MprlModel;

namespace PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation
{
	/// <summary>
	///     Holds the fields of one welding material-mapping row.
	/// </summary>
	public record WeldingMaterialMapping(
		PrideZa.DataModel.Source.Materials.MaterialBase SourceMaterial,
		PrideZa.DataModel.Materials.MaterialBase CustomTarget,
		string UpdatedName,
		string MprlName,
		IMprlElement MprlElement) : IMaterialMapping;
}
