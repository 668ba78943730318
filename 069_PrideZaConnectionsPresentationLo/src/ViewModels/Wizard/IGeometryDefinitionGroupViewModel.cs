/*
 * A geometry definition that groups an array of option definitions under a name, with a settable
 * selected option and change notification.
 */
using System.ComponentModel;
using PrideZa.Connections.PresentationLogic.Helpers;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IGeometryDefinitionGroupViewModel : IGeometryDefinitionViewModel, IWizardFilter, INotifyPropertyChanged
{
	string GroupName { get; }

	IGeometryDefinitionViewModel[] Options { get; }

	IGeometryDefinitionViewModel Selected { get; set; }
}
