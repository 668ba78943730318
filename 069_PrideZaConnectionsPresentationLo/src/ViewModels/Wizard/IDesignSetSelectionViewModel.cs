/*
 * Three settable flags, one per design set kind (personal, company, predefined), alongside a
 * settable design-set sequence; the view model is also an IWizardFilter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Helpers;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IDesignSetSelectionViewModel : INotifyPropertyChanged, IWizardFilter
{
	bool IsPersonalSelected { get; set; }

	bool IsCompanySelected { get; set; }

	bool IsPredefinedSelected { get; set; }

	IEnumerable<ConDesignSet> DesignSets { get; set; }
}
