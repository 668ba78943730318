using PrideZa.BimApiLink.Hosting;
using PrideZa.Plugin;

namespace PrideZa.BimApiLink
{
	/// <summary>Hands a link to the main application.</summary>
	public interface IBimHostingFactory
	{
		/// <summary>What the link reports goes to the main application once it is connected.</summary>
		IProgressMessaging InitGrpcClient(IPluginLogger logger);

		/// <summary>The hosting that serves <paramref name="application"/> to the main application.</summary>
		IBimHosting Create(IApplicationBIM application, IPluginLogger logger);
	}

	/// <summary>Serves a link to the main application it starts.</summary>
	public interface IBimHosting
	{
		/// <summary>Starts the main application on the project and serves it until it ends.</summary>
		Task RunAsync(string mainApplicationLocation, string projectPath);
	}

	/// <summary>
	/// Hosts the link as a gRPC service on a loopback port the main application is started with; the
	/// progress the link reports is streamed to the main application.
	/// </summary>
	public class GrpcBimHostingFactory : IBimHostingFactory
	{
		private readonly object _gate = new object();
		private GrpcBimHosting _hosting;

		public IProgressMessaging InitGrpcClient(IPluginLogger logger) => HostingFor(logger).Progress;

		/// <summary>As <see cref="InitGrpcClient(IPluginLogger)"/>; the main application also reads the link's data streams.</summary>
		public IProgressMessaging InitGrpcClient(IPluginLogger logger, Plugin.IFeaDataStreams feaDataStreams)
		{
			GrpcBimHosting hosting = HostingFor(logger);
			hosting.DataStreams = feaDataStreams;
			return hosting.Progress;
		}

		public IBimHosting Create(IApplicationBIM application, IPluginLogger logger)
		{
			GrpcBimHosting hosting = HostingFor(logger);
			hosting.Application = application;
			return hosting;
		}

		private GrpcBimHosting HostingFor(IPluginLogger logger)
		{
			lock (_gate)
			{
				return _hosting ??= new GrpcBimHosting(logger ?? new NullLogger());
			}
		}
	}
}
