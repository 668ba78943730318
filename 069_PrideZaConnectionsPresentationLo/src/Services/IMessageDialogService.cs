/*
 * Shows an error message through a single Error method.
 */
namespace PrideZa.Connections.PresentationLogic.Services;

public interface IMessageDialogService
{
	void Error(string message);
}
