/*
 * Builds the view models for the connection design dialog and the connection viewers from the
 * services injected into its constructor. Three of the four creation methods await the graphics
 * colour settings and then the 3D scene settings. They then wrap a newly created renderer in a new
 * Scene3DViewModel and pass it to the outer view model. Only the model viewer needs no scene or
 * settings, and it completes without awaiting anything.
 */
using System.Threading.Tasks;
using CI.K2Solver;
using SyneLin.MPRL;
using PrideZa.ConnectionChecks.Service;
using PrideZa.ConnectionDesign.PresentationLogic.ViewModels;
using PrideZa.Connections.AppProfile;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.License.Seat;
using PrideZa.Models.Connection;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionDesign.PresentationLogic.Factories;

public class DesignDialogViewModelFactory : IDesignDialogViewModelFactory
{
    private readonly IMprlManager _mprlManager;
    private readonly IConFemSolverService _conFemSolverService;
    private readonly ISharedSettingsProvider _sharedSettingsProvider;
    private readonly ISettings<GeneralSettings> _settings;
    private readonly IConnectionDataModelService _connectionDataModelService;
    /// <summary>
    /// Create is called once per built viewer, so each Scene3DViewModel gets its own renderer
    /// instead of sharing one.
    /// </summary>
    private readonly IScene3DRendererFactory scene3dFactory;
    private readonly ISeatStatusProvider _seatStatusProvider;
    private readonly IConnectionAppCapabilities _connectionAppCapabilities;

    /// <summary>
    /// Only stores the dependencies; nothing is fetched or built until a create method runs.
    /// </summary>
    public DesignDialogViewModelFactory(
        IMprlManager mprlManager,
        IConFemSolverService conFemSolverService,
        ISharedSettingsProvider sharedSettingsProvider,
        ISettings<GeneralSettings> settings,
        IConnectionDataModelService connectionDataModelService,
        IScene3DRendererFactory scene3DRendererFactory,
        ISeatStatusProvider seatStatusProvider,
        IConnectionAppCapabilities connectionAppCapabilities)
    {
        _mprlManager = mprlManager;
        _conFemSolverService = conFemSolverService;
        _sharedSettingsProvider = sharedSettingsProvider;
        _settings = settings;
        _connectionDataModelService = connectionDataModelService;
        this.scene3dFactory = scene3DRendererFactory;
        _seatStatusProvider = seatStatusProvider;
        _connectionAppCapabilities = connectionAppCapabilities;
    }

    /// <summary>
    /// Wraps the given model in a new ModelHolder, so the dialog reaches the model through that
    /// holder rather than directly.
    /// </summary>
    public async Task<IDesignDialogViewModel> CreateAsync(IConnectionDataModel model)
    {
        ModelHolder modelHolder = new(model);
        // Both values are awaited in turn, so the scene view model receives them already resolved
        // alongside the settings object itself.
        var colors = await _settings.FetchAsync(root => root.Graphics.Colors);
        var scene3D = await _settings.FetchAsync(root => root.Graphics.Scene3d);

        return new DesignDialogViewModel(
            new Scene3DViewModel(scene3dFactory.Create(), _mprlManager, _conFemSolverService, _sharedSettingsProvider, _settings, colors, scene3D, _seatStatusProvider, _connectionAppCapabilities),
            modelHolder);
    }

    /// <summary>
    /// Builds the scene the same way as CreateAsync, but the viewer gets the connection data model
    /// service instead of a model holder.
    /// </summary>
    public async Task<IdeaConViewerViewModel> CreateIdeaConViewerViewModelAsync()
    {
        var colors = await _settings.FetchAsync(root => root.Graphics.Colors);
        var scene3D = await _settings.FetchAsync(root => root.Graphics.Scene3d);

        return new IdeaConViewerViewModel(
            new Scene3DViewModel(scene3dFactory.Create(), _mprlManager, _conFemSolverService, _sharedSettingsProvider, _settings, colors, scene3D, _seatStatusProvider, _connectionAppCapabilities),
            _connectionDataModelService);
    }

    /// <summary>
    /// Has the same shape as the Idea viewer method; only the outer view model type differs.
    /// </summary>
    public async Task<WsConViewerViewModel> CreateWsConViewerViewModelAsync()
    {
        var colors = await _settings.FetchAsync(root => root.Graphics.Colors);
        var scene3D = await _settings.FetchAsync(root => root.Graphics.Scene3d);

        return new WsConViewerViewModel(
            new Scene3DViewModel(scene3dFactory.Create(), _mprlManager, _conFemSolverService, _sharedSettingsProvider, _settings, colors, scene3D, _seatStatusProvider, _connectionAppCapabilities),
            _connectionDataModelService);
    }

    /// <summary>
    /// No scene or settings are involved, so the result is returned as an already completed task.
    /// </summary>
    public Task<ModelViewerViewModel> CreateModelViewerViewModelAsync()
    {
        return Task.FromResult(new ModelViewerViewModel(_connectionDataModelService));
    }
}
