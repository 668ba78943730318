/*
 * Gives the command data of the currently selected operation.
 */
using ConModeler.ConnectionPlugIn;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

public interface ISelectedOperationDataProvider
{
    OpCommandData SelectedOperationData { get; }
}
