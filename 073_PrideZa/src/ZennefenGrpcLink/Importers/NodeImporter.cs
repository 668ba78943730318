using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

namespace PrideZa.ZennefenGrpcLink.Importers;

/// <summary>
/// Imports nodes from Zennefen RFEM model, in the global coordinates the link works in: a model whose Z
/// axis points down is turned to Z up.
/// </summary>
internal class NodeImporter : IntIdentifierImporter<IIdeaNode>
{
	private static readonly IIdeaLogger _logger = Logger.Get("importers.nodeimporter");
	private readonly IZennefenCache _zennefenCache;

	public NodeImporter(IZennefenCache zennefenCache)
	{
		_zennefenCache = zennefenCache;
	}

	public override IIdeaNode? Create(int id)
	{
		var node = _zennefenCache.GetNode(id);
		if (node is null)
		{
			_logger.LogInformation("Node {NodeId} not found in cache, skipping", id);
			return null;
		}

		return new IdeaNode(id)
		{
			Name = node.No.ToString(),
			Vector = ToGlobal(_zennefenCache.ImportParameters.GlobalAxesOrientation, node.Coordinate1, node.Coordinate2, node.Coordinate3),
		};
	}

	/// <summary>Z-down coordinates become Z-up ones by negating y and z, as the eccentricities are.</summary>
	internal static IdeaVector3D ToGlobal(GlobalAxesOrientation orientation, double x, double y, double z) =>
		orientation == GlobalAxesOrientation.ZDown ? new IdeaVector3D(x, -y, -z) : new IdeaVector3D(x, y, z);
}
