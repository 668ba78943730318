/*
 * Collects facts about the running process and machine for diagnostics: the process name, the
 * entry assembly's version, the UI culture name, the machine name and the OS version.
 * GetSystemMemoryInfo returns all sizes in kilobytes on either platform, so callers need not know
 * which source was used.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Process and machine facts. Memory comes from GlobalMemoryStatusEx on Windows and from
	/// /proc/meminfo elsewhere (swap standing for the page file).
	/// </summary>
	internal class IdeaWindowsInformationGetter : IIdeaWindowsInformationGetter
	{
		public string GetApplicationName()
		{
			return Process.GetCurrentProcess().ProcessName;
		}

		public Version GetApplicationVersion()
		{
			// Null when the process has no managed entry assembly.
			return Assembly.GetEntryAssembly()?.GetName().Version;
		}

		public string GetCurrentThreadUILocale()
		{
			return CultureInfo.CurrentUICulture.Name;
		}

		public string GetMachineName()
		{
			return Environment.MachineName;
		}

		public OperatingSystem GetWindowsVersion()
		{
			return Environment.OSVersion;
		}

		public void GetSystemMemoryInfo(out uint memoryLoad, out ulong totalPhysKb, out ulong availPhysKb, out ulong totalPageFileKb, out ulong availPageFileKb)
		{
			if (OperatingSystem.IsWindows())
			{
				// GlobalMemoryStatusEx requires dwLength to be set to the struct's size before the
				// call.
				MemoryStatusEx status = new MemoryStatusEx { dwLength = (uint)Marshal.SizeOf<MemoryStatusEx>() };
				if (!GlobalMemoryStatusEx(ref status))
				{
					// SetLastError = true on the import is what lets GetLastWin32Error report this
					// call's error code.
					throw new InvalidOperationException("GlobalMemoryStatusEx failed with error " + Marshal.GetLastWin32Error() + ".");
				}

				memoryLoad = status.dwMemoryLoad;
				// The API reports bytes, and integer division truncates, so 1536 bytes becomes 1
				// KB.
				totalPhysKb = status.ullTotalPhys / 1024;
				availPhysKb = status.ullAvailPhys / 1024;
				totalPageFileKb = status.ullTotalPageFile / 1024;
				availPageFileKb = status.ullAvailPageFile / 1024;
				return;
			}

			// Any of these keys missing from /proc/meminfo stays 0.
			ulong memTotal = 0, memAvailable = 0, swapTotal = 0, swapFree = 0;
			foreach (string line in File.ReadLines("/proc/meminfo"))
			{
				// Lines read "MemTotal:       16314444 kB".
				string[] parts = line.Split(':');
				// For example, " 16314444 kB" becomes "16314444". Lines without exactly one colon,
				// or with a non-numeric value, are skipped.
				if (parts.Length != 2 || !ulong.TryParse(parts[1].Replace("kB", "").Trim(), out ulong kb))
				{
					continue;
				}

				switch (parts[0])
				{
					case "MemTotal": memTotal = kb; break;
					case "MemAvailable": memAvailable = kb; break;
					case "SwapTotal": swapTotal = kb; break;
					case "SwapFree": swapFree = kb; break;
				}
			}

			// Percent in use, e.g. total 16000, available 4000: 100 - 400000/16000 = 75. A zero
			// total gives 0 instead of dividing by zero.
			memoryLoad = memTotal == 0 ? 0 : (uint)(100 - memAvailable * 100 / memTotal);
			totalPhysKb = memTotal;
			availPhysKb = memAvailable;
			totalPageFileKb = swapTotal;
			availPageFileKb = swapFree;
		}

		/// <summary>
		/// Sequential layout keeps the fields in native MEMORYSTATUSEX order, so the native call
		/// can fill the struct.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct MemoryStatusEx
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public ulong ullTotalPhys;
			public ulong ullAvailPhys;
			public ulong ullTotalPageFile;
			public ulong ullAvailPageFile;
			public ulong ullTotalVirtual;
			public ulong ullAvailVirtual;
			public ulong ullAvailExtendedVirtual;
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool GlobalMemoryStatusEx(ref MemoryStatusEx lpBuffer);
	}
}
