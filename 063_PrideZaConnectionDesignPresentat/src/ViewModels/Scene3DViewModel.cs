using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CI.GraphicModel;
using CI.K2Solver;
using PrideZa.Connections.AppProfile;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.License.Seat;
using PrideZa.Models.Connection;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.MPRL;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

/// <summary>
/// The scene of one dialog or viewer. It owns its renderer (disposed with the scene) and sets it up on the
/// viewport the view assigns, with the colours and scene settings fetched when the scene was created. The
/// material library, solver, settings, seat and capability services are the ones a shown connection is
/// opened with.
/// </summary>
public sealed class Scene3DViewModel : IScene3DViewModel, IDisposable
{
    private readonly IScene3DRenderer renderer;
    private readonly IMprlManager mprlManager;
    private readonly IConFemSolverService conFemSolverService;
    private readonly ISharedSettingsProvider sharedSettingsProvider;
    private readonly ISettings<GeneralSettings> settings;
    private readonly Colors colors;
    private readonly Scene3d scene3DSetup;
    private readonly ISeatStatusProvider seatStatusProvider;
    private readonly IConnectionAppCapabilities connectionAppCapabilities;
    private IViewport viewport;
    private IConnectionDataModel model;

    public Scene3DViewModel(
        IScene3DRenderer renderer,
        IMprlManager mprlManager,
        IConFemSolverService conFemSolverService,
        ISharedSettingsProvider sharedSettingsProvider,
        ISettings<GeneralSettings> settings,
        Colors colors,
        Scene3d scene3DSetup,
        ISeatStatusProvider seatStatusProvider,
        IConnectionAppCapabilities connectionAppCapabilities)
    {
        this.renderer = renderer ?? throw new ArgumentNullException(nameof(renderer));
        this.mprlManager = mprlManager;
        this.conFemSolverService = conFemSolverService;
        this.sharedSettingsProvider = sharedSettingsProvider;
        this.settings = settings;
        this.colors = colors;
        this.scene3DSetup = scene3DSetup;
        this.seatStatusProvider = seatStatusProvider;
        this.connectionAppCapabilities = connectionAppCapabilities;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Assigning a viewport initializes the renderer on it; the renderer draws only after that.
    /// </summary>
    public IViewport Viewport
    {
        get => viewport;
        set
        {
            if (ReferenceEquals(viewport, value))
            {
                return;
            }

            viewport = value;
            if (value != null)
            {
                renderer.InitializeViewport(value, colors, scene3DSetup);
            }

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The connection the scene shows. A new one empties the scene, so nothing of the previous one stays.
    /// </summary>
    public IConnectionDataModel Model
    {
        get => model;
        set
        {
            if (ReferenceEquals(model, value))
            {
                return;
            }

            model = value;
            if (viewport != null)
            {
                renderer.ClearScene();
            }

            OnPropertyChanged();
        }
    }

    public void Dispose() => renderer.Dispose();

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
