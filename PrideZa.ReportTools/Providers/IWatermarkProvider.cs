namespace PrideZa.ReportTools.Providers;

/// <summary>
/// Gives the watermark that report pictures carry (for example the edition of a licence that marks its
/// output); the host provides it from the licence in force.
/// </summary>
public interface IWatermarkProvider
{
	/// <summary>The text stamped over each picture; null or empty for none.</summary>
	string Watermark { get; }
}
