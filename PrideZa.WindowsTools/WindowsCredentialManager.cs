/*
 * Reads and writes string tokens in the Windows credential store through the advapi32 credential
 * functions. LoadToken calls CredRead, copies the blob out as text and frees the native buffer in
 * a finally block, and LoadHalvedToken joins two LoadToken results. SaveToken copies the name and
 * the token into unmanaged memory, fills a NativeCredential that points at them, calls CredWrite
 * and then frees both copies. The class holds only constants, so one instance can be shared.
 */
using System;
using System.Runtime.InteropServices;
using PrideZa.Common.Tools;

namespace PrideZa.WindowsTools
{
    /// <summary>
    /// <see cref="IWindowsCredentialManager"/> over the Windows credential store (CredRead). On other
    /// systems there is no store and every token reads as missing.
    /// </summary>
    public sealed class WindowsCredentialManager : IWindowsCredentialManager
    {
        /// <summary>
        /// Both reads and writes use the generic credential type, so a token is found only under
        /// that type.
        /// </summary>
        private const int CRED_TYPE_GENERIC = 1;
        /// <summary>
        /// Keeps the credential across logon sessions of the user on this machine.
        /// </summary>
        private const uint CRED_PERSIST_LOCAL_MACHINE = 2;

        public string? LoadToken(string name)
        {
            // Returns before any native call, so advapi32 is never loaded on other systems.
            if (!OperatingSystem.IsWindows())
            {
                return null;
            }

            // A missing credential and a failed read both give null, and the last error is not
            // read.
            if (!CredRead(name, CRED_TYPE_GENERIC, 0, out IntPtr credentialPtr))
            {
                return null;
            }

            try
            {
                // The struct's pointers still point into the CredRead buffer, so the blob must be
                // read before CredFree.
                var credential = Marshal.PtrToStructure<NativeCredential>(credentialPtr);
                // An empty blob reads as missing, not as an empty string. A 10-byte blob gives 5
                // characters, and an odd size drops its last byte through integer division.
                if (credential.CredentialBlob == IntPtr.Zero || credential.CredentialBlobSize == 0)
                {
                    return null;
                }
                // Tokens are written as UTF-16 text, two bytes a character.
                return Marshal.PtrToStringUni(credential.CredentialBlob, (int)credential.CredentialBlobSize / 2);
            }
            finally
            {
                // Runs after PtrToStringUni has copied the text into a managed string, so freeing
                // the buffer here loses nothing.
                CredFree(credentialPtr);
            }
        }

        public string? LoadHalvedToken(string name)
        {
            // For the name "key", this reads "key_1" and then "key_2".
            string? first = LoadToken(name + "_1");
            string? second = LoadToken(name + "_2");
            // The halves are joined first then second, and a lone half gives null.
            return first == null || second == null ? null : first + second;
        }

        /// <summary>Keeps the token as a generic credential of the current user; other systems have no store to keep it in.</summary>
        public void SaveToken(string name, string token)
        {
            // Saving throws on other systems, whereas reading only returns null there.
            if (!OperatingSystem.IsWindows())
            {
                throw new PlatformNotSupportedException("The Windows credential store is not available on this system.");
            }

            // NativeCredential holds raw pointers, so both strings are copied into unmanaged
            // UTF-16 memory, which is freed even when CredWrite throws.
            IntPtr target = Marshal.StringToCoTaskMemUni(name);
            IntPtr blob = Marshal.StringToCoTaskMemUni(token);
            try
            {
                // The blob size counts bytes without the terminating null: 5 characters give 10
                // bytes, which LoadToken divides back to 5.
                var credential = new NativeCredential
                {
                    Type = CRED_TYPE_GENERIC,
                    TargetName = target,
                    CredentialBlobSize = (uint)(token.Length * 2),
                    CredentialBlob = blob,
                    Persist = CRED_PERSIST_LOCAL_MACHINE,
                };
                // SetLastError = true on CredWrite lets GetLastWin32Error report the code that the
                // failed write set.
                if (!CredWrite(ref credential, 0))
                {
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), $"The credential '{name}' cannot be kept.");
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(target);
                Marshal.FreeCoTaskMem(blob);
            }
        }

        /// <summary>
        /// Sequential layout keeps the native CREDENTIALW field order, which both PtrToStructure
        /// and the ref pass depend on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NativeCredential
        {
            public uint Flags;
            public uint Type;
            public IntPtr TargetName;
            public IntPtr Comment;
            /// <summary>
            /// The native FILETIME is two 32-bit words, and a long holds the same 8 bytes.
            /// </summary>
            public long LastWritten;
            public uint CredentialBlobSize;
            public IntPtr CredentialBlob;
            public uint Persist;
            public uint AttributeCount;
            public IntPtr Attributes;
            public IntPtr TargetAlias;
            public IntPtr UserName;
        }

        [DllImport("advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredRead(string target, int type, int reservedFlag, out IntPtr credentialPtr);

        [DllImport("advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredWrite(ref NativeCredential credential, int flags);

        /// <summary>
        /// CredFree takes only buffers returned by CredRead and reports no error.
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern void CredFree(IntPtr buffer);
    }
}
