/*
 * Builds and wires the connection 3D scene on Eyeshot. The constructor turns off shadows, creates
 * a fixed set of managers and then initializes the renderer, and the overridden properties hand
 * those managers to the base controller. Most managers share one screen update manager, one logger
 * and the controller's synchronization context, so the creation order in CreateManagers matters.
 * Each view model gets its renderer from a nested factory that matches concrete connection view
 * model types and passes anything else to the steel component factory. Disposal awaits the
 * managers in a set order and disposes the scene control even when a manager throws.
 */
using PrideZa.Common.EyeshotRenderer;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity.ActivityHandlers;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.LOD;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.SteelCommon.Renderer3D;
using PrideZa.SteelCommon.Scene3D;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.Connections.Wpf.Rendering.NewScene
{
    public sealed class ConnectionSceneController : EyeshotSceneControllerBase<ConnectionSceneViewModel3D>, IAsyncDisposable
    {
        /// <summary>
        /// Every manager field below is assigned in CreateManagers, which the constructor calls;
        /// null! only silences nullable warnings until then.
        /// </summary>
        private Label2DFactory labelFactory = null!;
        private Label3DManager labelManager = null!;
        private ScreenUpdateManager screenUpdateManager = null!;
        private SceneUpdateManager updateManager = null!;
        private UserInteractionsManager userInteractionsManager = null!;
        private LevelOfDetailManager levelOfDetailManager = null!;
        private LayerManager layerManager = null!;
        private RendererManager rendererManager = null!;
        private ComponentRendererFactory rendererFactory = null!;
        private IsolationHandler isolationHandler = null!;
        /// <summary>
        /// Makes InitializeSettings run once, even when InitializeRenderSettings is called more
        /// than once.
        /// </summary>
        private bool settingsInitialized = false;

        private readonly IConnectionSceneLogger logger;

        public ConnectionSceneController(PresentationSettingsViewModel presentationSettings, IConnectionSceneLogger logger)
            : base(presentationSettings, logger)
        {
            // This writes to the settings object that was passed in, so any other holder of that
            // same object also sees shadows turned off.
            presentationSettings.Rendered.Shadows = ShadowMode.None;

            // The logger is stored before CreateManagers runs, because every manager it builds
            // reads this.logger.
            this.logger = logger;
            // Now create everything
            this.CreateManagers();

            // Finally initialize the renderer
            this.InitializeRenderer();
        }

        /// <summary>
        /// MemberNotNull tells the compiler that all ten listed fields are non-null once this
        /// method returns, so members can use them without null checks.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(labelFactory), nameof(screenUpdateManager), nameof(updateManager), nameof(isolationHandler), nameof(userInteractionsManager), nameof(levelOfDetailManager), nameof(layerManager), nameof(rendererManager), nameof(labelManager), nameof(rendererFactory))]
        protected override void CreateManagers()
        {
            // create a font manager
            var fontManager = new FontManager(this.logger);

            this.labelFactory = new Label2DFactory(fontManager);

            // This is created early because the scene update, interaction, layer and 3D label
            // managers and the renderer factory all take it.
            this.screenUpdateManager = new ScreenUpdateManager(this.Model, this, this._synchronizationContext, this.logger);

            // The same screen update manager instance fills both of the first two constructor
            // parameters.
            this.updateManager = new SceneUpdateManager(this.screenUpdateManager, this.screenUpdateManager, this.logger);

            this.isolationHandler = new IsolationHandler(this.logger);

            // NoDescription and NoContextMenu give empty descriptions and no context menu entries,
            // so interactions in this scene show neither.
            this.userInteractionsManager = new UserInteractionsManager(this, this.Model, this.PresentationSettings, this.screenUpdateManager, this.logger, this.labelFactory, new NoDescription(), new NoContextMenu(), this._synchronizationContext);

            this.levelOfDetailManager = new LevelOfDetailManager(this, this.PresentationSettings.DebugSettings, this.logger);

            this.layerManager = new LayerManager(new EyeshotLayerCollection(this.Model.Layers), this.screenUpdateManager, this.logger);

            // This depends on the layer and level-of-detail managers, so it must be created after
            // both.
            this.rendererManager = new RendererManager(this.layerManager, this, this.levelOfDetailManager, this.logger);

            this.labelManager = new Label3DManager(this.Model, fontManager, this.logger, this.screenUpdateManager, awaitScreenUpdate: true);

            this.rendererFactory = new ComponentRendererFactory(this, this.logger, this.screenUpdateManager);

            // The overlay renderer calls back into the label manager to move labels on screen.
            // This must come after labelManager is assigned, or a null delegate target would be
            // passed.
            this.Model.OverlayRenderer.SetFastLabelUpdateCallback(this.labelManager.UpdateScreenPositions);
        }

        // Method to init settings
        public override void InitializeRenderSettings()
        {
            // The base setup runs on every call. The guarded block adds the connection-specific
            // settings only on the first call.
            base.InitializeRenderSettings();
            if (!this.settingsInitialized)
            {
                this.settingsInitialized = true;
                this.InitializeSettings();
            }
        }

        // This method declares which renderers should be used
        public override IRendererFactory RendererFactory => this.rendererFactory;

        /// <summary>
        /// These properties return the fields set in CreateManagers. The base controller reaches
        /// the managers only through these properties.
        /// </summary>
        public override ILabel2DFactory LabelFactory => this.labelFactory;

        public override IScreenUpdateManager ScreenUpdateManager => this.screenUpdateManager;

        public override ISceneUpdateManager SceneUpdateManager => this.updateManager;

        public override IRendererManager RendererManager => this.rendererManager;

        public override ILevelOfDetailManager LevelOfDetailManager => this.levelOfDetailManager;

        public override ILayerManager LayerManager => this.layerManager;

        public override IUserInteractionsManager UserInteractionsManager => this.userInteractionsManager;

        public override IIsolationHandler EntityIsolationHandler => this.isolationHandler;

        public override ILabel3DManager Label3DManager => this.labelManager;

        protected override async Task DisposeManagersAsync()
        {
            // The scene update manager, which was built on the screen update manager, is disposed
            // before it. Each await finishes before the next disposal starts.
            await this.updateManager.DisposeAsync();
            await this.screenUpdateManager.DisposeAsync();
            await this.levelOfDetailManager.DisposeAsync();
            await this.labelManager.DisposeAsync();
            // Disposing the factory disposes its block manager, which is shared by every renderer
            // it created.
            await this.rendererFactory.DisposeAsync();
            this.userInteractionsManager.Dispose();
            this.isolationHandler.Dispose();
        }

        /// <summary>
        /// The finally block disposes the scene control even if a manager's disposal throws; that
        /// exception still reaches the caller.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            try
            {
                await this.DisposeManagersAsync();
            }
            finally
            {
                this.DisposeSceneControl();
            }
        }

        /// <summary>
        /// Holds one block manager and one shape manager and passes them to every renderer it
        /// creates, so those renderers share cached blocks.
        /// </summary>
        private sealed class ComponentRendererFactory : IRendererFactory, IAsyncDisposable
        {
            private readonly BlockManager blockManager;
            private readonly ShapeManager shapeManager;
            private readonly ISceneController sceneController;
            private readonly IConnectionSceneLogger logger;

            public ComponentRendererFactory(
                ISceneController sceneController,
                IConnectionSceneLogger logger,
                IScreenUpdateManager screenUpdateManager)
            {
                this.blockManager = new BlockManager(screenUpdateManager, logger);

                this.shapeManager = new ShapeManager();
                this.sceneController = sceneController;
                this.logger = logger;
            }

            /// <summary>
            /// Arms are checked top to bottom and the first type match wins. A null view model
            /// matches no type pattern and falls through to
            /// SteelComponentRendererFactory.TryCreate, whose result may be null.
            /// </summary>
            public IRenderer3D? CreateRenderer(ViewModel3DBase? viewModel) => viewModel switch
            {
                ConnectionLoadViewModel3D loadViewModel => new ConnectionLoadRenderer(this.sceneController, loadViewModel, this.blockManager, this.shapeManager, this.logger),
                ConnectionDimensionViewModel3D dimensionViewModel => new ConnectionDimensionRenderer(this.sceneController, dimensionViewModel, this.blockManager, this.shapeManager, this.logger),
                ConnectionPinViewModel3D pinViewModel => new ConnectionPinRenderer(this.sceneController, this.blockManager, this.shapeManager, pinViewModel, this.logger),
                ConnectionRodViewModel3D rodViewModel => new ConnectionRodRenderer(this.sceneController, this.blockManager, this.shapeManager, rodViewModel, this.logger),
                ConnectionMemberLabelViewModel3D steelLabelViewModel => new ConnectionMemberLabelRenderer(this.sceneController, steelLabelViewModel, this.blockManager, this.shapeManager, this.logger),
                ConnectionPlateLabelViewModel3D plateLabelViewModel => new ConnectionPlateLabelRenderer(this.sceneController, plateLabelViewModel, this.blockManager, this.shapeManager, this.logger),
                ConnectionMemberLcsViewModel3D coordinateSystemViewModel => new ConnectionMemberLcsRenderer(this.sceneController, coordinateSystemViewModel, this.blockManager, this.shapeManager, this.logger),
                ConnectionSupportViewModel3D weldingViewModel => new ConnectionSupportRenderer(this.sceneController, weldingViewModel, this.blockManager, this.shapeManager, this.logger),

                _ => SteelComponentRendererFactory.TryCreate(viewModel, this.sceneController, this.blockManager, this.shapeManager, this.logger)
            };

            /// <summary>
            /// Only the block manager is disposed here.
            /// </summary>
            public ValueTask DisposeAsync()
            {
                return this.blockManager.DisposeAsync();
            }
        }

        /// <summary>
        /// Returns an empty string for every view model.
        /// </summary>
        private sealed class NoDescription : IEntityDescriptionProvider
        {
            public string GetDescription(ViewModel3DBase viewModel)
            {
                return string.Empty;
            }
        }

        private sealed class NoContextMenu : IContextMenuProvider
        {
            /// <summary>
            /// Returns a new empty collection, whatever the selection or isolation state.
            /// </summary>
            public IEnumerable<ContextMenuItemViewModel> GetContextMenuItems(IIsolationHandler isolationHandler, IReadOnlyCollection<ViewModel3DBase> selectedItems)
            {
                return [];
            }
        }
    }
}
