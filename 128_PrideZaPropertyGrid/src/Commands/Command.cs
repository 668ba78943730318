using System;
using System.Collections.Generic;
using System.Threading;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Commands
{
	/// <summary>
	/// Identifies a command a property control can send to the grid's owner. Equal by id.
	/// </summary>
	public abstract class Command : IEquatable<Command>
	{
		public string Id { get; }

		protected Command(string id)
		{
			Ensure.NotEmpty(id, nameof(id));
			Id = id;
		}

		public bool Equals(Command? other) => other is not null && other.Id == Id;

		public override bool Equals(object? obj) => Equals(obj as Command);

		public override int GetHashCode() => Id.GetHashCode();

		public override string ToString() => Id;
	}

	/// <summary>
	/// A command with a payload of type <typeparamref name="T"/>.
	/// </summary>
	public sealed class Command<T> : Command
	{
		public Command(string id) : base(id)
		{
		}
	}

	/// <summary>
	/// A command whose payload is either the pair (<typeparamref name="T1"/>, <typeparamref name="T2"/>)
	/// handled by an action, or a <typeparamref name="T1"/> answered by a <typeparamref name="T2"/>.
	/// </summary>
	public sealed class Command<T1, T2> : Command
	{
		public Command(string id) : base(id)
		{
		}
	}

	/// <summary>
	/// A command with the payload (<typeparamref name="T1"/>, <typeparamref name="T2"/>, <typeparamref name="T3"/>).
	/// </summary>
	public sealed class Command<T1, T2, T3> : Command
	{
		public Command(string id) : base(id)
		{
		}
	}

	/// <summary>
	/// The answer to an invoked command.
	/// </summary>
	public sealed class CommandReply
	{
		public static readonly CommandReply NotHandled = new CommandReply(false, null, null);

		public bool IsHandled { get; }

		public object? Result { get; }

		public Exception? Error { get; }

		private CommandReply(bool isHandled, object? result, Exception? error)
		{
			IsHandled = isHandled;
			Result = result;
			Error = error;
		}

		public static CommandReply Handled(object? result = null) => new CommandReply(true, result, null);

		public static CommandReply Failed(Exception error) => new CommandReply(true, null, error);
	}

	/// <summary>
	/// Handles commands invoked by property controls.
	/// </summary>
	public interface ICommandHandler
	{
		/// <summary>
		/// False when this handler does not know the command.
		/// </summary>
		bool TryInvoke(Command command, object? payload, Action<CommandReply> onReply, CancellationToken cancellationToken);
	}

	/// <summary>
	/// Command handler built from delegates registered per command.
	/// </summary>
	public sealed class DelegateCommandHandler : ICommandHandler
	{
		private readonly Dictionary<Command, Func<object?, object?>> _handlers = new Dictionary<Command, Func<object?, object?>>();

		public void Register<T>(Command<T> command, Action<T> handler)
		{
			Ensure.NotNull(handler, nameof(handler));
			Add(command, payload => { handler(Cast<T>(command, payload)); return null; });
		}

		public void Register<T1, T2>(Command<T1, T2> command, Action<T1, T2> handler)
		{
			Ensure.NotNull(handler, nameof(handler));
			Add(command, payload =>
			{
				(T1 a, T2 b) = Cast<(T1, T2)>(command, payload);
				handler(a, b);
				return null;
			});
		}

		/// <summary>
		/// Request and reply: the payload is a <typeparamref name="TIn"/>, the reply carries the
		/// handler's result.
		/// </summary>
		public void Register<TIn, TOut>(Command<TIn, TOut> command, Func<TIn, TOut> handler)
		{
			Ensure.NotNull(handler, nameof(handler));
			Add(command, payload => handler(Cast<TIn>(command, payload)));
		}

		public void Register<T1, T2, T3>(Command<T1, T2, T3> command, Action<T1, T2, T3> handler)
		{
			Ensure.NotNull(handler, nameof(handler));
			Add(command, payload =>
			{
				(T1 a, T2 b, T3 c) = Cast<(T1, T2, T3)>(command, payload);
				handler(a, b, c);
				return null;
			});
		}

		public bool Unregister(Command command) => _handlers.Remove(command);

		public bool TryInvoke(Command command, object? payload, Action<CommandReply> onReply, CancellationToken cancellationToken)
		{
			Ensure.NotNull(command, nameof(command));
			if (!_handlers.TryGetValue(command, out Func<object?, object?>? handler))
				return false;
			CommandReply reply;
			if (cancellationToken.IsCancellationRequested)
			{
				reply = CommandReply.Failed(new OperationCanceledException(cancellationToken));
			}
			else
			{
				try
				{
					reply = CommandReply.Handled(handler(payload));
				}
				catch (Exception e)
				{
					reply = CommandReply.Failed(e);
				}
			}
			onReply?.Invoke(reply);
			return true;
		}

		private void Add(Command command, Func<object?, object?> handler)
		{
			Ensure.NotNull(command, nameof(command));
			// A later registration replaces the earlier handler of the same command.
			_handlers[command] = handler;
		}

		private static T Cast<T>(Command command, object? payload)
		{
			if (payload is T typed)
				return typed;
			if (payload is null && default(T) is null)
				return default!;
			throw new ArgumentException($"Command '{command}' expects a payload of type {typeof(T)}, got {payload?.GetType().Name ?? "null"}.", nameof(payload));
		}
	}
}
