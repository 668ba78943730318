/*
 * Builds renderers that draw a connection scene into an offscreen viewport of the graphic-model
 * backend and return the picture as a PNG stream. The factory first reads the graphics settings,
 * then, on the render dispatcher, creates a viewport and has the scene renderer initialise it with
 * the colours and 3D settings. Each renderer keeps that scene renderer, viewport and dispatcher.
 * Each render queues its whole clear, draw, apply-view and capture sequence on the dispatcher
 * thread, so renders run one after another there. Dispose clears the scene and releases the
 * viewport, at most once.
 */
namespace PrideZa.Connections.Wpf.Factories;

using System;
using System.Drawing.Imaging;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

using AnalysisModel;
using CI.EyeshotAdapter;
using CI.GraphicModel;
using ConModeler.ConnectionPlugIn;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

/// <summary>
/// The legacy model image renderer factory: each renderer draws the connection through the given
/// <see cref="IScene3DRenderer"/> into a plain viewport of the graphic-model backend and captures it
/// as a PNG. Everything touching the viewport runs on the given render dispatcher.
/// </summary>
public sealed class ModelImageRendererFactory : IModelImageRendererFactory
{
	private readonly IScene3DRenderer scene3DRenderer;
	private readonly Dispatcher dispatcher;

	public ModelImageRendererFactory(IScene3DRenderer scene3DRenderer, Dispatcher dispatcher)
	{
		this.scene3DRenderer = scene3DRenderer;
		this.dispatcher = dispatcher;
	}

	public async Task<IModelImageRenderer> CreateForReportAsync(ISettings<GeneralSettings> generalSettings, CancellationToken cancellationToken)
	{
		var graphics = await generalSettings.FetchAsync<Graphics>(root => root.Graphics, cancellationToken).ConfigureAwait(false);
		// The await above may resume on a pool thread because of ConfigureAwait(false), so Create
		// is queued onto the dispatcher. Inside it, the Invoke call runs inline because it is
		// already on that thread.
		return await this.dispatcher.InvokeAsync(() => this.Create(graphics.Colors, graphics.Scene3d), DispatcherPriority.Normal, cancellationToken);
	}

	public IModelImageRenderer Create(Colors colors, Scene3d scene3dSettings)
	{
		return this.dispatcher.Invoke(() =>
		{
			// This check runs before any viewport exists, so a missing backend leaves nothing to
			// clean up.
			var backend = GraphicModelFactory.Backend ?? throw new InvalidOperationException("No graphic-model backend is set on GraphicModelFactory.Backend.");
			var viewport = backend.CreateViewPort("ReportModelImage", true);
			this.scene3DRenderer.InitializeViewport(viewport, colors, scene3dSettings);
			// The renderer takes ownership of the viewport, and its Dispose releases it. The scene
			// renderer is shared, and every renderer made here draws through the same instance.
			return (IModelImageRenderer)new LegacyModelImageRenderer(this.scene3DRenderer, viewport, this.dispatcher);
		});
	}
}

/// <summary>
/// Draws one scene at a time into its viewport and captures it at the size the view settings ask for.
/// </summary>
internal sealed class LegacyModelImageRenderer : IModelImageRenderer
{
	private readonly IScene3DRenderer scene3DRenderer;
	private readonly IViewport viewport;
	private readonly Dispatcher dispatcher;
	private readonly ViewportSettingsStrategyFactory strategyFactory = new();
	/// <summary>
	/// The flag is 0 while live and 1 once disposed. Interlocked.Exchange lets only the first
	/// Dispose call do the cleanup, even when calls race.
	/// </summary>
	private int disposed;

	public LegacyModelImageRenderer(IScene3DRenderer scene3DRenderer, IViewport viewport, Dispatcher dispatcher)
	{
		this.scene3DRenderer = scene3DRenderer;
		this.viewport = viewport;
		this.dispatcher = dispatcher;
	}

