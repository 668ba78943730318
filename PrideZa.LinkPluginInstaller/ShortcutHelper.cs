using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace PrideZa.LinkPluginInstaller;

/// <summary>
/// Makes and checks the shortcuts (.lnk) that link installers put on the all-users desktop, through the
/// Windows shell. Elsewhere there is no shell to ask: no shortcut is found, and making one fails.
/// </summary>
public static class ShortcutHelper
{
	private const int MaxPath = 260;

	/// <summary>
	/// Creates (or replaces) the shortcut <paramref name="shortcutFileName"/> on the all-users desktop,
	/// starting <paramref name="targetPath"/>. The working directory defaults to the target's folder;
	/// null arguments and description are left out.
	/// </summary>
	public static void CreateDesktopShortcut(string shortcutFileName, string targetPath, string? arguments, string? workingDirectory, string? description)
	{
		if (!OperatingSystem.IsWindows())
		{
			throw new PlatformNotSupportedException("Desktop shortcuts are made by the Windows shell.");
		}

		string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), shortcutFileName);
		var shellLink = (IShellLinkW)new ShellLink();
		shellLink.SetPath(targetPath);
		shellLink.SetWorkingDirectory(workingDirectory ?? Path.GetDirectoryName(targetPath) ?? string.Empty);
		if (arguments != null)
		{
			shellLink.SetArguments(arguments);
		}

		if (description != null)
		{
			shellLink.SetDescription(description);
		}

		((IPersistFile)shellLink).Save(shortcutPath, true);
	}

	/// <summary>
	/// Whether the shortcut file <paramref name="shortcutPath"/> exists and starts <paramref name="targetPath"/>,
	/// which exists too.
	/// </summary>
	public static bool IsShortcutValid(string shortcutPath, string targetPath)
	{
		if (!OperatingSystem.IsWindows() || !File.Exists(shortcutPath) || !File.Exists(targetPath))
		{
			return false;
		}

		var shellLink = (IShellLinkW)new ShellLink();
		((IPersistFile)shellLink).Load(shortcutPath, 0);
		var target = new StringBuilder(MaxPath);
		shellLink.GetPath(target, target.Capacity, IntPtr.Zero, 0);
		return target.Length > 0 && string.Equals(Path.GetFullPath(target.ToString()), Path.GetFullPath(targetPath), StringComparison.OrdinalIgnoreCase);
	}

	// The shell's link object (CLSID_ShellLink).
	[ComImport]
	[Guid("00021401-0000-0000-C000-000000000046")]
	private class ShellLink
	{
	}

	// IShellLinkW, members in the order of its vtable.
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("000214F9-0000-0000-C000-000000000046")]
	private interface IShellLinkW
	{
		void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cch, IntPtr pfd, int fFlags);

		void GetIDList(out IntPtr ppidl);

		void SetIDList(IntPtr pidl);

		void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cch);

		void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);

		void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cch);

		void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);

		void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cch);

		void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);

		void GetHotkey(out short pwHotkey);

		void SetHotkey(short wHotkey);

		void GetShowCmd(out int piShowCmd);

		void SetShowCmd(int iShowCmd);

		void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cch, out int piIcon);

		void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);

		void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, int dwReserved);

		void Resolve(IntPtr hwnd, int fFlags);

		void SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
	}
}
