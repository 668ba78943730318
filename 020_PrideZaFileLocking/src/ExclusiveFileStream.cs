/*
 * Opens a shared read-write file, then waits for an exclusive lock over its entire byte range,
 * held until disposal.
 */
using System.IO;

namespace PrideZa.FileLocking;

public class ExclusiveFileStream : FileStream
{
	private bool _locked;
	private bool _disposed;

	/// <summary>
	/// FileStream rejects Append with read-write access, so Append opens as OpenOrCreate and seeks
	/// to the end once locked.
	/// </summary>
	public ExclusiveFileStream(string path, FileMode mode = FileMode.OpenOrCreate, FileOptions options = FileOptions.None)
		: base(path, mode == FileMode.Append ? FileMode.OpenOrCreate : mode, FileAccess.ReadWrite, FileShare.ReadWrite, 4096, options)
	{
		Lock();

		if (mode == FileMode.Append)
			Seek(0, SeekOrigin.End);
	}

	protected override void Dispose(bool disposing)
	{
		if (_disposed)
			return;

		if (_locked)
		{
			Native.NativeUnlockFileEx(SafeFileHandle, ulong.MaxValue);
			_locked = false;
		}

		_disposed = true;

		base.Dispose(disposing);
	}

	private void Lock()
	{
		Native.NativeLockFileEx(SafeFileHandle, ulong.MaxValue, failImmediately: false);
		_locked = true;
	}
}
