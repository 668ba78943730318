/*
 * A wizard filter describing one geometry definition: name, picture bytes, tooltip, a
 * materials-editable flag and its add-connection geometry.
 */
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.ConnectionChecks.Service;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IGeometryDefinitionViewModel : IWizardFilter
{
	string Name { get; }

	byte[] Picture { get; }

	string Tooltip { get; }

	bool MaterialsEditable { get; }

	IAddConnectionGeometry AddConnectionGeometry { get; }
}
