/*
 * Keeps connection projects open for API clients, each backed by an
 * IdeaConProjAndResultsDataOnDisk under one shared temp folder. Two maps hold the state: project
 * id to on-disk project data, and client id to the set of project ids that client may use. A
 * client must get its id from ConnectClient first, because registering a project for an unknown
 * client throws. Upload, OpenModel import and create all produce a project stream, open it into
 * new on-disk data, register it under both maps and return an UploadProjResult. Reads check the
 * client's set; Release and Dispose dispose project data and remove the per-project shared
 * settings provider.
 */
using SyneLin.MPRL;
using SyneLin.OpenModel;
using SyneLin.WsLibCssService;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using PrideZa.ConnectionChecks.Service;
using PrideZa.ConnectionRestApi.Helpers;
using PrideZa.ConnectionRestApi.Cache;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using System.Xml;
using System.IO;

namespace PrideZa.ConnectionRestApi.Services
{
    /// <summary>
    /// The cache owns every project data object it registers, and disposing the cache disposes
    /// whatever is still registered.
    /// </summary>
    public class ConProjectDataCacheOnDisk : IConProjectDataCache, IDisposable
    {
        /// <summary>
        /// Static so that the static XML helper at the end of the class can log through the same
        /// logger.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.api.services.projectdatacacheondisk", LoggerCreationOptions.Default);

        /// <summary>
        /// The "IdeaConHiddenCal" folder under the user temp path; it is handed to each project
        /// data instance created here.
        /// </summary>
        private readonly string mainAppTempDir;
        /// <summary>
        /// One entry per open project id. The entry is disposed when it is replaced by an OpenModel
        /// update, released, or left over when the cache is disposed.
        /// </summary>
        private readonly Dictionary<Guid, IdeaConProjAndResultsDataOnDisk> temporaryProjects;
        /// <summary>
        /// A client key exists only after ConnectClient. Every read checks both that the key exists
        /// and that the project id is in its set.
        /// </summary>
        private readonly Dictionary<Guid, ISet<Guid>> _clientProjects;
        /// <summary>
        /// Guards Dispose(bool) so a second Dispose call does nothing.
        /// </summary>
        private bool disposedValue;

        #region services
        private readonly IMprlManager mprlManager;
        private readonly ISharedSettingsProviderFactory sharedSettingsProviderFactory;
        private readonly ISettings<GeneralSettings> generalSettings;
        private readonly PrideZa.IOM.VersionManager.IIOMVersionManager iomVersionManager;
        private readonly IConnectionChecksFactory _connectionChecksFactory;
        private readonly License.Seat.ISeatStatusProvider seatStatusProvider;
        private readonly Connections.AppProfile.IConnectionAppCapabilities connectionAppCapabilities;
        /// <summary>
        /// Optional and null by default; it is passed unchanged to every project data instance.
        /// </summary>
        private readonly SyneLin.Common.IWsCallback? solverCallback;
        #endregion

