/*
 * Declares the structured-log contracts of the converters from the open model into analytical
 * entities. IAnalyticalSourceConvertersLoggers gathers them so that one object can serve every
 * such converter. Each interface extends IIdeaStructuredLogger. All but the 2D-element one pair a
 * Started entry keyed by the source id as a string with a Succeeded entry that adds the new Guid.
 */
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;

/// <summary>
/// The loggers of the open-model-to-analytical converters in one object.
/// </summary>
public interface IAnalyticalSourceConvertersLoggers :
	ISourceMaterialConverterLogger,
	ISourceNodeConverterLogger,
	ISourceMember1DConverterLogger,
	ISourceSpanConverterLogger,
	ISourceTaperConverterLogger,
	ISourceElement2DConverterLogger,
	ISourceMember2DConverterLogger,
	ISourceLoadCaseConverterLogger,
	ISourceLoadCombinationConverterLogger
{
}

public interface ISourceNodeConverterLogger : IIdeaStructuredLogger
{
	void NodeConversionStarted(string nodeId);
	void NodeConversionSucceeded(string nodeId, Guid id);
}

public interface ISourceMember1DConverterLogger : IIdeaStructuredLogger
{
	void Member1DConversionStarted(string memberId);
	/// <summary>
	/// elementCount is reported with the member's success.
	/// </summary>
	void Member1DConversionSucceeded(string memberId, Guid id, int elementCount);
}

public interface ISourceSpanConverterLogger : IIdeaStructuredLogger
{
	void SpanConversionStarted(string spanId);
	void SpanConversionSucceeded(string spanId, Guid id);
}

public interface ISourceTaperConverterLogger : IIdeaStructuredLogger
{
	void TaperConversionStarted(string taperId);
	/// <summary>
	/// spanCount is reported with the taper's success.
	/// </summary>
	void TaperConversionSucceeded(string taperId, Guid id, int spanCount);
}

/// <summary>The log of converting one 2D element; the converter writes no entries of its own yet.</summary>
public interface ISourceElement2DConverterLogger : IIdeaStructuredLogger
{
}

public interface ISourceMember2DConverterLogger : IIdeaStructuredLogger
{
	void Member2DConversionStarted(string memberId);
	void Member2DConversionSucceeded(string memberId, Guid id, int elementCount);
}

public interface ISourceLoadCaseConverterLogger : IIdeaStructuredLogger
{
	void LoadCaseConversionStarted(string loadCaseId);
	void LoadCaseConversionSucceeded(string loadCaseId, Guid id);
}

public interface ISourceLoadCombinationConverterLogger : IIdeaStructuredLogger
{
	void LoadCombinationConversionStarted(string combinationId);
	/// <summary>
	/// itemCount is reported with the combination's success.
	/// </summary>
	void LoadCombinationConversionSucceeded(string combinationId, Guid id, int itemCount);
}
