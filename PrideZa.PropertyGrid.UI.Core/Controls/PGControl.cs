using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.UI.Controls
{
	/// <summary>
	/// Base of a property's WPF editor on the grid. The grid's presenter factory hands it the
	/// property's store (<see cref="SetStore"/>): the first state goes to
	/// <see cref="OnStateInitialized"/>, each later one to <see cref="OnStateChanged"/> (on the
	/// control's thread). The editor writes values back with <see cref="SetValue"/> and reaches the
	/// grid's owner through <see cref="GetDataFeed{V}"/> and <see cref="InvokeCommand"/>.
	/// </summary>
	[INotifyPropertyChanged]
	public partial class PGControl<T> : UserControl, IPropertyPresenter
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("propertygrid.pgcontrol");

		private IPropertyPresenterStore<T>? _store;
		private IDisposable? _stateSubscription;
		private bool _hasEditorValue;
		private T _editorValue = default!;
		private string _displayName = string.Empty;
		private bool _isReadOnly;

		/// <summary>The state last shown; null until the store is set.</summary>
		public PropertyPresenterState<T>? State { get; private set; }

		public string DisplayName
		{
			get => _displayName;
			set => SetProperty(ref _displayName, value);
		}

		public bool IsReadOnly
		{
			get => _isReadOnly;
			protected set => SetProperty(ref _isReadOnly, value);
		}

		public void SetStore(IPropertyPresenterStore store)
		{
			_stateSubscription?.Dispose();
			_store = (IPropertyPresenterStore<T>)store;
			_hasEditorValue = false;
			State = _store.State;
			OnStateInitialized(_store.State);
			_stateSubscription = _store.Subscribe(new StateObserver(this));
		}

		public void Destroy()
		{
			_stateSubscription?.Dispose();
			_stateSubscription = null;
			DestroyInternal();
		}

		/// <summary>The first state of the property; by default handled as any change.</summary>
		protected virtual void OnStateInitialized(PropertyPresenterState<T> state)
		{
			OnStateChanged(state);
		}

		/// <summary>Takes the name and the read-only flag of the state; editors add their value.</summary>
		protected virtual void OnStateChanged(PropertyPresenterState<T> state)
		{
			State = state;
			DisplayName = state.DisplayName ?? string.Empty;
			IsReadOnly = state.IsReadOnly;
		}

		/// <summary>Frees what the editor holds when the grid drops it.</summary>
		protected virtual void DestroyInternal()
		{
		}

		/// <summary>
		/// Hands a value edited here to the grid. Unless <paramref name="force"/> is set, a value equal
		/// to the old one is not sent: the old value is the one this editor last sent when
		/// <paramref name="oldValueFromEditor"/> is set, else the property's current value (so a value
		/// that merely echoes the state goes nowhere). <paramref name="force"/> also makes the grid
		/// announce the change when the value is the same. Nothing is sent before the store is set.
		/// </summary>
		protected void SetValue(T value, bool oldValueFromEditor, bool force)
		{
			if (_store == null)
				return;

			if (!force)
			{
				// Mixed values read as the default value, which an editor shows for them.
				bool hasOld = oldValueFromEditor ? _hasEditorValue : State != null;
				T old = oldValueFromEditor ? _editorValue : State != null ? State.PropertyValue.SingleValue : default!;
				if (hasOld && EqualityComparer<T>.Default.Equals(old, value))
					return;
			}

			_editorValue = value;
			_hasEditorValue = true;
			_store.Dispatch(new PropertyValueChangedAction<T>(value, forceAnnounce: force));
		}

		protected IDataFeed<V> GetDataFeed<V>(DataFeed<V> dataFeed)
		{
			return Actions.GetDataFeed<V>(dataFeed);
		}

		/// <summary>Sends a command with its payload to the grid's owner; a failure is logged.</summary>
		protected void InvokeCommand<TPayload>(Command<TPayload> command, TPayload payload)
		{
			InvokeCommand(command, payload, LogReply(command));
		}

		/// <summary>Sends a command whose payload is a pair (such as a value and the callback that takes the answer).</summary>
		protected void InvokeCommand<T1, T2>(Command<T1, T2> command, (T1, T2) payload)
		{
			InvokeCommand(command, payload, LogReply(command));
		}

		protected void InvokeCommand<T1, T2, T3>(Command<T1, T2, T3> command, (T1, T2, T3) payload)
		{
			InvokeCommand(command, payload, LogReply(command));
		}

		private static Action<CommandReply> LogReply(Command command) => reply =>
		{
			if (reply.Error != null)
				Logger.LogWarning($"Command '{command}' failed.", reply.Error);
			else if (!reply.IsHandled)
				Logger.LogDebug($"Command '{command}' was not handled.");
		};

		protected void InvokeCommand(Command command, object payload, Action<CommandReply> onReply)
		{
			Actions.InvokeCommand(command, payload, onReply, CancellationToken.None);
		}

		private IPropertyPresenterActions Actions =>
			_store?.Actions ?? throw new InvalidOperationException("The property store is not set yet.");

		private void OnNext(PropertyPresenterState<T> state)
		{
			if (ReferenceEquals(state, State))
				return;
			if (Dispatcher.CheckAccess())
				OnStateChanged(state);
			else
				Dispatcher.Invoke(() => OnStateChanged(state));
		}

		private sealed class StateObserver : IObserver<PropertyPresenterState<T>>
		{
			private readonly PGControl<T> _control;

			public StateObserver(PGControl<T> control)
			{
				_control = control;
			}

			public void OnCompleted()
			{
			}

			public void OnError(Exception error) => Logger.LogError("Property state stream failed.", error);

			public void OnNext(PropertyPresenterState<T> value) => _control.OnNext(value);
		}
	}
}
