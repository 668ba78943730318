using System;
using ConModeler.Data;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;

namespace PrideZa.ConnectionChecks.Service
{
	/// <summary>Opens connection projects.</summary>
	public interface IConnectionCheckService : IDisposable
	{
		/// <summary>Makes <see cref="ConnectionProject"/> a project of <paramref name="dataContract"/>.</summary>
		void OpenFromDataContract(ConDataContract dataContract);

		/// <summary>The project last opened, or null; it outlives the service.</summary>
		IConnectionProject ConnectionProject { get; }
	}

	/// <summary>Creates a check service for each use.</summary>
	public interface IConnectionChecksFactory
	{
		IConnectionCheckService Create();
	}

	/// <summary>Creates check services whose projects' connections <paramref name="connectionFactory"/> makes (null: none given).</summary>
	public class ConnectionChecksFactory : IConnectionChecksFactory
	{
		private readonly ConnInProjectFactory connectionFactory;

		public ConnectionChecksFactory(ConnInProjectFactory connectionFactory = null)
		{
			this.connectionFactory = connectionFactory;
		}

		public IConnectionCheckService Create() => new ConnectionCheckService(connectionFactory);
	}

	/// <summary>A check service opening projects from data contracts.</summary>
	public class ConnectionCheckService : IConnectionCheckService
	{
		private readonly ConnInProjectFactory connectionFactory;
		private bool disposed;

		public ConnectionCheckService(ConnInProjectFactory connectionFactory)
		{
			this.connectionFactory = connectionFactory;
		}

		public IConnectionProject ConnectionProject { get; private set; }

		public void OpenFromDataContract(ConDataContract dataContract)
		{
			if (disposed)
			{
				throw new ObjectDisposedException(nameof(ConnectionCheckService));
			}

			var project = new PrideZa.ConnectionChecks.ConnectionPlugIn.Service.ConnectionProject(dataContract, connectionFactory);
			project.OpenAndUpdateAsync().GetAwaiter().GetResult();
			ConnectionProject = project;
		}

		/// <summary>Ends the service; the project it opened stays open for its holder.</summary>
		public void Dispose() => disposed = true;
	}
}
