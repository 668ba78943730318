using System.Runtime.InteropServices;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>
/// Keeps Windows from slowing the link down while it runs in the background (EcoQoS power throttling),
/// so a long import keeps its speed when the user works in another window.
/// </summary>
internal static class ProcessPowerThrottling
{
	private const int ProcessPowerThrottlingInformation = 4;
	private const uint ProcessPowerThrottlingCurrentVersion = 1;
	private const uint ProcessPowerThrottlingExecutionSpeed = 0x1;

	/// <summary>
	/// True when the process runs at full speed: throttling is switched off, or the system does not
	/// throttle processes. False when Windows refused; the error is then the last Win32 error.
	/// </summary>
	public static bool KeepFullSpeed()
	{
		if (!OperatingSystem.IsWindowsVersionAtLeast(10, 0, 16299))
		{
			return true;
		}

		var state = new PowerThrottlingState
		{
			Version = ProcessPowerThrottlingCurrentVersion,
			ControlMask = ProcessPowerThrottlingExecutionSpeed,
			StateMask = 0,
		};
		return SetProcessInformation(GetCurrentProcess(), ProcessPowerThrottlingInformation, ref state, Marshal.SizeOf<PowerThrottlingState>());
	}

	[StructLayout(LayoutKind.Sequential)]
	private struct PowerThrottlingState
	{
		public uint Version;
		public uint ControlMask;
		public uint StateMask;
	}

	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern IntPtr GetCurrentProcess();

	[DllImport("kernel32.dll", SetLastError = true)]
	[return: MarshalAs(UnmanagedType.Bool)]
	private static extern bool SetProcessInformation(IntPtr hProcess, int processInformationClass, ref PowerThrottlingState processInformation, int processInformationSize);
}
