/*
 * A geometry definition that is also a wizard filter and adds a label.
 */
using PrideZa.Connections.PresentationLogic.Helpers;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface ICategoryDefinitionViewModel : IGeometryDefinitionViewModel, IWizardFilter
{
	string Label { get; }
}
