/*
 * Declares the contract a REST layer uses to keep uploaded connection projects for each API
 * client, together with the per-project data source behind it. It also defines the record returned
 * when a project is uploaded or created, and the possible outcomes of releasing a project. The
 * Guid from ConnectClient identifies the caller in every other cache member, and each project also
 * carries its own Guid.
 */
using SyneLin.OpenModel;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using PrideZa.ConnectionRestApi.Helpers;
using PrideZa.ConnectionRestApi.Cache;

namespace PrideZa.ConnectionRestApi.Services;

/// <summary>
/// Has an explicit constructor and Deconstruct, so it can be built and split by position, e.g. var
/// (id, project, ids) = result.
/// </summary>
public record UploadProjResult
{
    public Guid ProjectId { get; init; }
    public IConnectionProject Project { get; init; }
    /// <summary>
    /// Ids of the connections the upload brought in; read-only so callers cannot alter the result.
    /// </summary>
    public IReadOnlyCollection<int> ImportedConnectionIds { get; init; }

    public UploadProjResult(Guid ProjectId, IConnectionProject Project, IReadOnlyCollection<int> ImportedConnectionIds)
    {
        this.ProjectId = ProjectId;
        this.Project = Project;
        this.ImportedConnectionIds = ImportedConnectionIds;
    }

    public void Deconstruct(out Guid ProjectId, out IConnectionProject Project, out IReadOnlyCollection<int> ImportedConnectionIds)
    {
        ProjectId = this.ProjectId;
        Project = this.Project;
        ImportedConnectionIds = this.ImportedConnectionIds;
    }
}

public interface IConProjectDataCache
{
    /// <summary>
    /// Returns the Guid that later calls pass as apiClientId.
    /// </summary>
    Guid ConnectClient();

    bool ContainsClient(Guid apiClientId);

    Task<UploadProjResult> UploadAsync(Stream ideaConStream, Guid apiClientId);

    Task<IProjectInCache> GetProjectAsync(Guid apiClientId, Guid projectId);

    /// <summary>
    /// Returns ConProject items, a separate type from the IConnectionProject that GetProjectAsync
    /// gives.
    /// </summary>
    Task<ICollection<ConProject>> GetProjectsAsync(Guid apiClientId);

    /// <summary>
    /// projectId defaults to null, and the returned record carries the project's Guid either way.
    /// </summary>
    Task<UploadProjResult> UploadProjectByOpenModelAsync(OpenModelContainer model, ConIomImportOptions options, Guid apiClientId, Guid? projectId = null);
    /// <summary>
    /// Takes a MemoryStream, so the whole model is already in memory when it is read.
    /// </summary>
    OpenModelContainer ReadOpenModel(MemoryStream stream);

    Task<UploadProjResult> CreateProjectAsync(SyneLin.WsLibCssService.CodeType codeType, Guid apiClientId);

    /// <summary>
    /// Releases the API client's hold on a loaded project and removes it from cache + disk.
    /// </summary>
    ProjectReleaseOutcome Release(Guid apiClientId, Guid projectId);

    /// <summary>
    /// Used to obtain thread-safe module for hidden calculation
    /// Also throws an exception if the project is not in the cache, BUT this calculation does not use cached projects (on disk or in cache)
    /// So it can be used for unknown projects
    /// </summary>
    Task<ConModuleHiddenCalc> GetCalculationModuleAsync(Guid apiClientId, Guid projectId);
}

/// <summary>
/// Interface provides access to project data in REST API.
/// 
/// They can be cached on the disk or completely in memory. Or provide service from different source, e.g. Database
/// </summary>
public interface IIdeaConProjAndResultsData
{
    /// <summary>
    /// Opens a project from stream to load project data from PrideZa project file.
    /// </summary>
    /// <param name="ideaProjectStream">PrideZa connection project file</param>
    Task OpenAsync(Stream ideaProjectStream);

    /// <summary>
    /// Gets the object representing PrideZa project.
    /// </summary>
    Task<IConnectionProject> GetProjectAsync();

    /// <summary>
    /// Gets the module for hidden calculation of the project.
    /// </summary>
    ConModuleHiddenCalc GetModule();
}

/// <summary>
/// Lets a caller tell a successful release apart from a project that is not loaded and from one
/// held by another client.
/// </summary>
public enum ProjectReleaseOutcome
{
    Released,
    NotOpen,
    HeldByAnotherClient
}
