/*
 * Asynchronously creates an IReportRenderContext, which is IDisposable, taking a cancellation
 * token.
 */
namespace PrideZa.Connections.PresentationLogic.Services;

public interface IReportRenderContextFactory
{
	Task<IReportRenderContext> CreateAsync(CancellationToken cancellationToken);
}
