/*
 * Declares the log contracts of the converters that copy analytical members and elements into
 * physical members and segments, and merges them into one interface. Members are keyed by an int
 * source id and segments by element name.
 */
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Source.Diagnostics.AnalyticalToPhysical;

/// <summary>
/// The loggers of the analytical-to-physical copy converters in one object.
/// </summary>
public interface IAnalyticalToPhysicalConvertersLoggers :
	IMember1DToMemberConverterLogger,
	IElement1DToMemberSegmentConverterLogger
{
}

public interface IMember1DToMemberConverterLogger : IIdeaStructuredLogger
{
	void Member1DToMemberConversionStarted(int sourceId);
	/// <summary>
	/// Logged with the member's id and a text reason.
	/// </summary>
	void Member1DToMemberTaperNotLaid(int sourceId, string reason);
	void Member1DToMemberConversionSucceeded(int sourceId, Guid id);
}

public interface IElement1DToMemberSegmentConverterLogger : IIdeaStructuredLogger
{
	void Element1DToMemberSegmentConversionStarted(string elementName);
	void Element1DToMemberSegmentConversionSucceeded(string elementName, Guid id);
}
