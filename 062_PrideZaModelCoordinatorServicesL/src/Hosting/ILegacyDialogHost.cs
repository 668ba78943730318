/*
 * Opens a dialog by id, turning typed input into a nullable typed result.
 */
namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

public interface ILegacyDialogHost
{
    TResult? Show<TInput, TResult>(string dialogId, TInput input) where TResult : class;
}
