/*
 * Prompts used during import: two yes/no questions and an error display.
 */
namespace PrideZa.Store.Validators;

public interface IBimImportInteractions
{
	bool AskContinueSyncOrBreak(string message);
	bool AskSyncAllOrBreak(string message);
	void ShowError(string message);
}
