/*
 * Gives one uploaded connection project a working folder named after its Guid under the
 * application directory, created in the constructor and deleted on Dispose. OpenAsync must run
 * first: it copies the uploaded stream to a temporary file beside the folder, extracts it into a
 * Project subfolder and wraps that subfolder in blob storage. GetProjectAsync and GetModule both
 * read that blob storage. The first opens and updates the project once and caches it, and the
 * second builds a fresh calculation module on a free port on each call. Dispose releases the
 * cached project before it removes the folder.
 */
using CI.ArchiveTools;
using CI.Common.BlobStorage;
using CI.Common.Tools;
using SyneLin.MPRL;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using PrideZa.ConnectionChecks.Extensions;
using PrideZa.ConnectionRestApi.Helpers;
using PrideZa.Diagnostics;
using PrideZa.Plugin.Utilities;
using PrideZa.Public;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using System.IO;

namespace PrideZa.ConnectionRestApi.Services;

public class IdeaConProjAndResultsDataOnDisk : IDisposable
{
    /// <summary>
    /// Set once Dispose(bool) has run, so a second Dispose does no work.
    /// </summary>
    private bool disposedValue;

    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.api.services.conprojandresultsondisk");

    /// <summary>
    /// Null until OpenAsync finishes, and both GetProjectAsync and GetModule pass it on, so both
    /// rely on OpenAsync having completed.
    /// </summary>
    private BlobStorageOnDisc projectBlobStorage;

    private readonly Guid projectId;

    private readonly string projectWorkingDirectory;

    /// <summary>
    /// Filled by the first GetProjectAsync call, then disposed and cleared in Dispose.
    /// </summary>
    private IConnectionProject connectionProject;

    private readonly IMprlManager mprlManager;

    private readonly ISharedSettingsProviderFactory sharedSettingsProviderFactory;

    private readonly ISettings<GeneralSettings> generalSettings;

    private readonly PrideZa.License.Seat.ISeatStatusProvider _seatStatusProvider;

    private readonly PrideZa.Connections.AppProfile.IConnectionAppCapabilities _connectionAppCapabilities;

    private readonly SyneLin.Common.IWsCallback solverCallback;

    public IdeaConProjAndResultsDataOnDisk(IMprlManager mprlManager, ISharedSettingsProviderFactory sharedSettingsProviderFactory,
        ISettings<GeneralSettings> generalSettings, string appDir, Guid projectId, PrideZa.Connections.AppProfile.IConnectionAppCapabilities connectionAppCapabilities, PrideZa.License.Seat.ISeatStatusProvider seatStatusProvider = null, SyneLin.Common.IWsCallback solverCallback = null)
    {
        this.mprlManager = mprlManager;
        this.sharedSettingsProviderFactory = sharedSettingsProviderFactory;
        this.generalSettings = generalSettings;
        this.projectId = projectId;
        _seatStatusProvider = seatStatusProvider;
        _connectionAppCapabilities = connectionAppCapabilities;
        this.solverCallback = solverCallback;
        // Guid.ToString() gives the hyphenated form with no dots, so each project gets its own
        // folder name and it has no extension for OpenAsync to replace.
        projectWorkingDirectory = Path.Combine(appDir, projectId.ToString());
        ideaLogger.LogDebug("Creating working directory {WorkingDirectory} for project {ProjectId}", projectWorkingDirectory, projectId);
        // Does nothing if the folder already exists.
        Directory.CreateDirectory(projectWorkingDirectory);
    }

    private IBlobStorage GetProjectBlobStorage()
    {
        return projectBlobStorage;
    }

