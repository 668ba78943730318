using PrideZa.DataModel.Source.Analytical;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
/// Converts an open model into the analytical source model.
/// </summary>
public interface IOpenModelToAnalyticalModelExporter
{
	SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository);

	SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository, Func<Entity, SyneLin.OpenModel.OpenElementId, Guid?>? idOverrideResolver);

	SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, DataModelRoot dataModel);

	SourceModelAnalytical ConvertWithResults(SyneLin.OpenModel.OpenModel openModel, SyneLin.OpenModel.Result.OpenModelResult openModelResult, IRepository repository);

	/// <summary>The open-model items of the last conversion and what each became.</summary>
	IReadOnlyDictionary<ItemKey, ConverterContext<SyneLin.OpenModel.OpenElementId, Entity, ItemKey, SyneLin.OpenModel.OpenModel>.ConvertedPair> GetProcessedItemsMap();
}
