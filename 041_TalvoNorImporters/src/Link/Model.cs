using MidasNX.Contracts.Interfaces;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using SyneLin.OpenModel;
using TalvoNor.Importers;

namespace TalvoNor;

/// <summary>The Midas model as the link gives it: its beam and truss elements as members, and the user's selection.</summary>
internal class Model(IMidasNXClient client, string projectFilePath) : IFeaModel
{
    /// <summary>
    /// The general combinations; those that only add static load cases are imported as combinations
    /// (see <see cref="LoadCombinationImporter"/>), the results of the others come with the members.
    /// </summary>
    public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations() =>
        client.GetGeneralCombinations()
            .Select(c => new StringIdentifier<IIdeaCombiInput>(c.Key))
            .ToList();

    public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers() =>
        client.GetElements()
            .Where(e => MemberImporter.TypeOf(e.Value) != null)
            .Select(e => new StringIdentifier<IIdeaMember1D>(e.Key))
            .ToList();

    /// <summary>The project is named after the Midas project file.</summary>
    public OriginSettings GetOriginSettings() =>
        new() { ProjectName = Path.GetFileNameWithoutExtension(projectFilePath) };

    /// <summary>The elements and nodes selected in Midas now.</summary>
    public FeaUserSelection GetUserSelection()
    {
        var selection = client.GetSelection();
        return new FeaUserSelection
        {
            Members = selection.ELEM_LIST.Select(id => (Identifier<IIdeaMember1D>)new StringIdentifier<IIdeaMember1D>(id.ToString())).ToList(),
            Nodes = selection.NODE_LIST.Select(id => (Identifier<IIdeaNode>)new StringIdentifier<IIdeaNode>(id.ToString())).ToList(),
        };
    }

    /// <summary>The link does not highlight the selection (see PrideZaClient), so Midas's selection is left alone.</summary>
    public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
    {
    }
}
