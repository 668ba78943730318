/*
 * Builds a lock from an exclusive byte-range lock on the first byte of a file whose stream is
 * opened with read and write sharing, plus the platform layer beneath it. LockFile keeps that
 * stream for its whole lifetime and locks and unlocks through Native. On Windows, Native calls
 * LockFileEx and UnlockFileEx; elsewhere it uses fcntl open-file-description locks. A lock can be
 * taken by blocking, by a single try, or by polling until a millisecond timeout passes. Dispose
 * unlocks before it closes the stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace PrideZa.FileLocking
{
	public sealed class LockFile : IDisposable
	{
		public const string LockFileExtension = ".lock";

		private bool _disposed;
		private readonly FileStream _fileStream;

		/// <summary>
		/// Sharing lets other handles open the same file, so only the range lock excludes them;
		/// with initiallyOwned false the instance opens the file and waits for an explicit Lock
		/// call.
		/// </summary>
		public LockFile(string path, bool initiallyOwned = true)
		{
			_fileStream = new FileStream(
				path,
				FileMode.OpenOrCreate,
				FileAccess.ReadWrite,
				FileShare.ReadWrite,
				1024,
				false);

			if (initiallyOwned)
				Lock();
		}

		public void Dispose()
		{
			if (_disposed)
				return;

			// Unlock runs before the stream closes. If this instance never held the lock, Windows
			// reports not-locked, which NativeUnlockFileEx ignores.
			Unlock();

			_fileStream.Dispose();

			_disposed = true;
		}

		public void Lock() => Lock(timeout: -1);

		/// <summary>
		/// A timeout of zero makes one non-blocking try. A negative timeout blocks inside the OS
		/// until the lock is granted. A positive one repeats non-blocking tries until that many
		/// milliseconds pass.
		/// </summary>
		public bool Lock(int timeout)
		{
			if (timeout == 0)
				return Native.NativeLockFileEx(_fileStream.SafeFileHandle, 0x1, failImmediately: true);

			if (timeout < 0)
			{
				Native.NativeLockFileEx(_fileStream.SafeFileHandle, 0x1, failImmediately: false);

				return true;
			}

			var startTime = GetTime();

			var wait = new SpinWait();

			// Elapsed time is an unsigned difference, so TickCount wraparound still yields the
			// right span: for example, a start of 4294967290 and a current value of 5 give 11 ms.
			do
			{
				bool success = Native.NativeLockFileEx(_fileStream.SafeFileHandle, 0x1, failImmediately: true);

				if (success)
					return true;

				wait.SpinOnce();
			}
			while ((ulong)unchecked(GetTime() - startTime) < (ulong)timeout);

			return false;
		}

		public void Unlock()
		{
			Native.NativeUnlockFileEx(_fileStream.SafeFileHandle, 0x1);
		}

		private static uint GetTime() => (uint)Environment.TickCount;
	}

	internal class Native
	{
		private const int ErrorLockViolation = 0x00000021;
		private const int ErrorNotLocked = 0x0000009E;

		[Flags]
		public enum FileAccess : uint
		{
			GenericRead = 0x80000000,
			GenericWrite = 0x40000000
		}

		public enum FileShare : uint
		{
			NoShare = 0x00000000
		}

		public enum FileCreationDisposition : uint
		{
			CreateAlways = 2
		}

		[Flags]
		public enum FileFlagsAndAttributes : uint
		{
			AttributeNormal = 0x00000080,
			AttributeTemporary = 0x00000100,
			FlagDeleteOnClose = 0x04000000
		}

		[Flags]
		public enum FileLockExFlags : uint
		{
			FailImmediately = 0x00000001,
			ExclusiveLock = 0x00000002
		}

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "CreateFile")]
		public static extern IntPtr CreateFile(
			[MarshalAs(UnmanagedType.LPWStr)] string filename,
			FileAccess access,
			FileShare share,
			IntPtr securityAttributes,
			FileCreationDisposition creationDisposition,
			FileFlagsAndAttributes flagsAndAttributes,
			IntPtr templateFile);

		[DllImport("kernel32.dll", SetLastError = true, EntryPoint = "LockFileEx")]
		public static extern bool LockFileEx(
			SafeFileHandle handle,
			FileLockExFlags flags,
			uint reserved,
			uint numberOfBytesToLockLow,
			uint numberOfBytesToLockHigh,
			ref NativeOverlapped overlapped);

		[DllImport("kernel32.dll", SetLastError = true, EntryPoint = "UnlockFileEx")]
		public static extern bool UnlockFileEx(
			SafeFileHandle handle,
			uint reserved,
			uint numberOfBytesToLockLow,
			uint numberOfBytesToLockHigh,
			ref NativeOverlapped overlapped);

		/// <summary>
		/// Returns false only when another handle holds the range and the call did not wait. Every
		/// other failure throws an IOException.
		/// </summary>
		public static bool NativeLockFileEx(SafeFileHandle handle, ulong length, bool failImmediately)
		{
			if (!OperatingSystem.IsWindows())
				return UnixLock(handle, length, failImmediately ? FOfdSetLk : FOfdSetLkW, FWrLck);

			var overlapped = default(NativeOverlapped);

			var flags = FileLockExFlags.ExclusiveLock | (failImmediately ? FileLockExFlags.FailImmediately : 0);

			// The 64-bit length is split into low and high halves. The zeroed overlapped structure
			// places the range start at offset zero.
			bool success = LockFileEx(
				handle,
				flags,
				reserved: 0,
				numberOfBytesToLockLow: (uint)(length & 0xFFFFFFFF),
				numberOfBytesToLockHigh: (uint)((length >> 32) & 0xFFFFFFFF),
				ref overlapped);

			// The error code is read straight after the call, before another call can overwrite
			// it.
			int errorCode = Marshal.GetLastWin32Error();

			if (!success && errorCode == ErrorLockViolation)
				return false;

			if (!success)
				throw new IOException(string.Format("LockFileEx failed, Win32Error: {0}", errorCode));

			return true;
		}

		public static void NativeUnlockFileEx(SafeFileHandle handle, ulong length)
		{
			if (!OperatingSystem.IsWindows())
			{
				UnixLock(handle, length, FOfdSetLk, FUnLck);
				return;
			}

			var overlapped = default(NativeOverlapped);

			bool success = UnlockFileEx(
				handle,
				reserved: 0,
				numberOfBytesToLockLow: (uint)(length & 0xFFFFFFFF),
				numberOfBytesToLockHigh: (uint)((length >> 32) & 0xFFFFFFFF),
				ref overlapped);

			if (!success)
			{
				int errorCode = Marshal.GetLastWin32Error();

				if (errorCode != ErrorNotLocked)
					throw new IOException(string.Format("UnlockFileEx failed, Win32Error: {0}", errorCode));
			}
		}
	
		// Off Windows the same range lock is an open-file-description lock (Linux fcntl), which,
		// like LockFileEx, belongs to the handle and conflicts between handles of one process.
		private const int FOfdSetLk = 37;
		/// <summary>
		/// The W command waits for the range to be free, and the plain command fails at once; this
		/// is how failImmediately selects between them.
		/// </summary>
		private const int FOfdSetLkW = 38;
		private const short FWrLck = 1;
		private const short FUnLck = 2;

		[StructLayout(LayoutKind.Sequential)]
		private struct FLock
		{
			public short Type;
			public short Whence;
			public long Start;
			public long Length;
			public int Pid;
		}

		[DllImport("libc", SetLastError = true, EntryPoint = "fcntl")]
		private static extern int Fcntl(SafeFileHandle handle, int command, ref FLock fileLock);

		private static bool UnixLock(SafeFileHandle handle, ulong length, int command, short type)
		{
			// A length of zero locks to the end of the file and beyond, as ulong.MaxValue does on Windows.
			var fileLock = new FLock { Type = type, Length = length == ulong.MaxValue ? 0 : (long)length };

			// Whence and Start stay zero, so the range begins at the first byte of the file, like
			// the zero offset on Windows.
			if (Fcntl(handle, command, ref fileLock) == 0)
				return true;

			int errorCode = Marshal.GetLastPInvokeError();

			// EAGAIN or EACCES: another handle holds the range.
			if (errorCode == 11 || errorCode == 13)
				return false;

			throw new IOException(string.Format("fcntl failed, errno: {0}", errorCode));
		}
	}
}
