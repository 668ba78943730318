using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Common.Tools;

namespace PrideZa.WindowsTools;

/// <summary>The secrets as generic credentials of the Windows Credential Manager, for the signed-in user.</summary>
[SupportedOSPlatform("windows")]
public sealed class WindowsCredentialManager : IWindowsCredentialManager
{
	private const int CredTypeGeneric = 1;
	private const int CredPersistLocalMachine = 2;
	private const int ErrorNotFound = 1168;

	public string? LoadToken(string key)
	{
		if (!CredRead(key, CredTypeGeneric, 0, out IntPtr found))
		{
			int error = Marshal.GetLastWin32Error();
			return error == ErrorNotFound ? null : throw new System.ComponentModel.Win32Exception(error, $"The credential '{key}' cannot be read.");
		}

		try
		{
			var credential = Marshal.PtrToStructure<Credential>(found);
			return credential.CredentialBlobSize == 0
				? string.Empty
				: Marshal.PtrToStringUni(credential.CredentialBlob, credential.CredentialBlobSize / 2);
		}
		finally
		{
			CredFree(found);
		}
	}

	public string? LoadHalvedToken(string key) =>
		LoadToken(key + "_1") is { } first && LoadToken(key + "_2") is { } second ? first + second : null;

	public void SaveToken(string key, string token)
	{
		byte[] blob = Encoding.Unicode.GetBytes(token);
		IntPtr data = Marshal.AllocHGlobal(blob.Length);
		try
		{
			Marshal.Copy(blob, 0, data, blob.Length);
			var credential = new Credential
			{
				Type = CredTypeGeneric,
				TargetName = key,
				CredentialBlobSize = blob.Length,
				CredentialBlob = data,
				Persist = CredPersistLocalMachine,
				UserName = Environment.UserName,
			};
			if (!CredWrite(ref credential, 0))
			{
				throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), $"The credential '{key}' cannot be kept.");
			}
		}
		finally
		{
			Marshal.FreeHGlobal(data);
		}
	}

	public void DeleteToken(string key)
	{
		if (!CredDelete(key, CredTypeGeneric, 0) && Marshal.GetLastWin32Error() is var error and not ErrorNotFound)
		{
			throw new System.ComponentModel.Win32Exception(error, $"The credential '{key}' cannot be deleted.");
		}
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	private struct Credential
	{
		public int Flags;
		public int Type;
		public string TargetName;
		public string Comment;
		public long LastWritten;
		public int CredentialBlobSize;
		public IntPtr CredentialBlob;
		public int Persist;
		public int AttributeCount;
		public IntPtr Attributes;
		public string TargetAlias;
		public string UserName;
	}

	[DllImport("advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern bool CredRead(string target, int type, int flags, out IntPtr credential);

	[DllImport("advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern bool CredWrite(ref Credential credential, int flags);

	[DllImport("advapi32.dll", EntryPoint = "CredDeleteW", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern bool CredDelete(string target, int type, int flags);

	[DllImport("advapi32.dll", SetLastError = false)]
	private static extern void CredFree(IntPtr buffer);
}

public static class WindowsToolsServiceCollectionExtensions
{
	/// <summary>Registers the Windows tools: the credential manager.</summary>
	[SupportedOSPlatform("windows")]
	public static IServiceCollection AddWindowsToolsServices(this IServiceCollection services) =>
		services.AddSingleton<IWindowsCredentialManager, WindowsCredentialManager>();
}
