/*
 * View model over the wizard's design items. Items and sets become item view models asynchronously
 * and are shown through a collection view with one selected item. They are filtered by an array of
 * wizard filters, and machine-learned status is applied per design code, either from cache or
 * after a refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using SyneLin.WsLibCssService;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Helpers;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IDesignItemCollectionViewModel : INotifyPropertyChanged
{
	ICollectionView CollectionView { get; }

	IConnectionDesignItemViewModel SelectedItem { get; set; }

	void FilterItems(IWizardFilter[] filters);

	Task CreateItemsViewModelsAsync(IEnumerable<ConDesignItem> items, IEnumerable<ConDesignSet> sets, CancellationToken cancellationToken);

	/// <summary>
	/// Applies any cached machine learned decisions to currently loaded items.
	/// </summary>
	Task ApplyCachedMachineLearnedStatusAsync(CodeType designCode, CancellationToken cancellationToken = default(CancellationToken));

	Task RefreshAndApplyMachineLearnedStatusAsync(CodeType designCode, CancellationToken cancellationToken);
}
