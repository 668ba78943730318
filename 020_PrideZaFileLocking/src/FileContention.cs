using System.IO;

namespace PrideZa.FileLocking
{
	/// <summary>
	/// Recognizes the share-mode violations a competing process raises when it already holds a
	/// file without the sharing this application needs.
	/// </summary>
	public static class FileContention
	{
		private const int FacilityMask = unchecked((int)0xFFFF0000);

		/// <summary>
		/// A Win32 error wrapped as an HRESULT carries 0x8007 in the high word; a sharing violation
		/// (32) arrives as 0x80070020.
		/// </summary>
		private const int FacilityWin32 = unchecked((int)0x80070000);

		private const int ErrorSharingViolation = 32;
		private const int ErrorLockViolation = 33;

		public static bool IsHeldByAnotherHandle(IOException exception)
		{
			if ((exception.HResult & FacilityMask) != FacilityWin32)
				return false;

			int win32Error = exception.HResult & 0xFFFF;

			return win32Error == ErrorSharingViolation || win32Error == ErrorLockViolation;
		}
	}
}
