namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// The loggers of the structural-model-to-analytical converters in one object. The provider
/// factory also casts it to the cross-section and material loggers, which it does not include.
/// </summary>
public interface IAnalyticalConvertersLoggers :
    IAnalyticalModelConverterLogger,
    IMember1DConverterLogger,
    IMember2DConverterLogger,
    IElement1DConverterLogger,
    IElement2DConverterLogger,
    ILoadCaseConverterLogger,
    ILoadCombinationConverterLogger,
    ISpanConverterLogger,
    ITaperConverterLogger
{
}