        public ConProjectDataCacheOnDisk(
            IMprlManager mprlManager,
            ISharedSettingsProviderFactory sharedSettingsProviderFactory,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsFactoryProvider))]
            ISettings<GeneralSettings> generalSettings,
            PrideZa.IOM.VersionManager.IIOMVersionManager iomVersionManager,
            IConnectionChecksFactory connectionChecksFactory,
            License.Seat.ISeatStatusProvider seatStatusProvider,
            Connections.AppProfile.IConnectionAppCapabilities connectionAppCapabilities,
            SyneLin.Common.IWsCallback? solverCallback = null)
        {
            this.mprlManager = mprlManager;
            this.sharedSettingsProviderFactory = sharedSettingsProviderFactory;
            this.generalSettings = generalSettings;
            this.iomVersionManager = iomVersionManager;
            this.seatStatusProvider = seatStatusProvider;
            this.connectionAppCapabilities = connectionAppCapabilities;
            this.solverCallback = solverCallback;
            // The existence check only gates the debug log, since Directory.CreateDirectory does
            // not fail on a folder that already exists.
            string tmpMainAppDir = Path.Combine(Path.GetTempPath(), "IdeaConHiddenCal");
            if (!Directory.Exists(tmpMainAppDir))
            {
                ideaLogger.LogDebug("Creating application directory {AppDir}", tmpMainAppDir);
                Directory.CreateDirectory(tmpMainAppDir);
            }

            temporaryProjects = new Dictionary<Guid, IdeaConProjAndResultsDataOnDisk>();
            _clientProjects = new Dictionary<Guid, ISet<Guid>>();
            mainAppTempDir = tmpMainAppDir;
            _connectionChecksFactory = connectionChecksFactory;
        }

        public async Task<UploadProjResult> UploadAsync(Stream ideaConStream, Guid apiClientId)
        {
            using var op = ideaLogger.PushOperation("UploadAsync()");
            // A fresh id per call, so uploading the same stream twice gives two independent
            // projects.
            Guid projectId = Guid.NewGuid();
            ideaLogger.LogDebug("Generated project id {ProjectId}", projectId);
            using var projectIdProperty = ideaLogger.PushProperty("ProjectId", projectId);

            ideaLogger.LogDebug("Creating project data on disk...");
            IdeaConProjAndResultsDataOnDisk projData = new(mprlManager, sharedSettingsProviderFactory, generalSettings, mainAppTempDir, projectId, connectionAppCapabilities, seatStatusProvider, solverCallback);

            ideaLogger.LogDebug("Openning project...");
            IConnectionProject conProject;
            // If opening or reading the project fails, the on-disk data is disposed and the
            // exception rethrown, so neither map gets an entry.
            try
            {
                await projData.OpenAsync(ideaConStream);

                conProject = await projData.GetProjectAsync();
            }
            catch
            {
                projData.Dispose();
                throw;
            }

            ideaLogger.LogDebug("Registering project data storage");
            // Add rather than the indexer, because the key is the id generated just above.
            temporaryProjects.Add(projectId, projData);

            ideaLogger.LogDebug("Registering project to client projects collection");
            // Requires that ConnectClient was called for apiClientId, otherwise the helper throws
            // InvalidOperationException.
            AddProjectToClientCollection(apiClientId, projectId);

            ideaLogger.LogDebug("Fully loaded, returning result");
            // A raw project upload imports no OpenModel connections, so the imported-id list is
            // empty.
            return new UploadProjResult(projectId, conProject, Array.Empty<int>());
        }

        /// <summary>
        /// It uploads the OpenModel dictionary to the server using the provided client id.
        /// </summary>
        public async Task<UploadProjResult> UploadProjectByOpenModelAsync(
            OpenModelContainer model,
            Api.Connection.Model.ConIomImportOptions options,
            Guid apiClientId,
            Guid? updateProjectId = null)
        {
            using var op = ideaLogger.PushOperation("UploadProjectByModelAsync()");
            // An update keeps its caller-given id and replaces the cached project; without
            // updateProjectId a new id is made. Example: updateProjectId = P gives projectId = P;
            // null gives a new Guid.
            Guid projectId = updateProjectId ?? Guid.NewGuid();
            ideaLogger.LogDebug("Generated project id {ProjectId}", projectId);
            using var projectIdProperty = ideaLogger.PushProperty("ProjectId", projectId);

            // Rejects an update of a project that is cached but not in this client's set. An
            // update id that is not cached at all passes and becomes the id of a new project.
            if (updateProjectId is Guid updateId && temporaryProjects.ContainsKey(updateId)
                && !(_clientProjects.TryGetValue(apiClientId, out var ownedIds) && ownedIds.Contains(updateId)))
            {
                throw new KeyNotFoundException($"Client '{apiClientId}' does not have project '{updateId}'");
            }

            // The options pick which connections of the OpenModel are imported; the count is only
            // logged.
            var cpModelIndexs = options.ConnectionIndexesIn(model.OpenModel);
            ideaLogger.LogDebug("Importing {Count} connections", cpModelIndexs.Count);

            // Keyed by project id, so an update works with the provider of the project it
            // replaces; Release and Dispose remove it again.
            var conSharedSettingsProvider = this.sharedSettingsProviderFactory.GetOrCreate(projectId);

            var openModelLink = new OpenModelLink.OpenModelLink(conSharedSettingsProvider, generalSettings, connectionAppCapabilities);
            // Null for a new project; for an update, a cloned copy of the cached project's data
            // contract that the import writes into.
            var importTarget = await GetContractToUpdateAsync(updateProjectId);
            List<string> failures = new();
            var importedConnectionIds = new HashSet<int>();
            var dataContract = await openModelLink.ImportAsync(model.OpenModel, model.OpenModelResult, cpModelIndexs, null, null, null, null, failures, importTarget, importedConnectionIds);
            // Import failures abort only an update. For a new project the failures list is not
            // checked and whatever was imported is used.
            if (importTarget is not null)
            {
                if (failures.Count > 0)
                {
                    throw new InvalidDataException("The model could not be imported into the project: " + string.Join(" ", failures));
                }
            }

            IConnectionProject connectionProject;
            // The check service only turns the data contract into an IConnectionProject; the
            // project reference is kept past the using block and saved to a stream below.
            using (IConnectionCheckService _connectionCheckService = _connectionChecksFactory.Create())
            {
                _connectionCheckService.OpenFromDataContract(dataContract);
                connectionProject = _connectionCheckService.ConnectionProject;
            }
            // The project is serialized to memory and then reopened as on-disk data, the same
            // OpenAsync path UploadAsync uses.
            MemoryStream projectStream = new MemoryStream();
            await connectionProject.SaveProjectToStreamAsync(projectStream, CancellationToken.None);

            // release any existing project data
            if (temporaryProjects.Remove(projectId, out var oldProjData))
            {
                ideaLogger.LogDebug("Project id {ProjectId} already exists in temporary projects, replacing the existing one", projectId);
                oldProjData.Dispose();
            }

            // new project data
            IdeaConProjAndResultsDataOnDisk projData = new(mprlManager, sharedSettingsProviderFactory, generalSettings, mainAppTempDir, projectId, connectionAppCapabilities, seatStatusProvider, solverCallback);
            await projData.OpenAsync(projectStream);

            ideaLogger.LogDebug("Registering project data storage");
            // Indexer assignment, so an id that is still present does not throw as Add would.
            temporaryProjects[projectId] = projData;

            ideaLogger.LogDebug("Registering project to client projects collection");
            // On an update the id is usually already in the client's set; the helper then only
            // logs and returns.
            AddProjectToClientCollection(apiClientId, projectId);

            var conProject = await projData.GetProjectAsync();
            ideaLogger.LogDebug("Fully uploaded, returning result");
            // Returns the connection ids the import reported in importedConnectionIds.
            return new UploadProjResult(projectId, conProject, importedConnectionIds);
        }

        /// <summary>
        /// Returns null when no update id is given or the id is not cached. Otherwise it loads the
        /// cached project and passes its data contract through ConProjectTools.Clone, so the import
        /// works on the returned copy.
        /// </summary>
        private async Task<ConModeler.Data.ConDataContract?> GetContractToUpdateAsync(Guid? updateProjectId)
        {
            if (updateProjectId is Guid projectId
                && temporaryProjects.TryGetValue(projectId, out var projData))
            {
                var projectData = await projData.GetProjectAsync();
                return ConModeler.DataProviderService.ConProjectTools.Clone(projectData.GetDataContract());
            }

            return null;
        }

        /// <summary>
        /// Builds a project in memory with a default data contract for codeType and one default
        /// connection, then stores it like an upload.
        /// </summary>
        public async Task<UploadProjResult> CreateProjectAsync(CodeType codeType, Guid apiClientId)
        {
            using var op = ideaLogger.PushOperation("CreateProjectAsync()");
            Guid projectId = Guid.NewGuid();
            ideaLogger.LogDebug("Generated project id {ProjectId}", projectId);
            using var projectIdProperty = ideaLogger.PushProperty("ProjectId", projectId);

            ideaLogger.LogDebug("Creating new project with design code {DesignCode}", codeType);
            var conData = ConModeler.Data.ConDataContract.CreateDefault(codeType);
            var con1 = ConModeler.Data.ConnData.Default;
            // The name is derived from the id: Id 1 gives "CON1".
            con1.Id = 1;
            con1.Header.Name = $"CON{con1.Id}";
            con1.Header.DesignCode = codeType;
            con1.Header.CheckEquilibrium = true;
            con1.Header.CodeEditionData = CI.StructModel.CodeEditions.CodeEditionData.GetDefault(codeType);
            // Runs after the design code and code edition are set on the header.
            con1.Header.CreateCodeDependentDataDefault();

            // The connection is keyed in the contract by its own Id, here 1.
            conData.Connections.Add(con1.Id, con1);
            IConnectionProject connectionProject;
            using (IConnectionCheckService _connectionCheckService = _connectionChecksFactory.Create())
            {
                _connectionCheckService.OpenFromDataContract(conData);
                connectionProject = _connectionCheckService.ConnectionProject;
            }
            MemoryStream projectStream = new MemoryStream();
            await connectionProject.SaveProjectToStreamAsync(projectStream, CancellationToken.None);

            IdeaConProjAndResultsDataOnDisk projectDataOnDisk = new(mprlManager, sharedSettingsProviderFactory, generalSettings, mainAppTempDir, projectId, connectionAppCapabilities, seatStatusProvider, solverCallback);
            await projectDataOnDisk.OpenAsync(projectStream);

            ideaLogger.LogDebug("Registering project data storage");
            // Indexer assignment, so an existing key would be overwritten rather than throw.
            temporaryProjects[projectId] = projectDataOnDisk;

            ideaLogger.LogDebug("Registering project to client projects collection");
            AddProjectToClientCollection(apiClientId, projectId);

            var conProject = await projectDataOnDisk.GetProjectAsync();
            ideaLogger.LogDebug("New project created, returning result");
            return new UploadProjResult(projectId, conProject, Array.Empty<int>());
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IConProjectDataCache.
        /// The stream is rewound before reading, and the version manager returns upgraded XML that
        /// is then parsed by root element.
        /// </summary>
        OpenModelContainer IConProjectDataCache.ReadOpenModel(MemoryStream stream)
        {
            using var op = ideaLogger.PushOperation("ReadOpenModel()");
            stream.Seek(0, SeekOrigin.Begin);
            string upgradedModel = iomVersionManager.UpgradeModel(stream);
            return CreateOpenModelContainerFromXml(upgradedModel);
        }

        /// <summary>
        /// Saves the client's project to memory, releases it, then reopens the saved stream as new
        /// on-disk data under the same id and registers it again. The calculation module comes from
        /// the reopened data.
        /// </summary>
        public async Task<ConModuleHiddenCalc> GetCalculationModuleAsync(Guid apiClientId, Guid projectId)
        {
            using var op = ideaLogger.PushOperation("GetCalculationModuleAsync()");
            using var projectIdProperty = ideaLogger.PushProperty("ProjectId", projectId);

            if (_clientProjects.ContainsKey(apiClientId) && _clientProjects[apiClientId].Contains(projectId))
            {
                var conProject = await GetProjectAsync(apiClientId, projectId);

                MemoryStream projectMemoryStream = new MemoryStream();
                await conProject.SaveProjectToStreamAsync(projectMemoryStream, CancellationToken.None);

                // Release removes the id from both maps and from the shared settings factory,
                // which is why the Add and the re-registration below succeed.
                Release(apiClientId, projectId);

                IdeaConProjAndResultsDataOnDisk projData = new(mprlManager, sharedSettingsProviderFactory, generalSettings, mainAppTempDir, projectId, connectionAppCapabilities, seatStatusProvider, solverCallback);
                await projData.OpenAsync(projectMemoryStream);

                ideaLogger.LogDebug("Registering project data storage");
                temporaryProjects.Add(projectId, projData);

                ideaLogger.LogDebug("Registering project to client projects collection");
                AddProjectToClientCollection(apiClientId, projectId);

                ideaLogger.LogDebug("Caluculated, returning result");
                return projData.GetModule();
            }

            // Thrown both for an unknown client and for a project that is not in the client's set.
            throw new KeyNotFoundException($"Client '{apiClientId}' does not have project '{projectId}'");
        }

        /// <summary>
        /// Checks ownership the same way as GetCalculationModuleAsync and wraps the loaded project
        /// in a new ProjectInCache on each call.
        /// </summary>
        public async Task<IProjectInCache> GetProjectAsync(Guid apiClientId, Guid projectId)
        {
            using var op = ideaLogger.PushOperation("GetProjectAsync()");
            using var projectIdProperty = ideaLogger.PushProperty("ProjectId", projectId);
            ideaLogger.LogDebug("Getting project");
            if (_clientProjects.ContainsKey(apiClientId) && _clientProjects[apiClientId].Contains(projectId))
            {
                return new ProjectInCache(await temporaryProjects[projectId].GetProjectAsync());
            }

            throw new KeyNotFoundException($"Client '{apiClientId}' does not have project '{projectId}'");
        }

        /// <summary>
        /// Gets projects associated with a client.
        /// </summary>
        /// <param name="apiClientId">The unique identifier of the client for which to retrieve project summaries.</param>
        /// <returns>A collection of <see cref="ConProject"/> objects representing the client's projects.</returns>
        public async Task<ICollection<ConProject>> GetProjectsAsync(Guid apiClientId)
        {
            using var op = ideaLogger.PushOperation("GetProjectsAsync()");
            ideaLogger.LogDebug("Getting active projects of a client");
            List<ConProject> result = new List<ConProject>();
            // An unknown client gets an empty list instead of an exception.
            ISet<Guid> projGuids = _clientProjects.TryGetValue(apiClientId, out var projs) ? projs : new HashSet<Guid>();
            ideaLogger.LogDebug("Client has {Count} active projects", projGuids.Count);

            // collect all tasks for retrieving project data
            var activeProjects = projGuids.Select(id => (Id: id, Task: temporaryProjects[id].GetProjectAsync())).ToList();

            // await completion of all tasks
            var allProjects = await Task.WhenAll(activeProjects.Select(x => x.Task));

            // creating summary from DC
            for (int i = 0; i < activeProjects.Count; i++)
            {
                var id = activeProjects[i].Id;
                // Project info comes from the loaded project; the design code is turned into an
                // OpenModel country code, and each connection keeps only id, description,
                // identifier and name.
                var projDataContract = allProjects[i].GetProjectInfo();
                result.Add(new ConProject()
                {
                    ProjectId = id,
                    ProjectInfo = new ConProjectData()
                    {
                        Author = projDataContract.Author,
                        Name = projDataContract.Name,
                        Date = projDataContract.Date,
                        Description = projDataContract.Description,
                        CountryCode = projDataContract.DesignCode.ToOpenModelCountryCode(),
                        ProjectNumber = projDataContract.ProjectNumber
                    },
                    Connections = projDataContract.Connections.Select(x => new ConConnection()
                    {
                        Id = x.Id,
                        Description = x.Description,
                        Identifier = x.Identifier,
                        Name = x.Name
                    }).ToList()
                });
            }

            return result;
        }

        /// <summary>
        /// Gives three outcomes: NotOpen when the id is not cached, HeldByAnotherClient when the id
        /// is cached but not in this client's set, and Released otherwise. Example: client A
        /// registered P, so Release(B, P) gives HeldByAnotherClient and P stays open.
        /// </summary>
        public ProjectReleaseOutcome Release(Guid clientId, Guid projectId)
        {
            using var op = ideaLogger.PushOperation("Release()");
            using var projectIdProperty = ideaLogger.PushProperty("ProjectId", projectId);

            ideaLogger.LogDebug("Releasing project {ProjectId}", projectId);
            if (!temporaryProjects.TryGetValue(projectId, out var projData))
            {
                ideaLogger.LogDebug("Project was not found in cache, skipping the release");
                return ProjectReleaseOutcome.NotOpen;
            }

            // Only the client which owns (registered) the project may be the one its entry is removed by.
            if (!_clientProjects.TryGetValue(clientId, out var clientProjectIds) || !clientProjectIds.Contains(projectId))
            {
                ideaLogger.LogDebug("Project {ProjectId} is held by another client, skipping the release", projectId);
                return ProjectReleaseOutcome.HeldByAnotherClient;
            }

            // Both registrations are removed before disposal, so a failing Dispose still leaves
            // the id out of the cache.
            ideaLogger.LogDebug("Removing project data storage registration");
            temporaryProjects.Remove(projectId);
            clientProjectIds.Remove(projectId);

            // Failures while disposing data or removing the settings provider are only logged, and
            // the result is still Released.
            try
            {
                ideaLogger.LogDebug("Disposing project data storage");
                projData.Dispose();
            }
            catch (Exception ex)
            {
                ideaLogger.LogWarning("Disposing of project data failed", ex);
            }

            try
            {
                ideaLogger.LogDebug("Removing shared settings provider for project {ProjectId}", projectId);
                sharedSettingsProviderFactory.Remove(projectId);
            }
            catch (Exception ex)
            {
                ideaLogger.LogWarning("Disposing of shared settings provider failed", ex);
            }

            return ProjectReleaseOutcome.Released;
        }

        /// <summary>
        /// Each call gives a new client id with an empty project set; only ids issued here pass the
        /// ownership checks.
        /// </summary>
        public Guid ConnectClient()
        {
            Guid tmpGuid = Guid.NewGuid();
            _clientProjects.Add(tmpGuid, new HashSet<Guid>());
            return tmpGuid;
        }

        public bool ContainsClient(Guid apiClientId)
        {
            return _clientProjects.ContainsKey(apiClientId);
        }

        /// <summary>
        /// Cleanup runs once and only when called with disposing true and projects remain. It
        /// disposes each project's data, removes each project's settings provider, then empties
        /// both maps.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            using var op = ideaLogger.PushOperation("Dispose()");
            if (!disposedValue)
            {
                if (disposing && temporaryProjects.Count > 0)
                {
                    ideaLogger.LogWarning("Detected {Count} undisposed projects", temporaryProjects.Count);
                    foreach (var (projectId, projData) in temporaryProjects)
                    {
                        // A failure on one project is logged and the loop goes on with the rest.
                        try
                        {
                            ideaLogger.LogDebug("Disposing undisposed project {ProjectId}", projectId);
                            projData.Dispose();
                        }
                        catch (Exception ex)
                        {
                            ideaLogger.LogWarning("Disposing of project {ProjectId} failed", ex);
                        }
                    }

                    ideaLogger.LogDebug("All undisposed projects were disposed");

                    // A second pass over the same keys, run after all project data has been
                    // disposed.
                    foreach (Guid id in temporaryProjects.Keys)
                    {
                        try
                        {
                            sharedSettingsProviderFactory.Remove(id);
                        }
                        catch (Exception ex)
                        {
                            ideaLogger.LogWarning("Disposing of shared settings provider for project {ProjectId} failed", ex);
                        }
                    }

                    temporaryProjects.Clear();
                    _clientProjects.Clear();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // Cleanup has already run, so the runtime is told not to finalize this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Throws for a client that was never connected. A project already in the set, as on an
        /// OpenModel update, is only logged.
        /// </summary>
        private void AddProjectToClientCollection(Guid apiClientId, Guid projectId)
        {
            if (!_clientProjects.TryGetValue(apiClientId, out var clientProjectIds))
            {
                throw new InvalidOperationException($"Client {apiClientId} is not connected");
            }

            if (!clientProjectIds.Add(projectId))
            {
                ideaLogger.LogDebug("Project {ProjectId} is already registered to client {ApiClientId}", projectId, apiClientId);
                return;
            }
        }

        /// <summary>
        /// Reads only the root element with an XmlReader, then parses the full string again with
        /// the library helpers. Example: root "OpenModel" gives a container with that model and an
        /// empty OpenModelResult, and any other root throws InvalidDataException.
        /// </summary>
        internal static OpenModelContainer CreateOpenModelContainerFromXml(string xmlContent)
        {
            using var stringReader = new StringReader(xmlContent);
            using var reader = XmlReader.Create(stringReader, new XmlReaderSettings { IgnoreWhitespace = true });

            // Skips the declaration, comments and whitespace so reader.Name is the first element's
            // name.
            reader.MoveToContent();
            string rootElement = reader.Name;
            ideaLogger.LogTrace("Detected XML root element: {RootElement}", rootElement);

            switch (rootElement)
            {
                case "OpenModelContainer":
                    ideaLogger.LogTrace("Processing XML as OpenModelContainer");
                    return Tools.OpenModelContainerFromXml(xmlContent);
                case "OpenModel":
                    ideaLogger.LogTrace("Processing XML as OpenModel");
                    var openModel = Tools.DeserializeModel<OpenModel>(xmlContent);
                    // Reconstruction runs only when deserialization returned a model; a null
                    // result still yields a container whose OpenModel is null.
                    openModel?.ReferenceElementsReconstruction(false);
                    return new OpenModelContainer()
                    {
                        OpenModel = openModel,
                        OpenModelResult = new SyneLin.OpenModel.Result.OpenModelResult()
                    };
                default:
                    throw new InvalidDataException($"Unsupported XML root element: '{rootElement}'. Expected 'OpenModelContainer' or 'OpenModel'.");
            }
        }
    }
}
