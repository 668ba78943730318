using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Source.Physical;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
/// Converts an open model into the physical source model.
/// </summary>
public interface IOpenModelToPhysicalModelExporter
{
	SourceModelPhysical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository);

	SourceModelPhysical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository, Func<Entity, SyneLin.OpenModel.OpenElementId, Guid?>? idOverrideResolver, ConversionNotes? notes = null);

	SourceModelPhysical Convert(SyneLin.OpenModel.OpenModel openModel, DataModelRoot dataModel);

	/// <summary>The open-model items of the last conversion and what each became.</summary>
	IReadOnlyDictionary<ItemKey, ConverterContext<SyneLin.OpenModel.OpenElementId, Entity, ItemKey, SyneLin.OpenModel.OpenModel>.ConvertedPair> GetProcessedItemsMap();
}
