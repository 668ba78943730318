using System.Windows.Input;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Mvvm.Command;

/// <summary>
/// A command running a delegate, each run traced under the command's name, and a failing run logged as an
/// error before the exception goes on.
/// </summary>
public class DelegateCommandWithTracing : ICommand
{
	private static readonly IIdeaLogger Trace = IdeaDiagnostics.GetLogger("PrideZa.Mvvm.Command");

	private readonly Action _execute;
	private readonly Func<bool>? _canExecute;

	public DelegateCommandWithTracing(Action execute, string name, IIdeaStructuredLogger logger)
		: this(execute, null, name, logger)
	{
	}

	public DelegateCommandWithTracing(Action execute, Func<bool>? canExecute, string name, IIdeaStructuredLogger logger)
	{
		_execute = execute ?? throw new ArgumentNullException(nameof(execute));
		_canExecute = canExecute;
		Name = name;
		Logger = logger;
	}

	/// <summary>Name the runs are traced under.</summary>
	public string Name { get; }

	public IIdeaStructuredLogger Logger { get; }

	public event EventHandler? CanExecuteChanged;

	public bool CanExecute(object? parameter) => _canExecute?.Invoke() ?? true;

	public void Execute(object? parameter)
	{
		if (Trace.IsTraceEnabled)
		{
			Trace.LogTrace("Executing command {Command}", Name);
		}

		try
		{
			_execute();
		}
		catch (Exception ex)
		{
			Trace.LogError("Command {Command} failed", ex, Name);
			throw;
		}
	}

	/// <summary>Tells bound controls to ask <see cref="CanExecute"/> again.</summary>
	public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
