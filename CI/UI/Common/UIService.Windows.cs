using System;
using System.Windows.Input;
using System.Windows.Threading;

namespace CI.UI.Common
{
	/// <summary>
	/// Services of the WPF user interface.
	/// </summary>
	public static class UIService
	{
		private static bool isBusy;

		/// <summary>
		/// Shows the wait cursor until the dispatcher of the calling thread is idle again, that is until the work
		/// the caller goes on with is done.
		/// </summary>
		public static void SetBusyState()
		{
			if (isBusy)
			{
				return;
			}

			isBusy = true;
			Mouse.OverrideCursor = Cursors.Wait;
			new DispatcherTimer(TimeSpan.Zero, DispatcherPriority.ApplicationIdle, OnIdle, Dispatcher.CurrentDispatcher).Start();
		}

		private static void OnIdle(object sender, EventArgs e)
		{
			((DispatcherTimer)sender).Stop();
			isBusy = false;
			Mouse.OverrideCursor = null;
		}
	}
}
