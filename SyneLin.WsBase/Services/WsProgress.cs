using System;

namespace SyneLin.WsBase.Services
{
	/// <summary>
	/// The progress of the WS applications' long operations: an operation shows its text for as long as
	/// it runs. How it is shown is bound by the application (<see cref="WpfWsProgressWindows.Bind"/>);
	/// while nothing is bound, nothing is shown.
	/// </summary>
	public static class WsProgress
	{
		/// <summary>Shows a text and returns what hides it again; null while unbound.</summary>
		public static Func<string, Action> Presenter { get; set; }

		/// <summary>Shows <paramref name="text"/> until the returned object is disposed.</summary>
		public static IDisposable Show(string text)
		{
			Action hide = Presenter?.Invoke(text);
			return new Hide(hide);
		}

		private sealed class Hide : IDisposable
		{
			private Action hide;

			public Hide(Action hide)
			{
				this.hide = hide;
			}

			public void Dispose()
			{
				hide?.Invoke();
				hide = null;
			}
		}
	}
}
