using System.Windows.Input;

namespace PrideZa.Mvvm.Command;

/// <summary>A command whose work is asynchronous, so callers can await it instead of firing it.</summary>
public interface IAsyncDelegateCommand : ICommand
{
	/// <summary>Runs the action and completes with it; the parameter (a view's sender or binding value) is not passed on.</summary>
	Task ExecuteAsync(object? parameter = null);
}

/// <summary>
/// Runs an asynchronous action. While it runs the command cannot execute again; Execute (from a binding)
/// starts the work without waiting, ExecuteAsync lets the caller await it.
/// </summary>
public class AsyncDelegateCommand : IAsyncDelegateCommand
{
	private readonly Func<Task> _execute;
	private readonly Func<bool>? _canExecute;
	private bool _isExecuting;

	public AsyncDelegateCommand(Func<Task> execute, Func<bool>? canExecute = null)
	{
		_execute = execute ?? throw new ArgumentNullException(nameof(execute));
		_canExecute = canExecute;
	}

	public event EventHandler? CanExecuteChanged;

	public bool CanExecute(object? parameter) => !_isExecuting && (_canExecute?.Invoke() ?? true);

	public async void Execute(object? parameter) => await ExecuteAsync(parameter);

	public async Task ExecuteAsync(object? parameter = null)
	{
		_isExecuting = true;
		RaiseCanExecuteChanged();
		try
		{
			await _execute();
		}
		finally
		{
			_isExecuting = false;
			RaiseCanExecuteChanged();
		}
	}

	public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
