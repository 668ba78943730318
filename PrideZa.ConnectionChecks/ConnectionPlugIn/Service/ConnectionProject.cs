using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CI.Common.BlobStorage;
using ConModeler.Data;
using ConModeler.DataProviderService;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionChecks.ConnectionPlugIn.Service
{
	/// <summary>An open connection project: its data, its header and connections, and its project file.</summary>
	public interface IConnectionProject : IDisposable
	{
		/// <summary>Reads the project from its storage and brings its data up to date; a project made from a data contract is already open.</summary>
		Task OpenAndUpdateAsync();

		/// <summary>The project's data (the instance the project works on).</summary>
		ConDataContract GetDataContract();

		/// <summary>The project's header and connections.</summary>
		ConnectionProjectInfo GetProjectInfo();

		/// <summary>Writes the project file (a zip archive of the project's blobs) to <paramref name="stream"/>.</summary>
		Task SaveProjectToStreamAsync(Stream stream, CancellationToken cancellationToken);
	}

	/// <summary>The header of a project with its connections.</summary>
	public class ConnectionProjectInfo
	{
		public string Name { get; set; }

		public string Author { get; set; }

		public string Description { get; set; }

		public string ProjectNumber { get; set; }

		public DateTime? Date { get; set; }

		public CodeType DesignCode { get; set; }

		public List<ConnectionInfo> Connections { get; set; } = new List<ConnectionInfo>();
	}

	/// <summary>One connection of a project.</summary>
	public class ConnectionInfo
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Identifier { get; set; }

		public string Description { get; set; }
	}

	/// <summary>
	/// A connection project. Its data lies in the blob <see cref="DataBlobName"/> of its storage; the project
	/// file is a zip archive of those blobs.
	/// </summary>
	public class ConnectionProject : IConnectionProject
	{
		/// <summary>The blob holding the project's data.</summary>
		public const string DataBlobName = "project.json";

		private readonly IBlobStorage storage;
		private readonly ConnInProjectFactory connectionFactory;
		private ConDataContract data;
		private bool disposed;

		/// <summary>A project to be read from <paramref name="storage"/> by <see cref="OpenAndUpdateAsync"/>.</summary>
		public ConnectionProject(IBlobStorage storage, ConnInProjectFactory connectionFactory, string workingDirectory)
		{
			this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
			this.connectionFactory = connectionFactory;
			WorkingDirectory = workingDirectory;
		}

		/// <summary>A project made of <paramref name="data"/>, open at once.</summary>
		public ConnectionProject(ConDataContract data, ConnInProjectFactory connectionFactory)
		{
			this.data = data ?? throw new ArgumentNullException(nameof(data));
			this.connectionFactory = connectionFactory;
		}

		public string WorkingDirectory { get; }

		/// <summary>The factory of the connections of this project.</summary>
		public ConnInProjectFactory ConnectionFactory => connectionFactory;

		/// <exception cref="InvalidDataException">The storage holds no project data.</exception>
		public async Task OpenAndUpdateAsync()
		{
			ThrowIfDisposed();
			if (storage != null)
			{
				if (!storage.Exist(DataBlobName))
				{
					throw new InvalidDataException($"The project holds no '{DataBlobName}'.");
				}

				using Stream input = storage.Read(DataBlobName);
				var buffer = new MemoryStream();
				await input.CopyToAsync(buffer);
				buffer.Position = 0;
				data = ConProjectTools.Load(buffer);
			}

			// Brings each connection's code-dependent data to its design code, as a project of an older
			// version may hold none.
			foreach (ConnData connection in data.Connections.Values)
			{
				connection.Header ??= new ConnHeaderData();
				connection.Header.CreateCodeDependentDataDefault();
			}
		}

		public ConDataContract GetDataContract()
		{
			ThrowIfDisposed();
			return data ?? throw new InvalidOperationException("The project is not open.");
		}

		public ConnectionProjectInfo GetProjectInfo()
		{
			ConDataContract contract = GetDataContract();
			ConProjectHeader header = contract.ProjectInfo ?? new ConProjectHeader();
			return new ConnectionProjectInfo
			{
				Name = header.Name,
				Author = header.Author,
				Description = header.Description,
				ProjectNumber = header.ProjectNumber,
				Date = header.Date,
				DesignCode = header.DesignCode,
				Connections = contract.Connections.Values.OrderBy(c => c.Id).Select(c => new ConnectionInfo
				{
					Id = c.Id,
					Name = c.Header?.Name,
					Identifier = c.Header?.Identifier,
					Description = c.Header?.Description
				}).ToList()
			};
		}

		public async Task SaveProjectToStreamAsync(Stream stream, CancellationToken cancellationToken)
		{
			ConDataContract contract = GetDataContract();
			var content = new MemoryStream();
			ConProjectTools.Save(contract, content);
			content.Position = 0;
			using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, leaveOpen: true))
			{
				// The project's other blobs (results, pictures) travel with it; the data is written fresh.
				foreach (string blob in storage?.GetEntries() ?? Enumerable.Empty<string>())
				{
					if (blob == DataBlobName)
					{
						continue;
					}

					using Stream source = storage.Read(blob);
					using Stream target = archive.CreateEntry(blob).Open();
					await source.CopyToAsync(target, cancellationToken);
				}

				using Stream dataEntry = archive.CreateEntry(DataBlobName).Open();
				await content.CopyToAsync(dataEntry, cancellationToken);
			}

			stream.Position = 0;
		}

		public void Dispose()
		{
			disposed = true;
			data = null;
		}

		private void ThrowIfDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(nameof(ConnectionProject));
			}
		}
	}
}
