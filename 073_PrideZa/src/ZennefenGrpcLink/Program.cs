/*
 * Starts the link against a running Zennefen process, either interactively or for Model
 * Coordinator when launched with a process ID and coordinator ID. Both paths first check the
 * program version, then ask for an API key through the dialogs and connect to the process's gRPC
 * ports, trying each port with its own timeout. The interactive path returns to the key dialog
 * when a run fails because the key is refused or no model is open. The coordinator path makes one
 * attempt under a per-process mutex. Each opened session is closed in a finally block, and close
 * errors are only logged.
 */
using System.Runtime.InteropServices;
using Grpc.Core;
using PrideZa.TellaVex;
using PrideZa.ZensaRel;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Diagnostics;
using PrideZa.ZennefenLinkContracts;

// ReSharper disable once CheckNamespace
namespace PrideZa.ZennefenGrpcLink;

public static class Program
{
	/// <summary>
	/// Only the minor number is compared, so minor 13 is rejected and minor 14 or higher is
	/// accepted.
	/// </summary>
	internal const int OldestSupportedMinorVersion = 14;

	private static readonly IIdeaLogger _logger = Logger.Get("program");

	internal static readonly TimeSpan ConnectTimeout = TimeSpan.FromSeconds(15);

	public static async Task RunAsync(ZennefenProduct product, string[] args, IZennefenGrpcLinkDialogs dialogs)
	{
		if (McLaunchArguments.TryParse(args, out var pid, out var mcId))
		{
			// A coordinator launch with PID 0 or without an ID is logged and ends without
			// connecting.
			if (pid == 0 || mcId is null)
			{
				_logger.LogWarning(
					"Model Coordinator starts the link with `<pid> MC <mcId>`, not with '{Args}'",
					string.Join(" ", args));
				return;
			}

			await RunModelCoordinatorAsync(product, FindProgram(product, pid), mcId, dialogs);
		}
		else
		{
			await RunAsync(product, FindProgram(product, null), dialogs);
		}
	}

	public static async Task RunAsync(ZennefenProduct product, ZennefenProgramProcess program, IZennefenGrpcLinkDialogs dialogs)
	{
		PrepareToRun(program, dialogs);

		// The port finder is passed as a delegate, so ports are looked up again on every connect
		// attempt from the dialog.
		await AskKeyAndRunAsync(
			dialogs,
			key => ConnectAsync(product, program, key, () => ZennefenGrpcServerPorts.Find(product, program.Id), dialogs),
			async (RfemApplication app) => await RunBimLinkAsync(product, app));
	}

	/// <summary>
	/// A null app from the dialog ends the loop without running. Only recoverable errors reopen the
	/// dialog, and any other exception from the run propagates.
	/// </summary>
	internal static async Task AskKeyAndRunAsync<TApp>(
		IZennefenGrpcLinkDialogs dialogs,
		Func<string, Task<ZennefenConnectResult<TApp>>> connect,
		Func<TApp, Task> runBimLink)
		where TApp : class
	{
		while (true)
		{
			var app = dialogs.AskApiKeyAndConnect(connect, false);
			if (app is null)
			{
				return;
			}

			try
			{
				await runBimLink(app);
				break;
			}
			catch (Exception e) when (IsRecoverableError(e))
			{
				_logger.LogWarning("Recoverable error, returning to API key dialog: {ExMessage}", e.Message);
				ShowRecoverableError(e, dialogs);
			}
		}
	}

	private static async Task RunModelCoordinatorAsync(
		ZennefenProduct product,
		ZennefenProgramProcess program,
		string mcId,
		IZennefenGrpcLinkDialogs dialogs)
	{
		PrepareToRun(program, dialogs);

		// The mutex is keyed by product and PID and is held until the method returns, so only one
		// link serves each process.
		using var instanceMutex = HostInstanceMutex.TryAcquire(PrideZaClient.ModelCoordinatorAppName(product), program.Id);
		if (instanceMutex is null)
		{
			_logger.LogInformation("A link already serves Model Coordinator for PID {ProcessId}", program.Id);
			return;
		}

		// Unlike the interactive path, only the ports of this exact process are tried, and there
		// is no retry loop.
		var app = dialogs.AskApiKeyAndConnect(
			key => ConnectAsync(product, program, key, () => ZennefenGrpcServerPorts.OfProcess(program.Id), dialogs),
			true);
		if (app is null)
		{
			return;
		}

		try
		{
			await Task.Run(() => new PrideZaClient(product, app).RunModelCoordinator(program.Id, mcId));
		}
		finally
		{
			_logger.LogInformation("Closing Zennefen session");
			CloseConnection(app);
		}
	}

