/*
 * CreateAsync takes a slot from the shared semaphore, builds a dispatcher host and the services
 * bound to its dispatcher, and hands host, services and the same semaphore to a
 * StaReportRenderContext. That context owns the host and the model image renderer and gives the
 * slot back once when disposed. Every created context must therefore be disposed, or later calls
 * keep waiting. If building fails, the factory disposes whatever it made and releases the slot
 * itself.
 */
namespace PrideZa.Connections.Wpf.Rendering;

using System;
using System.Threading;
using System.Threading.Tasks;

using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.Wpf.Factories;
using PrideZa.Connections.Wpf.Services;
using PrideZa.ReportTools.Providers;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

/// <summary>
/// Creates report render contexts, each pairing its own render dispatcher with its own model image
/// renderer, 2D scene renderer and chart factory. A semaphore limits how many contexts exist at once.
/// </summary>
public sealed class StaReportRenderContextFactory : IReportRenderContextFactory
{
	/// <summary>
	/// Default number of simultaneous render contexts.
	/// </summary>
	private const int DefaultMaxConcurrentRenderContexts = 1;

	private readonly IScene3DRenderer scene3DRenderer;
	private readonly IWatermarkProvider watermarkProvider;
	private readonly ISettings<GeneralSettings> generalSettings;
	private readonly Func<IRenderDispatcher> dispatcherFactory;
	private readonly SemaphoreSlim renderGate;

	public StaReportRenderContextFactory(
		IScene3DRenderer scene3DRenderer,
		IWatermarkProvider watermarkProvider,
		ISettings<GeneralSettings> generalSettings,
		Func<IRenderDispatcher> dispatcherFactory,
		int maxConcurrentRenderContexts = DefaultMaxConcurrentRenderContexts)
	{
		this.scene3DRenderer = scene3DRenderer;
		this.watermarkProvider = watermarkProvider;
		this.generalSettings = generalSettings;
		this.dispatcherFactory = dispatcherFactory;
		// Initial and maximum counts are equal, so all slots start free. A value below 1 makes
		// SemaphoreSlim throw here.
		this.renderGate = new SemaphoreSlim(maxConcurrentRenderContexts, maxConcurrentRenderContexts);
	}

	public async Task<IReportRenderContext> CreateAsync(CancellationToken cancellationToken)
	{
		// A cancelled wait throws before a slot is taken, so there is nothing to release. With the
		// default of one slot, a second call waits here until the first context is disposed.
		await this.renderGate.WaitAsync(cancellationToken).ConfigureAwait(false);

		IRenderDispatcher? host = null;
		IModelImageRenderer? modelImageRenderer = null;

		try
		{
			host = this.dispatcherFactory();
			var dispatcher = await host.GetDispatcherAsync(cancellationToken).ConfigureAwait(false);

			// The services bind the dispatcher of this context at construction.
			var scene2DRenderer = new Scene2DRenderer(this.watermarkProvider, dispatcher);
			var modelImageRendererFactory = new ModelImageRendererFactory(this.scene3DRenderer, dispatcher);
			modelImageRenderer = await modelImageRendererFactory.CreateForReportAsync(this.generalSettings, cancellationToken).ConfigureAwait(false);
			var cartesianChartFactory = new CartesianChartFactory(new CartesianChartRenderer(), dispatcher);

			return new StaReportRenderContext(host, modelImageRenderer, scene2DRenderer, cartesianChartFactory, this.renderGate);
		}
		catch
		{
			// Either may still be null, depending on which step threw. The bare throw keeps the
			// original exception.
			modelImageRenderer?.Dispose();
			host?.Dispose();
			this.renderGate.Release();
			throw;
		}
	}
}

internal sealed class StaReportRenderContext : IReportRenderContext
{
	private readonly IRenderDispatcher host;
	private readonly IModelImageRenderer modelImageRenderer;
	private readonly IScene2DRenderer scene2DRenderer;
	private readonly ICartesianChartFactory cartesianChartFactory;
	private readonly SemaphoreSlim renderGate;
	private int disposed;

	public StaReportRenderContext(
		IRenderDispatcher host,
		IModelImageRenderer modelImageRenderer,
		IScene2DRenderer scene2DRenderer,
		ICartesianChartFactory cartesianChartFactory,
		SemaphoreSlim renderGate)
	{
		this.host = host;
		this.modelImageRenderer = modelImageRenderer;
		this.scene2DRenderer = scene2DRenderer;
		this.cartesianChartFactory = cartesianChartFactory;
		this.renderGate = renderGate;
	}

	public IModelImageRenderer ModelImageRenderer => this.modelImageRenderer;

	public IScene2DRenderer Scene2DRenderer => this.scene2DRenderer;

	public ICartesianChartFactory CartesianChartFactory => this.cartesianChartFactory;

	public void Dispose()
	{
		// Exchange lets only the first Dispose call through, even across threads, so this context
		// never releases its slot twice.
		if (Interlocked.Exchange(ref this.disposed, 1) != 0)
		{
			return;
		}

		// The model image renderer is disposed before the host, and finally returns the slot even
		// if a Dispose throws.
		try
		{
			this.modelImageRenderer.Dispose();
			this.host.Dispose();
		}
		finally
		{
			this.renderGate.Release();
		}
	}
}
