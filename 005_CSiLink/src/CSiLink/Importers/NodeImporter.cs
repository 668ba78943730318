using CSiLink.Geometry;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

namespace CSiLink.Importers
{
	/// <summary>Imports the points of the ETABS model as nodes, named as in ETABS, in metres.</summary>
	public class NodeImporter : StringIdentifierImporter<IIdeaNode>
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.node");
		private readonly MembersGeometry _geometry;

		public NodeImporter(MembersGeometry geometry)
		{
			_geometry = geometry;
		}

		public override IIdeaNode Create(string id)
		{
			IdeaVector3D coordinates = _geometry.Coordinates(id);
			if (coordinates == null)
			{
				Logger.LogInformation("Point {Point} is not in the model", id);
				return null;
			}

			return new IdeaNode(id) { Name = id, Vector = coordinates };
		}
	}
}