	private static ZennefenProgramProcess FindProgram(ZennefenProduct product, int? processId)
	{
		// With a PID, that process is looked up; without one, any process with the product's name.
		var result = processId is { } pid
			? VersionChecker.FindProgram(product.ProcessName(), pid)
			: VersionChecker.FindProgram(product.ProcessName());
		if (!result.IsSuccess)
		{
			throw new ApiConnectionFailedException(new Exception(result.ErrorMessage));
		}

		var program = result.Content;

		_logger.LogInformation("{Product} running version {Version}, PID {ProcessId}", product, program.Version, program.Id);
		return program;
	}

	private static void PrepareToRun(ZennefenProgramProcess program, IZennefenGrpcLinkDialogs dialogs)
	{
		if (!IsSupported(program.Version))
		{
			throw new ApiConnectionFailedException(new Exception(dialogs.UnsupportedVersion(program.Version)));
		}

		// A failure here is only logged, and the link still runs.
		if (!ProcessPowerThrottling.KeepFullSpeed())
		{
			_logger.LogWarning(
				"Windows keeps the power throttling of the link, error {Error}",
				System.Runtime.InteropServices.Marshal.GetLastWin32Error());
		}
	}

	private static async Task RunBimLinkAsync(ZennefenProduct product, RfemApplication app)
	{
		try
		{
			await new PrideZaClient(product, app).CreateBimLink().Run();
		}
		finally
		{
			_logger.LogInformation("Closing Zennefen session");
			CloseConnection(app);
		}
	}

	/// <summary>
	/// Close errors are swallowed so that the finally blocks and the late-connection cleanup never
	/// throw from here.
	/// </summary>
	private static void CloseConnection(RfemApplication app)
	{
		try
		{
			app.Close();
		}
		catch (Exception e)
		{
			_logger.LogWarning("Failed to close Zennefen connection: {ExMessage}", e.Message);
		}
	}

	/// <summary>
	/// Every exception is turned into a result with an error message, so the dialog can show it and
	/// let the user try again.
	/// </summary>
	private static async Task<ZennefenConnectResult<RfemApplication>> ConnectAsync(
		ZennefenProduct product,
		ZennefenProgramProcess program,
		string key,
		Func<IReadOnlyList<int>> findPorts,
		IZennefenGrpcLinkDialogs dialogs)
	{
		try
		{
			var app = await Task.Run(() => ConnectToFirstServerAsync(
				findPorts(),
				(port, cancellationToken) => RfemApplication.ConnectAsync(key, port, cancellationToken),
				CloseConnection,
				ConnectTimeout,
				dialogs));
			_logger.LogInformation("API key validated, connected to {Server}", app.ServerDescription);
			return new ZennefenConnectResult<RfemApplication>(app, null);
		}
		catch (SchemaMismatchException e)
		{
			_logger.LogWarning(
				"{Product} {Version} does not match the link: {Problems}",
				product, program.Version, string.Join("; ", e.Problems));
			return new ZennefenConnectResult<RfemApplication>(null, FormatUnsupportedVersion(program.Version, e, dialogs));
		}
		catch (Exception e)
		{
			_logger.LogWarning("API key validation failed", e);
			return new ZennefenConnectResult<RfemApplication>(null, FormatValidationError(e));
		}
	}

	internal static bool IsSupported(ZennefenProgramVersion version) => version.Minor >= OldestSupportedMinorVersion;

	/// <summary>
	/// Mismatch problems ["a", "b"] give the unsupported-version text, then "a" and "b", each on
	/// its own line.
	/// </summary>
	internal static string FormatUnsupportedVersion(
		ZennefenProgramVersion version,
		SchemaMismatchException mismatch,
		IZennefenGrpcLinkDialogs dialogs) =>
		$"{dialogs.UnsupportedVersion(version)}{Environment.NewLine}" +
		string.Join(Environment.NewLine, mismatch.Problems);

