using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using PrideZa.DataModel.Checkbot.Mapping;
using PrideZa.DataModel.Converters.OpenModel.Diagnostics;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.Analytical;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.OpenModel;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
///	Exports an OpenModel to Analytical Model.
/// </summary>
public class OpenModelToAnalyticalModelExporter : IOpenModelToAnalyticalModelExporter
{
	/// <summary>
	/// Converter context is created during conversion process
	/// </summary>
	private ConverterContext<OpenElementId, Entity, ItemKey, SyneLin.OpenModel.OpenModel> _converterContext = null!;

	/// <summary>
	/// Converter for OpenModel to Analytical Model
	/// </summary>
	private SourceModelAnalyticalConverter _iomToAnalyticalConverter;

	/// <summary>
	/// Analytical converter provider
	/// </summary>
	private ConverterProvider<OpenElementId, Entity> _analyticalConverterProvider;
	
	/// <summary>
	/// Logger for the exporter
	/// </summary>
	private IIdeaImportLogger _exporterLogger;

	/// <summary>
	/// Constructs an implementation of <see cref="IOpenModelToAnalyticalModelExporter"/>.
	/// </summary>
	public OpenModelToAnalyticalModelExporter(IIdeaImportLogger exporterLogger)
	{
		// The same logger is shared by this exporter, the model converter and every converter the
		// provider creates.
		_exporterLogger = exporterLogger;
		
		_iomToAnalyticalConverter = new SourceModelAnalyticalConverter(exporterLogger);
		_analyticalConverterProvider = IomToAnalyticalConvProviderFactory.Create(exporterLogger);
	}

	/// <summary>
	///	Converts an OpenModel to Analytical Model.
	/// </summary>
	/// <param name="openModel">An OpenModel.</param>
	/// <param name="repository">A repository that hold all model data and manages the lifetime of all entities.</param>
	/// <returns>An overview of a structural design model in a structural analysis.</returns>
	/// <exception cref="AggregateException">Error during creation of PrideZa material or cross-section (material or crosssection a recorded in aggregate exception)</exception>
	/// <exception cref="ArgumentNullException">Thrown when openModel is null.</exception>
	public SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository)
	{
		return Convert(openModel, repository, idOverrideResolver: null);
	}

	/// <summary>
	/// Converts an OpenModel to Analytical Model with optional item ID overrides.
	/// </summary>
	/// <param name="openModel">An OpenModel.</param>
	/// <param name="repository">A repository that hold all model data and manages the lifetime of all entities.</param>
	/// <param name="idOverrideResolver">Optional resolver for replacing generated IDs with external IDs.</param>
	/// <returns>An overview of a structural design model in a structural analysis.</returns>
	/// <exception cref="AggregateException">Error during creation of PrideZa material or cross-section (material or crosssection a recorded in aggregate exception)</exception>
	/// <exception cref="ArgumentNullException">Thrown when openModel is null.</exception>
	public SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository, Func<Entity, OpenElementId, Guid?>? idOverrideResolver)
	{
		return Convert(openModel, repository, idOverrideResolver, notes: null);
	}

	private SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository, Func<Entity, OpenElementId, Guid?>? idOverrideResolver, ConversionNotes? notes)
	{
		try
		{
			// A new context replaces the previous one on every call. GetProcessedItemsMap
			// therefore reports only the latest conversion. If conversion fails after this line,
			// it reports the partial state of the failed run. Items are keyed by runtime type plus
			// Id, so equal ids on different item types stay distinct.
			_converterContext = new ConverterContext<OpenElementId, Entity, ItemKey, SyneLin.OpenModel.OpenModel>(_analyticalConverterProvider, repository, item => new ItemKey(item.GetType(), item.Id), openModel, source: null, idOverrideResolver: idOverrideResolver, notes: notes);
			SourceModelAnalytical sourceModelAnalytical = _iomToAnalyticalConverter.Convert(_converterContext, openModel);
			// Success is logged only after the whole model converted, with the counts of 1D
			// members and nodes.
			_exporterLogger.ExportSucceeded(sourceModelAnalytical.Members1D.Count, sourceModelAnalytical.Nodes.Count);
			return sourceModelAnalytical;
		}
		catch (Exception ex)
		{
			// Every failure is logged before it propagates. The bare throw keeps the original
			// exception and stack trace.
			_exporterLogger.ExportFailed(ex);
			throw;
		}
	}

	/// <summary>
	/// Converts into the repository owned by the given data model root.
	/// </summary>
	public SourceModelAnalytical Convert(SyneLin.OpenModel.OpenModel openModel, DataModelRoot dataModel) => Convert(openModel, dataModel.GetRepository());

	public SourceModelAnalytical ConvertWithResults(SyneLin.OpenModel.OpenModel openModel, SyneLin.OpenModel.Result.OpenModelResult openModelResult, PrideZa.DataModel.IRepository repository)
	{
		return ConvertWithResults(openModel, openModelResult, repository, idOverrideResolver: null, notes: null);
	}

	public SourceModelAnalytical ConvertWithResults(SyneLin.OpenModel.OpenModel openModel, SyneLin.OpenModel.Result.OpenModelResult openModelResult, PrideZa.DataModel.IRepository repository, Func<Entity, OpenElementId, Guid?>? idOverrideResolver, ConversionNotes? notes = null)
	{
		// Results are converted only after the model conversion succeeds. A failure there
		// propagates before any result is read. The same notes instance collects entries from both
		// stages.
		SourceModelAnalytical sourceModelAnalytical = Convert(openModel, repository, idOverrideResolver, notes);
		return _iomToAnalyticalConverter.ConvertResults(sourceModelAnalytical, openModelResult, notes);
	}

	/// <summary>
	/// Returns the map of processed OpenModel items (converted from IOM to Analytical Entities)
	/// </summary>
	/// <returns>Map of processed OpenModel items</returns>
	/// <exception cref="InvalidOperationException">Thrown when converter context is not initialized (Convert method was not called).</exception>
	public IReadOnlyDictionary<ItemKey, ConverterContext<OpenElementId, Entity, ItemKey, SyneLin.OpenModel.OpenModel>.ConvertedPair> GetProcessedItemsMap()
	{
		// The field is declared non-null but really is null until the first Convert call starts.
		if (_converterContext == null)
		{
			throw new InvalidOperationException(
				"Converter context is not initialized. Call Convert first.");
		}

		return _converterContext.GetProcessedItemsMap();
	}
}