	public Task<Stream> RenderImageAsync(IConnectionDataRepository connectionDataRepository, IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawingSetup, CancellationToken cancellationToken)
		=> this.RenderAsync(
			() => this.scene3DRenderer.DrawDesignModel(connectionDataRepository, SceneType.Report, drawingSetup),
			viewportSettingsStrategy,
			cancellationToken);

	public Task<Stream> RenderImageResultsAsync(IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawSetup, CheckSetupData checkSetup, ISteelSettingsProvider steelSettingsProvider, IConnectionDataRepository connectionDataRepository, IAnalysisModel analysisModel, IResultsData presentationResults, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken)
		=> this.RenderAsync(
			() =>
			{
				// The simple scene takes its results from the presenter, so they go in first.
				this.scene3DRenderer.InitializeResultPresenter(analysisModel, presentationResults);
				this.scene3DRenderer.DrawSimpleSceneWithResults(connectionDataRepository, drawSetup, checkSetup, steelSettingsProvider, resultsSettingsGlobal);
			},
			viewportSettingsStrategy,
			cancellationToken);

	public Task<Stream> RenderClippingBoxAsync(IConnectionDataRepository connectionDataRepository, ViewportSettings imageSettings, ClippingBoxData data, ConnectionDrawingSetup drawSetup, CancellationToken cancellationToken)
	{
		// Only custom and standard settings map to a strategy. Any other type throws at once,
		// before anything is queued on the dispatcher.
		IViewportSettingsStrategy strategy = imageSettings switch
		{
			CustomViewportSettings custom => this.strategyFactory.Create(custom),
			StandardViewportSettings standard => this.strategyFactory.Create(standard),
			_ => throw new ArgumentException($"Unknown viewport settings {imageSettings.GetType().Name}.", nameof(imageSettings)),
		};

		return this.RenderAsync(
			// The scene renderer draws the stored box the drawing setup names (IsClippingBox,
			// ActualClippingBoxId), as the callers set it.
			() => this.scene3DRenderer.DrawClippingBox(connectionDataRepository, drawSetup),
			strategy,
			cancellationToken);
	}

	public void Dispose()
	{
		// The second and any later call find 1 already stored and return without touching the
		// dispatcher.
		if (Interlocked.Exchange(ref this.disposed, 1) != 0)
		{
			return;
		}

		// The scene renderer belongs to whoever made the factory; only this renderer's viewport goes.
		if (!this.dispatcher.HasShutdownStarted)
		{
			// The scene is cleared before the viewport is released. Both steps run on the
			// dispatcher thread that created them.
			this.dispatcher.Invoke(() =>
			{
				this.scene3DRenderer.ClearScene();
				(this.viewport as IDisposable)?.Dispose();
			});
		}
	}

	private Task<Stream> RenderAsync(Action draw, IViewportSettingsStrategy strategy, CancellationToken cancellationToken)
	{
		// After Dispose, this throws on the caller's thread before any work is queued.
		ObjectDisposedException.ThrowIf(this.disposed != 0, this);
		return this.dispatcher.InvokeAsync(
			() =>
			{
				// The token is checked again when the queued work starts, so a request cancelled
				// while it waited in the queue draws nothing.
				cancellationToken.ThrowIfCancellationRequested();
				// Clearing first keeps items from the previous picture out of this one.
				this.scene3DRenderer.ClearScene();
				draw();
				var settings = strategy.ViewportSettings;
				// The shadow flag comes from the strategy's settings and is set before the
				// strategy applies its view.
				this.viewport.ShadowVisible = settings.ShadowVisible;
				strategy.ApplyTo(this.viewport);
				// The bitmap is captured at the pixel size the settings give, for example 800 by
				// 600. It is disposed once the PNG is written.
				using var bitmap = this.viewport.RenderToBitmap(settings.ViewportWidth, settings.ViewportHeight);
				var stream = new MemoryStream();
				bitmap.Save(stream, ImageFormat.Png);
				// Rewinding lets the caller read the PNG from its first byte. The caller owns the
				// stream.
				stream.Position = 0;
				return (Stream)stream;
			},
			DispatcherPriority.Normal,
			cancellationToken).Task;
	}
}
