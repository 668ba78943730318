/*
 * Four load states: idle, loading, and the failed or loaded outcome.
 */
namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public enum LoadState
{
	Idle,
	Loading,
	Failed,
	Loaded
}
