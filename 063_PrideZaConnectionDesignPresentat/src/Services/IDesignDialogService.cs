/*
 * Shows the design dialog for a connection model, or compares selected operation data from before
 * and after a conversion.
 */
using System.Threading.Tasks;
using PrideZa.ConnectionDesign.PresentationLogic.ViewModels;
using PrideZa.Models.Connection;

namespace PrideZa.ConnectionDesign.PresentationLogic.Services;

public interface IDesignDialogService
{
    Task ShowAsync(IConnectionDataModel model);

    Task ShowDiffDialogAsync(
        ISelectedOperationDataProvider beforeConversion,
        ISelectedOperationDataProvider afterConversion);
}
