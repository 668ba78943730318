/*
 * Read-only flag telling callers whether changing the analysis type is allowed.
 */
namespace PrideZa.Connections.PresentationLogic.Services;

public interface IAnalysisTypeChange
{
	bool IsAllowed { get; }
}
