/*
 * Serves the link's application to the main application over gRPC on loopback. RunAsync starts the
 * server on a port the operating system picks, launches the main application with that address,
 * and waits for it to exit. It then completes progress and shuts the server down. Each RPC turns
 * protocol messages into BIM items, calls Application, and maps failures to gRPC statuses through
 * Call. One Progress object is shared by all calls: model requests reset its cancellation, Cancel
 * and Answer act on it, and WatchProgress streams it.
 */
using System.Diagnostics;
using Grpc.Core;
using PrideZa.BimApiLink.Hosting.Protocol;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using Empty = PrideZa.BimApiLink.Hosting.Protocol.Empty;

namespace PrideZa.BimApiLink.Hosting
{
	/// <summary>
	/// The link's gRPC service on 127.0.0.1 and the main application it starts with the service's address
	/// and the project: <c>-project &lt;path&gt; -bimLink 127.0.0.1:&lt;port&gt;</c>. The service runs
	/// until the main application exits.
	/// </summary>
	internal sealed class GrpcBimHosting : BimLinkService.BimLinkServiceBase, IBimHosting
	{
		private readonly IPluginLogger _logger;
		/// <summary>
		/// Set only by Start; the shutdown in RunAsync depends on Start having run first.
		/// </summary>
		private Server _server;

		public GrpcBimHosting(IPluginLogger logger)
		{
			_logger = logger;
			Progress = new GrpcProgressMessaging();
		}

		public GrpcProgressMessaging Progress { get; }

		public IApplicationBIM Application { get; set; }

		/// <summary>The data the link serves beside its model; null when it serves none.</summary>
		public Plugin.IFeaDataStreams DataStreams { get; set; }

		/// <summary>The port the service listens on, once it runs.</summary>
		public int Port { get; private set; }

		public async Task RunAsync(string mainApplicationLocation, string projectPath)
		{
			// Checked before Start, so a missing location leaves no server listening.
			if (string.IsNullOrEmpty(mainApplicationLocation))
			{
				throw new InvalidOperationException("The link knows no main application to start.");
			}

			// The server must be running first, because its port goes into the main application's
			// arguments.
			Start();
			try
			{
				var start = new ProcessStartInfo(mainApplicationLocation) { UseShellExecute = false };
				start.ArgumentList.Add("-project");
				start.ArgumentList.Add(projectPath);
				start.ArgumentList.Add("-bimLink");
				start.ArgumentList.Add("127.0.0.1:" + Port);
				using Process main = Process.Start(start)
					?? throw new InvalidOperationException($"The main application '{mainApplicationLocation}' did not start.");
				_logger.LogInformation($"Main application '{mainApplicationLocation}' started, process {main.Id}, link on port {Port}");
				await main.WaitForExitAsync();
				_logger.LogInformation($"Main application ended with exit code {main.ExitCode}");
			}
			finally
			{
				// Runs whether the process exits, fails to start or the wait throws. Progress is
				// completed before the server shuts down.
				Progress.Complete();
				await _server.ShutdownAsync();
			}
		}

		private void Start()
		{
			var server = new Server { Services = { BimLinkService.BindService(this) } };
			// Port 0 lets the operating system choose a free port, and Add returns the port
			// actually bound.
			int port = server.Ports.Add(new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure));
			server.Start();
			_server = server;
			Port = port;
		}

		/// <summary>
		/// Read on every call, so requests arriving before Application is set fail with
		/// FailedPrecondition rather than a null reference.
		/// </summary>
		private IApplicationBIM App => Application ?? throw new RpcException(new Status(StatusCode.FailedPrecondition, "The link serves no application yet."));

		/// <summary>
		/// A null name is sent as an empty string, because protobuf string fields in C# do not
		/// accept null.
		/// </summary>
		public override Task<Text> GetApplicationName(Empty request, ServerCallContext context) =>
			Task.FromResult(new Text { Value = App.GetApplicationName() ?? string.Empty });

		public override async Task<Text> GetActiveSelectionModel(ActiveSelectionRequest request, ServerCallContext context)
		{
			// The shared cancellation is reset at the start of each model request, before the
			// application call runs.
			Progress.ResetCancellation();
			string xml = await Call(() => App.GetActiveSelectionModelXMLAsync((CountryCode)request.CountryCode, (RequestedItemsType)request.RequestedType));
			return new Text { Value = xml ?? string.Empty };
		}

