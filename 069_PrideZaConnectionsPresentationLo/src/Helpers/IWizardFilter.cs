/*
 * Single predicate over a wizard design item view model, returning a bool.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

namespace PrideZa.Connections.PresentationLogic.Helpers;

public interface IWizardFilter
{
	bool FilterItem(IConnectionDesignItemViewModel itemViewModel);
}
