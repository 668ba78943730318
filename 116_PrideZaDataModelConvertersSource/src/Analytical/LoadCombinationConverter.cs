/*
 * Builds an internal load combination from an interchange one: its kinds through two enum
 * converters and its items through LoadCombiItemConverter, which imports each item's load case
 * through the converter context. Start and success log entries share one diagnostic label.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Analytical;
using OldEntities = PrideZa.DataModel.Entity;
using RsModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Analytical;

public class LoadCombinationConverter : ModelItemConverter<RsModel.Loading.CombiInput, RsModel.OpenElementId, LoadCombination, OldEntities>
{
	private readonly LoadCombinationTypeConverter _typeConverter;
	private readonly LoadCombinationCalcTypeConverter _calcTypeConverter;
	private readonly LoadCombiItemConverter _itemConverter;
	private readonly ISourceLoadCombinationConverterLogger _logger;

	public LoadCombinationConverter(
		LoadCombinationTypeConverter typeConverter,
		LoadCombinationCalcTypeConverter calcTypeConverter,
		LoadCombiItemConverter itemConverter,
		ISourceLoadCombinationConverterLogger logger)
	{
		_typeConverter = typeConverter;
		_calcTypeConverter = calcTypeConverter;
		_itemConverter = itemConverter;
		_logger = logger;
	}

	protected override OldEntities ConvertInternal(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, RsModel.OpenElementId obj, object? additionalData = null)
	{
		string diagnosticId = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
		_logger.LoadCombinationConversionStarted(diagnosticId);

		var source = (RsModel.Loading.CombiInput)obj ?? throw new ArgumentNullException(nameof(obj));
		var combination = new LoadCombination
		{
			Name = source.Name,
			Description = source.Description,
			TypeOfCombination = _typeConverter.Convert(source.TypeOfCombination),
			CalculationType = _calcTypeConverter.Convert(source.CalculationType),
			Items = (source.Items ?? []).Select(item => _itemConverter.Convert(ctx, item)).ToEntityList(),
		};

		_logger.LoadCombinationConversionSucceeded(diagnosticId, combination.Id, combination.Items.Count);
		return combination;
	}
}

/// <summary>
/// Converts one item of a combination; its load case is imported through the context, so it is the
/// same load case entity the model holds.
/// </summary>
public class LoadCombiItemConverter
{
	public LoadCombiItem Convert(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, RsModel.Loading.CombiItem source)
	{
		ArgumentNullException.ThrowIfNull(source);
		if (source.LoadCase?.Element is not RsModel.Loading.LoadCase loadCase)
		{
			throw new InvalidCastException($"{nameof(source.LoadCase)}.Element is not a {nameof(LoadCase)} but {source.LoadCase?.Element?.GetType().Name ?? "null"}.");
		}

		return new LoadCombiItem
		{
			LoadCase = ctx.Import<LoadCase>(loadCase),
			Coeff = source.Coeff,
		};
	}
}
