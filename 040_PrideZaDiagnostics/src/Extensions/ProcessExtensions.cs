using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace PrideZa.Diagnostics.Extensions
{
	public static class ProcessExtensions
	{
		/// <summary>
		/// The process that started this one: NtQueryInformationProcess on Windows, the fourth field
		/// of /proc/PID/stat elsewhere. Throws when the parent is gone or cannot be read.
		/// </summary>
		public static Process GetParentProcess(this Process process)
		{
			int parentId;
			if (OperatingSystem.IsWindows())
			{
				ProcessBasicInformation info = new ProcessBasicInformation();
				int status = NtQueryInformationProcess(process.Handle, 0, ref info, Marshal.SizeOf<ProcessBasicInformation>(), out _);
				if (status != 0)
				{
					throw new InvalidOperationException($"NtQueryInformationProcess failed with status 0x{status:X8}.");
				}

				parentId = info.InheritedFromUniqueProcessId.ToInt32();
			}
			else
			{
				// "1234 (name with spaces) S 1200 ...": the fields after the last ')' start with the state.
				string stat = File.ReadAllText($"/proc/{process.Id}/stat");
				string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
				parentId = int.Parse(fields[1]);
			}

			return Process.GetProcessById(parentId);
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct ProcessBasicInformation
		{
			public IntPtr ExitStatus;
			public IntPtr PebBaseAddress;
			public IntPtr AffinityMask;
			public IntPtr BasePriority;
			public IntPtr UniqueProcessId;
			public IntPtr InheritedFromUniqueProcessId;
		}

		[DllImport("ntdll.dll")]
		private static extern int NtQueryInformationProcess(IntPtr processHandle, int processInformationClass, ref ProcessBasicInformation processInformation, int processInformationLength, out int returnLength);
	}
}
