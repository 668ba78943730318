/*
 * Declares how the design dialog view model and the three connection viewer view models are
 * created, each asynchronously.
 */
using System.Threading.Tasks;
using PrideZa.ConnectionDesign.PresentationLogic.ViewModels;
using PrideZa.Models.Connection;

namespace PrideZa.ConnectionDesign.PresentationLogic.Factories;

public interface IDesignDialogViewModelFactory
{
    Task<IDesignDialogViewModel> CreateAsync(IConnectionDataModel model);

    Task<IdeaConViewerViewModel> CreateIdeaConViewerViewModelAsync();

    Task<WsConViewerViewModel> CreateWsConViewerViewModelAsync();

    Task<ModelViewerViewModel> CreateModelViewerViewModelAsync();
}
