/*
 * Covers ConProjectDataCacheOnDisk through its client and project lifecycle: connecting clients,
 * creating, saving and uploading projects, importing OpenModel connection points into a new or an
 * existing project, releasing projects, and reading OpenModel XML. xUnit creates a new class
 * instance for each test, so every test gets a fresh cache, and Dispose releases it afterwards.
 * Calls go through a client id from ConnectClient; creating a project for an id that never
 * connected throws InvalidOperationException. One test builds IdeaConProjAndResultsDataOnDisk
 * directly over a temporary folder to check that a project which failed to open keeps failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionChecks.Service;
using PrideZa.ConnectionRestApi.Services;
using PrideZa.IOM.VersionManager;
using PrideZa.SharedSettings.Providers;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests
{
	public class Part052ConnectionRestApiServicesTests : IDisposable
	{
		/// <summary>
		/// Most collaborators are null. Settings come from a factory whose service provider holds
		/// only an in-memory provider.
		/// </summary>
		private readonly ConProjectDataCacheOnDisk cache = new ConProjectDataCacheOnDisk(
			mprlManager: null,
			new SharedSettingsProviderFactory(() => new ServiceCollection().AddSingleton<InMemoryProvider>().BuildServiceProvider()),
			generalSettings: null,
			new IOMVersionManager(),
			new ConnectionChecksFactory(),
			seatStatusProvider: null,
			connectionAppCapabilities: null);

		public void Dispose() => cache.Dispose();

		/// <summary>
		/// Each tuple becomes one connection point whose connected members have ids 1 to Members.
		/// For example, (10, "J10", 2) gives members 1 and 2, while a count of 0 gives an empty
		/// member list.
		/// </summary>
		private static OpenModel Model(params (int Id, string Name, int Members)[] points) => new OpenModel
		{
			OriginSettings = new OriginSettings { CountryCode = CountryCode.ECEN, ProjectName = "Hall" },
			ConnectionPoint = points.Select(p => new ConnectionPoint
			{
				Id = p.Id,
				Name = p.Name,
				ConnectedMembers = Enumerable.Range(1, p.Members).Select(i => new ConnectedMember { Id = i }).ToList()
			}).ToList()
		};

		[Fact]
		public async Task Create_lists_one_CON1_connection_and_upload_reopens_a_saved_project()
		{
			Guid client = cache.ConnectClient();
			Assert.True(cache.ContainsClient(client));
			// A new project imports nothing and starts with a single connection named CON1.
			var (projectId, project, imported) = await cache.CreateProjectAsync(CodeType.AISC, client);
			Assert.Empty(imported);
			Assert.Equal("CON1", Assert.Single(project.GetProjectInfo().Connections).Name);

			var saved = new MemoryStream();
			// The project is saved into a stream and uploaded as a new project. The upload
			// receives a new id, so the client then has two open projects.
			await (await cache.GetProjectAsync(client, projectId)).SaveProjectToStreamAsync(saved, CancellationToken.None);
			UploadProjResult uploaded = await cache.UploadAsync(saved, client);
			Assert.NotEqual(projectId, uploaded.ProjectId);

			ICollection<ConProject> projects = await cache.GetProjectsAsync(client);
			Assert.Equal(2, projects.Count);
			// Both projects were made from CodeType.AISC, the original and its uploaded copy, and
			// both report CountryCode.American.
			Assert.All(projects, p => Assert.Equal(CountryCode.American, p.ProjectInfo.CountryCode));
			Assert.All(projects, p => Assert.Equal("CON1", Assert.Single(p.Connections).Name));
			// A client id that never connected gets an empty list rather than an exception.
			Assert.Empty(await cache.GetProjectsAsync(Guid.NewGuid()));
		}

		[Fact]
		public async Task Import_makes_a_project_of_connection_points_and_replaces_one_in_place()
		{
			Guid client = cache.ConnectClient();
			// Point 11 has no members, which is why only one connection comes out of this import.
			var model = new OpenModelContainer { OpenModel = Model((10, "J10", 2), (11, "Empty", 0)) };
			UploadProjResult created = await cache.UploadProjectByOpenModelAsync(model, new ConIomImportOptions(), client);
			Assert.Equal(new[] { 1 }, created.ImportedConnectionIds);   // the point without members is left out
			Assert.Equal("J10", Assert.Single(created.Project.GetProjectInfo().Connections).Name);

			// Updating the project keeps its id; point 10 replaces connection 1, point 12 is added.
			var update = new OpenModelContainer { OpenModel = Model((10, "J10b", 2), (12, "J12", 3)) };
			// Passing the existing project id as the last argument updates that project in place.
			// The options are null here.
			UploadProjResult updated = await cache.UploadProjectByOpenModelAsync(update, null, client, created.ProjectId);
			Assert.Equal(created.ProjectId, updated.ProjectId);
			// J10b keeps the slot of the connection made from point 10, and J12 follows it. Point
			// 11, which is absent from this update, does not reappear.
			Assert.Equal(new[] { "J10b", "J12" }, updated.Project.GetProjectInfo().Connections.Select(c => c.Name));
			Assert.Single(await cache.GetProjectsAsync(client));

			// An update with a failing point is refused; only the named point is imported.
			await Assert.ThrowsAsync<InvalidDataException>(() => cache.UploadProjectByOpenModelAsync(
				new OpenModelContainer { OpenModel = Model((11, "Empty", 0)) }, null, client, created.ProjectId));
			// The options ask for connection id 99, which no point in the model yields.
			await Assert.ThrowsAsync<ArgumentException>(() => cache.UploadProjectByOpenModelAsync(
				model, new ConIomImportOptions { ConnectionIds = new List<int> { 99 } }, client));
		}

		[Fact]
		public async Task Release_tells_released_not_open_and_held_by_another_client()
		{
			Guid owner = cache.ConnectClient();
			Guid other = cache.ConnectClient();
			Guid projectId = (await cache.CreateProjectAsync(CodeType.EN, owner)).ProjectId;

			// The project is open only for its owner, so another client cannot fetch it.
			await Assert.ThrowsAsync<KeyNotFoundException>(() => cache.GetProjectAsync(other, projectId));
			// A release by a non-owner is reported as held by another client and leaves the
			// project open. The owner's first release succeeds, and a second release finds nothing
			// open.
			Assert.Equal(ProjectReleaseOutcome.HeldByAnotherClient, cache.Release(other, projectId));
			Assert.Equal(ProjectReleaseOutcome.Released, cache.Release(owner, projectId));
			Assert.Equal(ProjectReleaseOutcome.NotOpen, cache.Release(owner, projectId));
			await Assert.ThrowsAsync<InvalidOperationException>(() => cache.CreateProjectAsync(CodeType.EN, Guid.NewGuid()));
		}

		[Fact]
		public async Task A_project_that_failed_to_open_is_not_returned_as_opened_later()
		{
			// A project file holding no project data.
			var file = new MemoryStream();
			// leaveOpen keeps the memory stream usable after the archive is disposed. The archive
			// must be disposed before OpenAsync so that its zip directory is written into the
			// stream.
			using (var archive = new System.IO.Compression.ZipArchive(file, System.IO.Compression.ZipArchiveMode.Create, leaveOpen: true))
			{
				using var writer = new StreamWriter(archive.CreateEntry("readme.txt").Open());
				writer.Write("no project here");
			}

			string folder = Directory.CreateTempSubdirectory("con052-").FullName;
			var factory = new SharedSettingsProviderFactory(() => new ServiceCollection().AddSingleton<InMemoryProvider>().BuildServiceProvider());
			// Every dependency except the settings factory, the folder and a new id is null.
			using (var data = new IdeaConProjAndResultsDataOnDisk(null, factory, null, folder, Guid.NewGuid(), null))
			{
				await data.OpenAsync(file);
				// Both calls must throw: the failed open must not later be handed out as an opened
				// project.
				await Assert.ThrowsAsync<InvalidDataException>(() => data.GetProjectAsync());
				await Assert.ThrowsAsync<InvalidDataException>(() => data.GetProjectAsync());
			}

			// The folder is deleted only after the data object has been disposed at the end of the
			// using block.
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Three roots are tested: a bare OpenModel behind an XML declaration and a comment, an
		/// OpenModelContainer, and an unknown element, which must throw.
		/// </summary>
		[Theory]
		[InlineData("<?xml version=\"1.0\"?><!-- model --><OpenModel><ConnectionPoint><ConnectionPoint><Id>4</Id><Name>J4</Name></ConnectionPoint></ConnectionPoint></OpenModel>", "J4", true)]
		[InlineData("<OpenModelContainer><OpenModel><ConnectionPoint><ConnectionPoint><Id>5</Id><Name>J5</Name></ConnectionPoint></ConnectionPoint></OpenModel></OpenModelContainer>", "J5", false)]
		[InlineData("<Model />", null, false)]
		public void ReadOpenModel_takes_OpenModel_or_OpenModelContainer_roots_only(string xml, string pointName, bool bareModel)
		{
			var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
			stream.Position = stream.Length;   // read from the start wherever the caller left it
			IConProjectDataCache api = cache;
			if (pointName == null)
			{
				Assert.Throws<InvalidDataException>(() => api.ReadOpenModel(stream));
				return;
			}

			OpenModelContainer container = api.ReadOpenModel(stream);
			Assert.Equal(bareModel, container.OpenModelResult != null);   // a bare model gets an empty result
			Assert.Equal(pointName, Assert.Single(container.OpenModel.ConnectionPoint).Name);
		}
	}
}
