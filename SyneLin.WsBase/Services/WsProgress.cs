using System;

namespace SyneLin.WsBase.Services
{
	/// <summary>
	/// The progress of the WS applications' long operations: how an operation's text is shown while it runs is
	/// bound by the application (<see cref="WpfWsProgressWindows.Bind"/>); while nothing is bound, nothing is shown.
	/// </summary>
	public static class WsProgress
	{
		/// <summary>Shows a text and returns what hides it again; null while unbound.</summary>
		public static Func<string, Action> Presenter { get; set; }
	}
}