		public override async Task<Text> GetModelForSelection(SelectionRequest request, ServerCallContext context)
		{
			Progress.ResetCancellation();
			var groups = request.Groups.Select(g => new BIMItemsGroup
			{
				Id = g.Id,
				Type = (RequestedItemsType)g.Type,
				Items = g.Items.Select(ItemOf).ToList(),
			}).ToList();
			string xml = await Call(() => App.GetModelForSelectionXMLAsync((CountryCode)request.CountryCode, groups));
			return new Text { Value = xml ?? string.Empty };
		}

		public override Task<Items> GetActiveSelection(Empty request, ServerCallContext context)
		{
			List<BIMItemId> selection = App.GetActiveSelection();
			// Known tells a null selection apart from an empty one; in both cases no items are
			// sent.
			var items = new Items { Known = selection != null };
			items.Items_.AddRange((selection ?? new List<BIMItemId>()).Select(i => new Item { Id = i.Id, Type = (int)i.Type }));
			return Task.FromResult(items);
		}

		public override async Task<Empty> Select(Items request, ServerCallContext context)
		{
			// SelectAsync returns no value, so it is wrapped to return true to fit Call's generic
			// result.
			await Call(async () =>
			{
				await App.SelectAsync(request.Items_.Select(ItemOf).ToList());
				return true;
			});
			return new Empty();
		}

		public override Task WatchProgress(Empty request, IServerStreamWriter<ProgressEvent> responseStream, ServerCallContext context) =>
			Progress.StreamAsync(responseStream, context.CancellationToken);

		public override Task<Empty> Cancel(Empty request, ServerCallContext context)
		{
			Progress.Cancel();
			return Task.FromResult(new Empty());
		}

		public override Task<Empty> Answer(AnswerRequest request, ServerCallContext context)
		{
			Progress.Answer(request.QuestionId, request.Button);
			return Task.FromResult(new Empty());
		}

		public override async Task GetDataStream(DataStreamRequest request, IServerStreamWriter<DataChunk> responseStream, ServerCallContext context)
		{
			var groups = request.Groups.Select(g => new BIMItemsGroup
			{
				Id = g.Id,
				Type = (RequestedItemsType)g.Type,
				Items = g.Items.Select(ItemOf).ToList(),
			}).ToList();
			using var data = new MemoryStream();
			// Fails with NotFound both when no data streams are set and when TryWrite returns
			// false. That exception is thrown outside Call, so it keeps its status. The whole
			// stream is buffered in memory before any of it is sent.
			bool served = await Call(() => Task.FromResult(DataStreams?.TryWrite(request.Name, groups, data) == true));
			if (!served)
			{
				throw new RpcException(new Status(StatusCode.NotFound, $"The link serves no data stream '{request.Name}'."));
			}

			// 64 KiB pieces, as the main application reads a model.
			byte[] bytes = data.ToArray();
			// Sends the buffer in pieces of 65536 bytes. For example, 150000 bytes go out as
			// 65536, 65536 and 18928. An empty buffer sends no chunk at all.
			for (int offset = 0; offset < bytes.Length; offset += 64 * 1024)
			{
				await responseStream.WriteAsync(new DataChunk { Data = Google.Protobuf.ByteString.CopyFrom(bytes, offset, Math.Min(64 * 1024, bytes.Length - offset)) });
			}
		}

		/// <summary>
		/// The protocol's integer type is cast straight to the enum, so a number with no defined
		/// member passes through unchanged.
		/// </summary>
		private static BIMItemId ItemOf(Item item) => new BIMItemId { Id = item.Id, Type = (BIMItemType)item.Type };

		/// <summary>A failure of the application reaches the main application with its message.</summary>
		private async Task<T> Call<T>(Func<Task<T>> call)
		{
			// A cancellation maps to Cancelled. Any other exception that is not already an
			// RpcException is logged and maps to Internal. An RpcException, such as the
			// FailedPrecondition raised by App, passes through unchanged.
			try
			{
				return await call();
			}
			catch (OperationCanceledException ex)
			{
				throw new RpcException(new Status(StatusCode.Cancelled, ex.Message));
			}
			catch (Exception ex) when (ex is not RpcException)
			{
				_logger.LogError($"The link failed: {ex.Message}", ex);
				throw new RpcException(new Status(StatusCode.Internal, ex.Message));
			}
		}
	}
}
