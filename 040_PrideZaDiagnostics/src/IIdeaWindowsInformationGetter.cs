using System;

namespace PrideZa.Diagnostics
{
	/// <summary>Facts about the process and machine that diagnostics report.</summary>
	public interface IIdeaWindowsInformationGetter
	{
		string GetApplicationName();

		Version GetApplicationVersion();

		string GetCurrentThreadUILocale();

		string GetMachineName();

		OperatingSystem GetWindowsVersion();

		/// <summary>Memory sizes in kilobytes, and the memory load in percent.</summary>
		void GetSystemMemoryInfo(out uint memoryLoad, out ulong totalPhysKb, out ulong availPhysKb, out ulong totalPageFileKb, out ulong availPageFileKb);
	}
}
