// Stand-in for Prism.Services.Dialogs (Prism.Wpf, not served here): the contracts a dialog view model
// implements and the parameters and result it exchanges with whoever opened it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Prism.Services.Dialogs
{
	public enum ButtonResult
	{
		Abort = 3,
		Cancel = 2,
		Ignore = 5,
		No = 7,
		None = 0,
		OK = 1,
		Retry = 4,
		Yes = 6
	}

	/// <summary>Named values handed to a dialog or returned by it.</summary>
	public interface IDialogParameters
	{
		void Add(string key, object value);

		bool ContainsKey(string key);

		int Count { get; }

		IEnumerable<string> Keys { get; }

		/// <summary>The value under <paramref name="key"/>, or default when there is none.</summary>
		T GetValue<T>(string key);

		bool TryGetValue<T>(string key, out T value);
	}

	public class DialogParameters : IDialogParameters, IEnumerable<KeyValuePair<string, object>>
	{
		private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

		public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));

		public bool ContainsKey(string key) => _entries.Exists(e => e.Key == key);

		public int Count => _entries.Count;

		public IEnumerable<string> Keys => _entries.ConvertAll(e => e.Key);

		public T GetValue<T>(string key) => TryGetValue(key, out T value) ? value : default!;

		public bool TryGetValue<T>(string key, out T value)
		{
			foreach (KeyValuePair<string, object> entry in _entries)
			{
				if (entry.Key == key && (entry.Value is T typed || entry.Value is null && default(T) is null))
				{
					value = entry.Value is T t ? t : default!;
					return true;
				}
			}
			value = default!;
			return false;
		}

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public interface IDialogResult
	{
		IDialogParameters Parameters { get; }

		ButtonResult Result { get; }
	}

	public class DialogResult : IDialogResult
	{
		public DialogResult()
		{
		}

		public DialogResult(ButtonResult result)
		{
			Result = result;
		}

		public DialogResult(ButtonResult result, IDialogParameters parameters)
		{
			Result = result;
			Parameters = parameters;
		}

		public IDialogParameters Parameters { get; private set; } = new DialogParameters();

		public ButtonResult Result { get; private set; } = ButtonResult.None;
	}

	/// <summary>A view model shown in a dialog: told when it opens and closes, and asks to be closed.</summary>
	public interface IDialogAware
	{
		bool CanCloseDialog();

		void OnDialogClosed();

		void OnDialogOpened(IDialogParameters parameters);

		string Title { get; }

		event Action<IDialogResult> RequestClose;
	}
}
