/*
 * String constants naming check setup entries; each value is "CheckSetup." plus the member name,
 * which keeps ActualIdLoadCase distinct from the same-named DrawingSetupKeys member.
 */
namespace PrideZa.Connections.PresentationLogic.Helpers;

public static class CheckSetupKeys
{
	public const string ActualIdLoadCase = "CheckSetup.ActualIdLoadCase";

	public const string ActualItemBucklingTable = "CheckSetup.ActualItemBucklingTable";

	public const string ActualItemTable = "CheckSetup.ActualItemTable";

	public const string ActualStiffness = "CheckSetup.ActualStiffness";

	public const string CurrentExtremCaseItemData = "CheckSetup.CurrentExtremCaseItemData";

	public const string SelectedTable = "CheckSetup.SelectedTable";
}
