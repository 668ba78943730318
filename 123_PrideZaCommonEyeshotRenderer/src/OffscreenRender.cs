using System;
using System.Threading.Tasks;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.EyeshotRenderer;

/// <summary>
/// One render run by <see cref="OffscreenSceneHost{TController}.RenderAsync"/> on the render thread;
/// <paramref name="isFinalAttempt"/> is true on the retry after the controller was rebuilt.
/// </summary>
public delegate Task OffscreenRender<in TController>(TController controller, bool isFinalAttempt);

/// <summary>The structured log events of <see cref="OffscreenSceneHost{TController}"/>.</summary>
public interface IOffscreenSceneHostLogger : IIdeaStructuredLogger
{
	void OffscreenRenderFailedRetrying(Exception exception);

	void OffscreenRenderFailedAfterRebuild(Exception exception);

	void OffscreenPipelineDidNotSettle(int timeoutMilliseconds);
}
