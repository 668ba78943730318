using System;
using System.Diagnostics;

namespace PrideZa.Diagnostics
{
	/// <summary>Helps to debug a program that another program starts (a link that its host starts).</summary>
	public static class Tools
	{
		/// <summary>
		/// Asks to attach a debugger when the environment variable is set to any value and none is
		/// attached yet; where no debugger can be launched, the program goes on without one.
		/// </summary>
		public static void AttachDebugger(string environmentVariable)
		{
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(environmentVariable)) || Debugger.IsAttached)
			{
				return;
			}

			Debugger.Launch();
		}
	}
}
