/*
 * Acts as one command over a list: it can execute when any inner command can, and executing runs,
 * in list order, each command that can. CanExecuteChanged subscriptions go to every inner command.
 */
namespace PrideZa.ModelCoordinator.Renderer;

using System.Windows.Input;

internal sealed class CommandsAsOne : ICommand
{
	private readonly IReadOnlyList<ICommand> _commands;

	public CommandsAsOne(IReadOnlyList<ICommand> commands) => _commands = commands;

	public event EventHandler? CanExecuteChanged
	{
		add { foreach (ICommand command in _commands) command.CanExecuteChanged += value; }
		remove { foreach (ICommand command in _commands) command.CanExecuteChanged -= value; }
	}

	/// <summary>
	/// An empty list gives false.
	/// </summary>
	public bool CanExecute(object? parameter) => _commands.Any(command => command.CanExecute(parameter));

	public void Execute(object? parameter)
	{
		foreach (ICommand command in _commands)
		{
			if (command.CanExecute(parameter)) command.Execute(parameter);
		}
	}
}
