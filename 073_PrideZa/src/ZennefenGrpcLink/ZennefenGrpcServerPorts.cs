using System.Globalization;
using System.Runtime.InteropServices;
using PrideZa.ZennefenLinkContracts;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>The ports a Zennefen application's gRPC server may listen on.</summary>
internal static class ZennefenGrpcServerPorts
{
	/// <summary>
	/// The ports the product's process listens on, lowest first; the server of the product is among them.
	/// </summary>
	public static IReadOnlyList<int> Find(ZennefenProduct product, int processId) => OfProcess(processId);

	/// <summary>The TCP ports the process listens on, lowest first.</summary>
	public static IReadOnlyList<int> OfProcess(int processId) =>
		[.. (OperatingSystem.IsWindows() ? WindowsListeners(processId) : ProcListeners(processId)).Distinct().Order()];

	/// <summary>Linux: the listening sockets of /proc/net/tcp{,6} whose inodes the process holds.</summary>
	private static IEnumerable<int> ProcListeners(int processId)
	{
		var inodes = new HashSet<string>();
		try
		{
			foreach (string fd in Directory.EnumerateFileSystemEntries($"/proc/{processId}/fd"))
			{
				string? target = new FileInfo(fd).LinkTarget;
				if (target is not null && target.StartsWith("socket:[", StringComparison.Ordinal))
				{
					inodes.Add(target[8..^1]);
				}
			}
		}
		catch (Exception e) when (e is IOException or UnauthorizedAccessException)
		{
			return [];
		}

		var ports = new List<int>();
		foreach (string table in new[] { "/proc/net/tcp", "/proc/net/tcp6" })
		{
			if (!File.Exists(table))
			{
				continue;
			}

			foreach (string line in File.ReadLines(table).Skip(1))
			{
				string[] fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				// local_address is "<hex ip>:<hex port>", st 0A is LISTEN, the inode is the tenth field.
				if (fields.Length > 9 && fields[3] == "0A" && inodes.Contains(fields[9]))
				{
					ports.Add(int.Parse(fields[1][(fields[1].LastIndexOf(':') + 1)..], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
				}
			}
		}

		return ports;
	}

	/// <summary>Windows: the listeners of the TCP table that the process owns.</summary>
	private static IEnumerable<int> WindowsListeners(int processId)
	{
		var ports = new List<int>();
		foreach (int family in new[] { AfInet, AfInet6 })
		{
			int size = 0;
			GetExtendedTcpTable(IntPtr.Zero, ref size, false, family, TcpTableOwnerPidListener, 0);
			IntPtr table = Marshal.AllocHGlobal(size);
			try
			{
				if (GetExtendedTcpTable(table, ref size, false, family, TcpTableOwnerPidListener, 0) != 0)
				{
					continue;
				}

				int rows = Marshal.ReadInt32(table);
				// MIB_TCPROW_OWNER_PID: state, local address, local port, remote address, remote port, pid;
				// MIB_TCP6ROW_OWNER_PID: local address (16), scope, local port, remote address (16), scope,
				// remote port, state, pid.
				int rowSize = family == AfInet ? 24 : 56;
				int portOffset = family == AfInet ? 8 : 20;
				int pidOffset = family == AfInet ? 20 : 52;
				for (int i = 0; i < rows; i++)
				{
					IntPtr row = table + 4 + i * rowSize;
					if (Marshal.ReadInt32(row + pidOffset) == processId)
					{
						int port = Marshal.ReadInt32(row + portOffset);
						ports.Add(((port & 0xFF) << 8) | ((port >> 8) & 0xFF));
					}
				}
			}
			finally
			{
				Marshal.FreeHGlobal(table);
			}
		}

		return ports;
	}

	private const int AfInet = 2;
	private const int AfInet6 = 23;
	private const int TcpTableOwnerPidListener = 3;

	[DllImport("iphlpapi.dll", SetLastError = true)]
	private static extern uint GetExtendedTcpTable(IntPtr pTcpTable, ref int pdwSize, bool bOrder, int ulAf, int tableClass, uint reserved);
}
