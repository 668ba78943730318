using PrideZa.DataModel.Checkbot;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
/// Converts an open model into a check model with its analytical, physical and geometric models
/// and the mapping tables between them.
/// </summary>
public interface IOpenModelToCheckModelExporter
{
	Task<CheckModel> ConvertAsync(SyneLin.OpenModel.OpenModel openModel, IDataModelRoot dataModel);
}
