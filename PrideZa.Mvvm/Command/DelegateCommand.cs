using System.Windows.Input;

namespace PrideZa.Mvvm.Command;

/// <summary>
/// A command running a delegate, executable while the optional condition holds.
/// </summary>
public class DelegateCommand : ICommand
{
	private readonly Action _execute;
	private readonly Func<bool>? _canExecute;

	public DelegateCommand(Action execute, Func<bool>? canExecute = null)
	{
		_execute = execute ?? throw new ArgumentNullException(nameof(execute));
		_canExecute = canExecute;
	}

	public event EventHandler? CanExecuteChanged;

	public bool CanExecute(object? parameter) => _canExecute?.Invoke() ?? true;

	public void Execute(object? parameter) => _execute();

	/// <summary>Tells bound controls to ask <see cref="CanExecute"/> again.</summary>
	public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
