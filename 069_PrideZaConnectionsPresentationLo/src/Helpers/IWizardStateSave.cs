/*
 * Saves wizard state from four view models in one call: design items, geometry definitions,
 * cross-section selection and design-set selection.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

namespace PrideZa.Connections.PresentationLogic.Helpers;

public interface IWizardStateSave
{
	void Save(IDesignItemCollectionViewModel designItems, IGeometryDefinitionsViewModel geometryDefinitions, ICrossSectionsSelectionViewModel crossSectionsSelection, IDesignSetSelectionViewModel designSetSelection);
}
