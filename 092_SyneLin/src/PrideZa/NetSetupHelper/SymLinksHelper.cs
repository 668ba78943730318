/*
 * Resolves the path that a directory or file actually points to. It opens a handle to the path
 * with CreateFileW and asks GetFinalPathNameByHandleW which path the system resolves for that
 * handle. It then strips any extended-length prefix from the result. A path that does not exist
 * yields an empty string, and any Win32 failure throws Win32Exception.
 */
using PrideZa.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PrideZa.NetSetupHelper;

/// <summary>
/// Resolves real paths of symbolic links.
/// </summary>
public static class SymLinksHelper
{
	/// <summary>
	/// Shared by the single static method to trace its input, its raw result and its stripped
	/// result.
	/// </summary>
	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");

	/// <summary>
	/// Values passed to CreateFile: open the path only if it already exists, and use backup
	/// semantics, which is needed to get a handle to a directory rather than a file.
	/// </summary>
	private const int
              // https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-createfilew
#pragma warning disable SA1310 // Field names should not contain underscore
		CREATION_DISPOSITION_OPEN_EXISTING = 3,
		FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
#pragma warning restore SA1310 // Field names should not contain underscore

	/// <remarks>Copied from https://learn.microsoft.com/en-us/windows/win32/fileio/opening-a-file-for-reading-or-writing.</remarks>
	[DllImport("kernel32.dll", EntryPoint = "CreateFileW", SetLastError = true, CharSet = CharSet.Unicode)]
	private static extern SafeFileHandle CreateFile(
		[In] string lpFileName,
		[In] int dwDesiredAccess,
		[In] int dwShareMode,
		[In] IntPtr SecurityAttributes,
		[In] int dwCreationDisposition,
		[In] int dwFlagsAndAttributes,
		[In] IntPtr hTemplateFile);

	/// <remarks>Copied from https://learn.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-getfinalpathnamebyhandlea.</remarks>
	[DllImport("kernel32.dll", EntryPoint = "GetFinalPathNameByHandleW", SetLastError = true, CharSet = CharSet.Unicode)]
	private static extern int GetFinalPathNameByHandle([In] IntPtr hFile, [Out] StringBuilder lpszFilePath, [In] int cchFilePath, [In] int dwFlags);

	/// <summary>
	/// Gets target real path of symbolic link directory.
	/// </summary>
	/// <param name="path">Absolute path of directory symlink to compute.</param>
	/// <returns>Target path of symlink.</returns>
	/// <exception cref="System.ComponentModel.Win32Exception">CreateFile or GetFinalPathNameByHandle returned an error.</exception>
	/// <remarks>
	/// Copied from https://stackoverflow.com/questions/3034315/how-to-determine-if-directory-is-a-symlink-in-c-sharp,
	/// supports both Windows API code and friendly approach in getting absolute path of symlink.
	/// </remarks>
	public static string GetRealPathOfSymLink(
		string path)
	{
		ideaLogger.LogTrace("GetRealPath start, path '" + path + "'.");

		// A missing path returns an empty string instead of throwing, so callers must check for
		// "".
		if (!(Directory.Exists(path) || File.Exists(path)))
		{
			ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
			return "";
		}

		// Used only for FullName, which makes a relative path absolute; this also works when the
		// path is a file.
		DirectoryInfo symLinkDirectoryInfo = new DirectoryInfo(path);

		// https://stackoverflow.com/questions/3034315/how-to-determine-if-directory-is-a-symlink-in-c-sharp
		using SafeFileHandle directoryHandle = CreateFile(symLinkDirectoryInfo.FullName, 0, 2, IntPtr.Zero, CREATION_DISPOSITION_OPEN_EXISTING, FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero);
		// The using declaration disposes the handle when the method returns; the last error is
		// read immediately so no later call overwrites it.
		if (directoryHandle.IsInvalid)
		{
			throw new Win32Exception(Marshal.GetLastWin32Error(), $"CreateFile failed for '{symLinkDirectoryInfo.FullName}'.");
		}

		StringBuilder result = new StringBuilder(512);
		// The buffer holds 512 characters, and flags 0 ask for a normalized path with a drive
		// letter. On success the call returns the length without the terminator; if the buffer is
		// too small it returns the size it needs.
		int mResult = GetFinalPathNameByHandle(directoryHandle.DangerousGetHandle(), result, result.Capacity, 0);
		if (mResult == 0)
		{
			throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{symLinkDirectoryInfo.FullName}'.");
		}

		// The call is not retried with a larger buffer. For example, a 600-character target
		// returns 601, which exceeds 512, so the method throws.
		if (mResult > result.Capacity)
		{
			throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{symLinkDirectoryInfo.FullName}' due to insufficient buffer size. Requested {mResult}, available {result.Capacity}.");
		}

		ideaLogger.LogTrace($"Real path of '{path}' is '{result}'.");

		// Remove extended length path prefix. 
		// inspired by https://stackoverflow.com/questions/21194435/what-do-the-characters-mean-in-a-file-path
		// https://learn.microsoft.com/en-us/dotnet/standard/io/file-path-formats
		string realPath;
		// For "\\?\UNC\server\share", Substring(7) starts at the last backslash of the prefix,
		// giving "\server\share"; adding one backslash gives "\\server\share".
		if (result.ToString().StartsWith(@"\\?\UNC\", StringComparison.OrdinalIgnoreCase))
		{
			realPath = @"\" + result.ToString().Substring(7);
		}
		else if (result.Length >= 4 && result[0] == '\\' && result[1] == '\\' && result[2] == '?' && result[3] == '\\')
		{
			// For "\\?\C:\dir", dropping four characters gives "C:\dir".
			realPath = result.ToString().Substring(4);
		}
		else
		{
			// A result without either prefix is returned unchanged.
			realPath = result.ToString();
		}

		ideaLogger.LogTrace($"GetRealPath returning '{realPath}'.");
		return realPath;
	}
}
