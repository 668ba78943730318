/*
 * Resolves a file or folder path to its final form on disk, following symbolic links and expanding
 * 8.3 short names. It does this by opening a handle to the path and asking Windows for that
 * handle's final path name. Windows returns the name with a \\?\ or \\?\UNC\ prefix, and the
 * method turns it back into an ordinary drive or UNC path. A path that does not exist gives an
 * empty string, while a failure to open or query the handle throws Win32Exception.
 */
using PrideZa.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PrideZa.NetSetupHelper
{
    /// <summary>
    /// The function of this class is to resolve SymLink to a real file in a filesystem
    /// </summary>
    public static class SymLinksHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");
        private const int CREATION_DISPOSITION_OPEN_EXISTING = 3;
        /// <summary>
        /// CreateFile needs this flag to return a handle to a directory, not only to a file.
        /// </summary>
        private const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        /// <summary>
        /// <see href="https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-createfilew"/>
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string lpFileName, int dwDesiredAccess,
            int dwShareMode, IntPtr SecurityAttributes, int dwCreationDisposition,
            int dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// <see href="https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-getfinalpathnamebyhandlew"/>
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        private static extern int GetFinalPathNameByHandle([System.Runtime.InteropServices.In] IntPtr hFile,
            [System.Runtime.InteropServices.Out] StringBuilder lpszFilePath, [System.Runtime.InteropServices.In]
            int cchFilePath, [System.Runtime.InteropServices.In] int dwFlags);

        /// <summary>
        /// Returns real path of LINK folder that is symlink to ANY folder, ANY symlink in SHORT DOS 8.3 FORMAT will be resolved in LONG format
        /// </summary>
        public static string GetRealPathOfSymLink(string path)
        {
            ideaLogger.LogTrace("GetRealPath start, path '" + path + "'.");

            // A path that is neither an existing folder nor an existing file returns an empty
            // string instead of throwing, so callers have to check for it.
            if (!Directory.Exists(path) && !File.Exists(path))
            {
                ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
                return "";
            }

            // Used only to get an absolute FullName, which it gives for a file path as well.
            DirectoryInfo symlink = new DirectoryInfo(path);

            using SafeFileHandle directoryHandle = CreateFile(symlink.FullName, 0, 2, System.IntPtr.Zero, CREATION_DISPOSITION_OPEN_EXISTING, FILE_FLAG_BACKUP_SEMANTICS, System.IntPtr.Zero);

            if (directoryHandle.IsInvalid)
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"CreateFile failed for '{symlink.FullName}'.");

            StringBuilder realPathBuilder = new StringBuilder(512);
            // Flags of 0 ask for the normalized name with a drive letter. The call returns the
            // length it wrote, or, if the 512-character buffer is too small, the length it would
            // need, which the next check turns into an exception.
            int requiredLength = GetFinalPathNameByHandle(directoryHandle.DangerousGetHandle(), realPathBuilder, realPathBuilder.Capacity, 0);
            if (requiredLength == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{symlink.FullName}'.");

            if (requiredLength > realPathBuilder.Capacity)
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{symlink.FullName}' due to insufficient buffer size. Requested {requiredLength}, available {realPathBuilder.Capacity}.");

            ideaLogger.LogTrace($"Real path of '{path}' is '{realPathBuilder}'.");

            String result;
            // For \\?\UNC\server\share\dir, Substring(7) keeps the last backslash of the
            // eight-character prefix and gives \server\share\dir. The added backslash then makes
            // \\server\share\dir.
            if (realPathBuilder.ToString().StartsWith(@"\\?\UNC\", StringComparison.OrdinalIgnoreCase))
            {
                result = @"\" + realPathBuilder.ToString().Substring(7);
            }
            else if (realPathBuilder.Length >= 4 && realPathBuilder[0] == '\\' && realPathBuilder[1] == '\\'
                && realPathBuilder[2] == '?' && realPathBuilder[3] == '\\')
            {
                // A local result such as \\?\C:\Data loses its four-character prefix and becomes
                // C:\Data.
                result = realPathBuilder.ToString().Substring(4);
            }
            else
            {
                result = realPathBuilder.ToString();

            }
            
            ideaLogger.LogTrace($"GetRealPath returning '" + result + "'.");
            return result;
        }
    }
}
