using TalvoNor.Utils;
using PrideZa.BimApi;
using PrideZa.Diagnostics;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;

namespace TalvoNor.Importers;

/// <summary>
/// Class for importing <see cref="IIdeaNode"/> data from Midas
/// </summary>
internal class NodeImporter : StringIdentifierImporter<IIdeaNode>
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger();

    private readonly IMidasNXClient client;
    private readonly IUnitConverter unitConverter;

    private double conversion;

    /// <summary>
    /// Initializes a new instance of the <see cref="NodeImporter"/> class
    /// </summary>
    /// <param name="client">The Midas client</param>
    /// <param name="unitConverter">Object responsible for converting between units</param>
    public NodeImporter(IMidasNXClient client, IUnitConverter unitConverter)
    {
        this.client = client;
        this.unitConverter = unitConverter;
    }

    /// <inheritdoc/>
    public override IIdeaNode Create(string id)
    {
        ideaLogger.LogDebug($"Creating node with id '{id}'");
        // The factor is read on every call rather than once in the constructor. A coordinate of
        // 1500 with a factor of 0.001 becomes 1.5.
        conversion = this.unitConverter.LengthUnit;

        NodeCoordinates coords = client.GetNode(id);

        // Node names are the id prefixed with "C", so id "12" gives "C12".
        IdeaNode node = new IdeaNode(id)
        {
            Vector = new IdeaVector3D
            (
                x: coords.X * conversion,
                y: coords.Y * conversion,
                z: coords.Z * conversion
            ),
            Name = "C" + id
        };

        ideaLogger.LogInformation($"Created node with id '{id}' and name {node.Name}");
        return node;
    }
}
