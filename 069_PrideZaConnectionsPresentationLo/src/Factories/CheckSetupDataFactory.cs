using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Factories;

/// <summary>
/// Reads the check setup of a gallery picture from its stored values (<see cref="CheckSetupKeys"/>);
/// a value that is not stored keeps the setup's default.
/// </summary>
public class CheckSetupDataFactory : ICheckSetupDataFactory
{
	public CheckSetupData Create(PictureGalleryItem item)
	{
		var setup = new CheckSetupData();
		setup.ActualIdLoadCase = item.GetSetup(CheckSetupKeys.ActualIdLoadCase, setup.ActualIdLoadCase);
		setup.ActualItemBucklingTable = item.GetSetup(CheckSetupKeys.ActualItemBucklingTable, setup.ActualItemBucklingTable);
		setup.ActualItemTable = item.GetSetup(CheckSetupKeys.ActualItemTable, setup.ActualItemTable);
		setup.ActualStiffness = item.GetSetup(CheckSetupKeys.ActualStiffness, setup.ActualStiffness);
		setup.CurrentExtremCaseItemData = item.GetSetup(CheckSetupKeys.CurrentExtremCaseItemData, setup.CurrentExtremCaseItemData);
		setup.SelectedTable = item.GetSetup(CheckSetupKeys.SelectedTable, setup.SelectedTable);
		return setup;
	}
}