	// The timeout is per port: one blocked server should not keep the others untried.
	internal static async Task<TApp> ConnectToFirstServerAsync<TApp>(
		IReadOnlyList<int> ports,
		Func<int, CancellationToken, Task<TApp>> connect,
		Action<TApp> close,
		TimeSpan timeout,
		IZennefenGrpcLinkDialogs dialogs)
	{
		// Only the first failure is kept. It is rethrown with its original stack once every port
		// has failed.
		System.Runtime.ExceptionServices.ExceptionDispatchInfo? firstFailure = null;
		foreach (var port in ports)
		{
			using var giveUp = new CancellationTokenSource();
			var cancellationToken = giveUp.Token;
			var attempt = Task.Run(() => connect(port, cancellationToken));
			// If the delay finishes first, the port is treated as silent and the loop moves on
			// without waiting for the attempt.
			if (!ReferenceEquals(await Task.WhenAny(attempt, Task.Delay(timeout)), attempt))
			{
				_logger.LogInformation("No answer on port {Port} within {Timeout}", port, timeout);
				// Cancelling may not stop a connect that is already under way, so a connection
				// that still opens is closed in the background.
				giveUp.Cancel();
				CloseLateConnectionAsync(attempt, port, close);
				firstFailure ??=
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(
						new TimeoutException(dialogs.NoServerAnswer(port, timeout)));
				continue;
			}

			// Awaiting rethrows the attempt's exception. Errors that ShouldTryNextPort rejects,
			// such as a refused key or a non-gRPC error, stop the loop at once.
			try
			{
				var app = await attempt;
				_logger.LogInformation("Connected to the Zennefen gRPC server on port {Port}", port);
				return app;
			}
			catch (Exception e) when (ShouldTryNextPort(e))
			{
				_logger.LogInformation(
					"No Zennefen gRPC server accepted the connection on port {Port}: {ExMessage}", port, e.Message);
				firstFailure ??= System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e);
			}
		}

		// Example: port A times out and port B answers Unavailable, so the TimeoutException from A
		// is thrown.
		firstFailure?.Throw();
		// Every port either returns, records a failure or throws, so this line is reached only
		// when the port list is empty.
		throw new InvalidOperationException(dialogs.NoServerListening());
	}

	// A connection that succeeds after the timeout is closed; the result is unobserved.
	private static async Task CloseLateConnectionAsync<TApp>(Task<TApp> attempt, int port, Action<TApp> close)
	{
		// The await runs to completion after the caller has moved on, so a late success is closed
		// and a late failure is only logged.
		try
		{
			close(await attempt);
			_logger.LogInformation("Closed the connection made on port {Port} after the timeout", port);
		}
		catch (Exception e)
		{
			_logger.LogInformation("Port {Port} failed after the timeout: {ExMessage}", port, e.Message);
		}
	}

	// skipcq: CS-R1140
	internal static bool ShouldTryNextPort(Exception e) =>
		GetStatusCode(e) is { } code && !IsApiKeyRefused(code);

	// skipcq: CS-R1140
	private static bool IsApiKeyRefused(StatusCode code) => code is StatusCode.PermissionDenied or StatusCode.Unauthenticated;

	/// <summary>
	/// Walks the inner-exception chain and returns the status of the first RpcException found.
	/// Non-gRPC exceptions give null, which makes ShouldTryNextPort false.
	/// </summary>
	internal static StatusCode? GetStatusCode(Exception e)
	{
		for (var current = e; current is not null; current = current.InnerException)
		{
			if (current is RpcException rpcException)
			{
				return rpcException.StatusCode;
			}
		}

		return null;
	}

	/// <summary>
	/// Prefers the gRPC status detail and falls back to the status code name. Without an
	/// RpcException, it uses the outer exception's message, or null if that message is blank.
	/// </summary>
	internal static string? FormatValidationError(Exception e)
	{
		for (var current = e; current is not null; current = current.InnerException)
		{
			if (current is RpcException rpcException)
			{
				return !string.IsNullOrWhiteSpace(rpcException.Status.Detail)
					? rpcException.Status.Detail
					: rpcException.Status.StatusCode.ToString();
			}
		}

		return string.IsNullOrWhiteSpace(e.Message) ? null : e.Message;
	}

	// skipcq: CS-R1140
	internal static bool IsRecoverableError(Exception e) =>
		e is RpcException ex &&
		(IsApiKeyRefused(ex.StatusCode) || ex.Message.Contains("Model not available."));

	/// <summary>
	/// Handles the same two cases that IsRecoverableError accepts, so every recoverable error shows
	/// one of these dialogs.
	/// </summary>
	private static void ShowRecoverableError(Exception e, IZennefenGrpcLinkDialogs dialogs)
	{
		if (e is RpcException ex && IsApiKeyRefused(ex.StatusCode))
		{
			dialogs.ShowApiKeyRefused(string.IsNullOrWhiteSpace(ex.Status.Detail) ? null : ex.Status.Detail);
		}
		else if (e is RpcException rpcEx && rpcEx.Message.Contains("Model not available."))
		{
			dialogs.ShowNoModelOpen();
		}
	}
}
