using System.ComponentModel;
using System.Threading.Tasks;
using CI.Services.Common.Setup;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using CI.GraphicModel;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
    /// <summary>
    /// Represents an ViewModel that will display one viewport with WIDGET.
    /// </summary>
    public interface IScene3DViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Contains the main viewport.
        /// </summary>
        IViewport Viewport { get; set; }

        RendererType ViewportRenderer { get; set; }

        /// <summary>
        /// Read-only here, so views can only observe the redraw state.
        /// </summary>
        bool IsRedrawing { get; }

        bool RedrawingFailed { get; }

        /// <summary>
        /// Redraws for one design item using the given add-connection arguments; the returned task
        /// can be awaited.
        /// </summary>
        Task RedrawSceneAsync(IConDesignItem conDesignItem, IAddConnectionArguments addConnectionSettings);
    }
}
