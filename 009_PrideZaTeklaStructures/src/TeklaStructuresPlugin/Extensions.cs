/*
 * Finds a process's parent, through the ntdll query on Windows and /proc elsewhere, and unwraps
 * chains of single-item aggregate exceptions.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace PrideZa.TeklaStructuresPlugin
{
	public static class Extensions
	{
		/// <summary>The process that started this one; null when it is gone or cannot be told.</summary>
		public static Process TryGetParentProcess(this Process process)
		{
			try
			{
				// A parent id of 0 or below gives null, as do the exceptions listed below.
				int parentId = OperatingSystem.IsWindows() ? WindowsParentId(process) : ProcParentId(process.Id);
				return parentId > 0 ? Process.GetProcessById(parentId) : null;
			}
			catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException || ex is IOException
				|| ex is UnauthorizedAccessException || ex is System.ComponentModel.Win32Exception)
			{
				return null;
			}
		}

		/// <summary>The innermost exception of a chain of aggregates that each hold one.</summary>
		public static Exception GetNonAggregatedException(this Exception exception)
		{
			// Stops at an aggregate holding zero or several inner exceptions and returns that
			// aggregate.
			while (exception is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
			{
				exception = aggregate.InnerException;
			}

			return exception;
		}

		/// <summary>The fourth field of /proc/&lt;pid&gt;/stat, after the name in parentheses.</summary>
		private static int ProcParentId(int pid)
		{
			string stat = File.ReadAllText($"/proc/{pid}/stat");
			// The name may contain spaces, so parsing starts two characters past the last ')'. For
			// "42 (a b) S 7 …" this leaves "S 7 …", so fields[1] is 7.
			string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
			return int.Parse(fields[1], CultureInfo.InvariantCulture);
		}

		private static int WindowsParentId(Process process)
		{
			var info = new ProcessBasicInformation();
			// Class 0 is the basic information the struct below lays out; a non-zero status gives
			// 0, meaning no parent.
			int status = NtQueryInformationProcess(process.Handle, 0, ref info, Marshal.SizeOf(info), out _);
			return status == 0 ? info.InheritedFromUniqueProcessId.ToInt32() : 0;
		}

		[DllImport("ntdll.dll")]
		private static extern int NtQueryInformationProcess(IntPtr process, int informationClass, ref ProcessBasicInformation information, int length, out int returnLength);

		[StructLayout(LayoutKind.Sequential)]
		private struct ProcessBasicInformation
		{
			public IntPtr Reserved1;
			public IntPtr PebBaseAddress;
			public IntPtr Reserved2;
			public IntPtr Reserved3;
			public IntPtr UniqueProcessId;
			public IntPtr InheritedFromUniqueProcessId;
		}
	}
}