    public async Task OpenAsync(Stream ideaProjectStream)
    {
        using var operation = ideaLogger.PushOperation("OpenAsync()");
        using var projectId = ideaLogger.PushProperty("ProjectId", this.projectId);

        ideaLogger.LogDebug("Extracting project data from stream...");
        // Adds an extension to the folder path, so the file sits beside the working folder rather
        // than inside it, e.g. ...\<guid> gives ...\<guid>.tmp. Dispose does not delete it, so the
        // finally block below must.
        var tempFilePath = Path.ChangeExtension(projectWorkingDirectory, ".tmp");
        try
        {
            // We need to create a temporary local file for extractor to do that

            ideaLogger.LogDebug("""
                    Storing stream to a temporary file {TemporaryProjectFilePath}
                    """,
                tempFilePath);

            // Rewinds so the whole upload is copied even if the stream was read before; a stream
            // that cannot seek throws here.
            ideaProjectStream.Seek(0, SeekOrigin.Begin);
            using (var fs = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
            {
                await ideaProjectStream.CopyToAsync(fs);
                fs.Close();
            }

            // The extracted archive goes into this subfolder, which becomes the root of the blob
            // storage.
            var projectDataDir = Path.Combine(projectWorkingDirectory, "Project");
            ideaLogger.LogDebug("Extracting project temporary file {TemporaryProjectFilePath} to {Path}", tempFilePath, projectDataDir);

            var extractor = new ProjectExtractor();
            await extractor.ExtractAsync(tempFilePath, projectDataDir);

            // Assigned only after extraction succeeds, so a failed extract leaves the storage
            // unset.
            projectBlobStorage = new BlobStorageOnDisc(projectDataDir);
        }
        finally
        {
            // Runs whether the copy or the extraction failed. A failed delete is only logged, so
            // it never hides the original exception or fails an open that worked.
            if (File.Exists(tempFilePath))
            {
                ideaLogger.LogDebug("Deleting a temporary file {TemporaryProjectFilePath}", tempFilePath);
                try
                {
                    DiskOperations.DeleteFile(tempFilePath);
                }
                catch (Exception ex)
                {
                    ideaLogger.LogWarning("Deleting a temporary file {TemporaryProjectFilePath} failed", ex, tempFilePath);
                }
            }
        }
    }

    public async Task<IConnectionProject> GetProjectAsync()
    {
        using var projectId = ideaLogger.PushProperty("ProjectId", this.projectId);

        // Later calls skip opening and return the same instance, so changes made on it last until
        // Dispose.
        if (connectionProject != null)
        {
            ideaLogger.LogDebug("GetProjectAsync: Providing already opened and updated project");
            return connectionProject;
        }

        ideaLogger.LogDebug("GetProjectAsync: Openning project from {WorkingDirectory}", projectWorkingDirectory);
        // The provider is looked up by the project Guid, so each project is linked to its own
        // provider.
        var sharedSettingsProvider = sharedSettingsProviderFactory.GetOrCreate(this.projectId);
        IConnectionProject project = new ConnectionProject(GetProjectBlobStorage(),
            new ConnInProjectFactory(mprlManager, sharedSettingsProvider, generalSettings, _seatStatusProvider, _connectionAppCapabilities, solverCallback),
            projectWorkingDirectory);
        try
        {
            await project.OpenAndUpdateAsync();
            // Linked only after OpenAndUpdateAsync, so the provider receives the data contract of the
            // updated project.
            sharedSettingsProvider.ConnectProjectSettings(project.GetDataContract());
        }
        catch
        {
            project.Dispose();
            throw;
        }
        connectionProject = project;
        return connectionProject;
    }

    public ConModuleHiddenCalc GetModule()
    {
        // Use dynamic port to avoid conflicts when multiple API clients run in parallel
        int port = PortFinder.FindPort(50000, 50500);
        // A port between 50000 and 50500 is looked up on every call. The module is built from the
        // working folder and the blob storage, named APIStorage, and never from the cached
        // project.
        var bs = GetProjectBlobStorage();
        BlobStorageProviderSingle bsps = new BlobStorageProviderSingle("APIStorage", bs);
        ConModuleHiddenCalc conModule = new ConModuleHiddenCalc(projectWorkingDirectory, port, bsps);
        return conModule;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            // Because we are registered as singleton, we need to explicitly dispose owned resources here
            if (disposing)
            {
                using var propProjectId = ideaLogger.PushProperty("ProjectId", this.projectId);
                // Each cleanup step catches and logs its own failure, so a failing project dispose
                // still lets the folder be deleted.
                if (connectionProject != null)
                {
                    ideaLogger.LogDebug("Disposing connection project");
                    try
                    {
                        connectionProject.Dispose();
                    }
                    catch (Exception ex)
                    {
                        ideaLogger.LogWarning("Disposing connection project failed", ex);
                    }
                    connectionProject = null;
                }

                ideaLogger.LogDebug("Deleting working directory {WorkingDirectory}", projectWorkingDirectory);
                try
                {
                    // Removes the extracted Project data along with the folder, so later
                    // GetProjectAsync or GetModule calls find nothing on disk.
                    DiskOperations.DeleteDirectory(projectWorkingDirectory);
                }
                catch (Exception ex)
                {
                    ideaLogger.LogWarning("Deleting of working directory {WorkingDirectory} failed", ex, projectWorkingDirectory);
                }
            }
            // Set even when disposing is false, so any later call does nothing.
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        // Dispose(true) has already released everything, so finalization is not needed.
        GC.SuppressFinalize(this);
    }
}
