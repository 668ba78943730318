using System.Threading;
using ConModeler.Data;
using PrideZa.ConnectionRestApi.Helpers;
using PrideZa.Connections.AppProfile;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Result;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionRestApi.Services.OpenModelLink;

/// <summary>
/// Imports the connection points of an open model as connections of a project: into a new project, or into
/// a copy of an existing project's data, where a connection of the same identifier is replaced in place.
/// </summary>
public class OpenModelLink
{
    private readonly ISharedSettingsProvider projectSettings;
    private readonly ISettings<GeneralSettings> generalSettings;
    private readonly IConnectionAppCapabilities capabilities;

    public OpenModelLink(ISharedSettingsProvider projectSettings, ISettings<GeneralSettings> generalSettings, IConnectionAppCapabilities capabilities)
    {
        this.projectSettings = projectSettings;
        this.generalSettings = generalSettings;
        this.capabilities = capabilities;
    }

    /// <summary>
    /// The project data with a connection for each connection point at <paramref name="connectionIndexes"/>. A
    /// connection point without members is not imported and its reason is added to <paramref name="failures"/>;
    /// the ids of the connections imported are added to <paramref name="importedConnectionIds"/>.
    /// </summary>
    /// <param name="designCode">The code of a new project, or null for the model's country.</param>
    /// <param name="projectName">The name of a new project, or null for the model's project name.</param>
    /// <param name="progress">Told the number of connection points done, or null.</param>
    /// <param name="cancellation">Stops the import between connection points, or null.</param>
    /// <param name="importTarget">The data to import into (changed in place), or null for a new project.</param>
    public Task<ConDataContract> ImportAsync(OpenModel model, OpenModelResult result, IReadOnlyList<int> connectionIndexes,
        CodeType? designCode, string projectName, IProgress<int> progress, CancellationToken? cancellation,
        List<string> failures, ConDataContract importTarget, ISet<int> importedConnectionIds)
    {
        return Task.Run(() =>
        {
            CodeType code = designCode ?? CodeOf(model.OriginSettings?.CountryCode ?? CountryCode.None);
            ConDataContract data = importTarget ?? ConDataContract.CreateDefault(code);
            if (importTarget == null)
            {
                data.ProjectInfo.Name = projectName ?? model.OriginSettings?.ProjectName;
            }

            int done = 0;
            foreach (int index in connectionIndexes)
            {
                cancellation?.ThrowIfCancellationRequested();
                ConnectionPoint point = model.ConnectionPoint[index];
                if (point.ConnectedMembers == null || point.ConnectedMembers.Count == 0)
                {
                    failures.Add($"Connection point {point.Id} ({point.Name}) has no members.");
                    progress?.Report(++done);
                    continue;
                }

                string identifier = point.Id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                ConnData existing = data.Connections.Values.FirstOrDefault(c => c.Header?.Identifier == identifier);
                ConnData connection = ConnData.Default;
                connection.Id = existing?.Id ?? (data.Connections.Count == 0 ? 1 : data.Connections.Keys.Max() + 1);
                connection.Header.Name = string.IsNullOrEmpty(point.Name) ? $"CON{connection.Id}" : point.Name;
                connection.Header.Identifier = identifier;
                connection.Header.DesignCode = data.ProjectInfo.DesignCode;
                connection.Header.CreateCodeDependentDataDefault();
                data.Connections[connection.Id] = connection;
                importedConnectionIds.Add(connection.Id);
                progress?.Report(++done);
            }

            return data;
        });
    }

    private static CodeType CodeOf(CountryCode country) => country switch
    {
        CountryCode.American => CodeType.AISC,
        CountryCode.Canada => CodeType.CAN,
        CountryCode.Australia => CodeType.AUS,
        CountryCode.India => CodeType.IND,
        CountryCode.CHN => CodeType.CHINA,
        CountryCode.HKG => CodeType.HKG,
        CountryCode.RUS => CodeType.RUS,
        _ => CodeType.EN
    };
}
