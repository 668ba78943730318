/*
 * The connection-level view of a project the cache holds: a connection of the project is taken out as a working
 * copy of its stored data (members, commands, loads, forces) with the connection engine's model made from it,
 * and written back into the project with UpdateProjectData.
 */
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using SyneLin.Connections.Engine;

namespace PrideZa.ConnectionRestApi.Cache;

/// <summary>A connection's stored data as the connection modeler keeps it.</summary>
public interface IConnItemPersitence
{
    ConnectionDataContract DataWs { get; }
}

/// <summary>One connection of a project in the cache: its stored data and the engine's model of it.</summary>
public interface IConnectionInProject
{
    int Id { get; }

    IConnItemPersitence GetPersitentData();

    /// <summary>The engine's model of the connection, made from its stored data on first use.</summary>
    ConnectionModel GetModel();

    /// <summary>Drops the model, so the next <see cref="GetModel"/> makes it afresh.</summary>
    void DiscardModel();
}

/// <summary>A project the cache holds, with access to its connections.</summary>
public interface IProjectInCache : IConnectionProject
{
    /// <exception cref="KeyNotFoundException">The project holds no connection <paramref name="connectionId"/>.</exception>
    IConnectionInProject GetConnection(int connectionId);

    /// <summary>Writes the connection's stored data back into the project.</summary>
    void UpdateProjectData(IConnectionInProject connection);
}

/// <summary>A cached project (the opened <see cref="IConnectionProject"/>) seen connection by connection.</summary>
public sealed class ProjectInCache : IProjectInCache
{
    private readonly IConnectionProject project;

    public ProjectInCache(IConnectionProject project)
    {
        this.project = project ?? throw new ArgumentNullException(nameof(project));
    }

    public IConnectionInProject GetConnection(int connectionId)
        => new ConnectionInProject(StoredConnection(connectionId));

    public void UpdateProjectData(IConnectionInProject connection)
    {
        ConnData stored = StoredConnection(connection.Id);
        ConnectionDataContract data = connection.GetPersitentData().DataWs;
        stored.Beams = new Dictionary<int, BeamData>(data.Beams);
        stored.OpCommands = new Dictionary<int, OpCommandData>(data.OpCommands);
        stored.Loads = new Dictionary<int, SyneLin.Connections.Data.LoadEffectData>(data.Loads);
        stored.Forces = new Dictionary<int, SyneLin.Connections.Data.InternalForcesData>(data.Forces);
    }

    public Task OpenAndUpdateAsync() => project.OpenAndUpdateAsync();

    public ConDataContract GetDataContract() => project.GetDataContract();

    public ConnectionProjectInfo GetProjectInfo() => project.GetProjectInfo();

    public Task SaveProjectToStreamAsync(Stream stream, CancellationToken cancellationToken)
        => project.SaveProjectToStreamAsync(stream, cancellationToken);

    public void Dispose() => project.Dispose();

    private ConnData StoredConnection(int connectionId)
    {
        Dictionary<int, ConnData> connections = project.GetDataContract().Connections;
        if (!connections.TryGetValue(connectionId, out ConnData stored))
        {
            throw new KeyNotFoundException(
                $"The project holds no connection {connectionId}. Existing connections: {string.Join(", ", connections.Keys.OrderBy(id => id))}.");
        }

        return stored;
    }

    /// <summary>A working copy of one stored connection; the project changes only through UpdateProjectData.</summary>
    private sealed class ConnectionInProject : IConnectionInProject, IConnItemPersitence
    {
        private ConnectionModel model;

        public ConnectionInProject(ConnData stored)
        {
            Id = stored.Id;
            DataWs = new ConnectionDataContract
            {
                Beams = new Dictionary<int, BeamData>(stored.Beams),
                OpCommands = new Dictionary<int, OpCommandData>(stored.OpCommands),
                Loads = new Dictionary<int, SyneLin.Connections.Data.LoadEffectData>(stored.Loads),
                Forces = new Dictionary<int, SyneLin.Connections.Data.InternalForcesData>(stored.Forces),
            };
        }

        public int Id { get; }

        public ConnectionDataContract DataWs { get; }

        public IConnItemPersitence GetPersitentData() => this;

        public ConnectionModel GetModel() => model ??= new ConnectionModel(DataWs);

        public void DiscardModel() => model = null;
    }
}
