using System.Text.Json;
using CSiLink.Geometry;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.CSiLink.Geometry;
using PrideZa.Plugin;

namespace PrideZa.CSiLink.Importers.Results
{
	/// <summary>
	/// The forces of a 2D member (an area) at a node of an exported member under an exported load case: F1,
	/// F2, F3 in N and M1, M2, M3 in N·m, in global axes.
	/// </summary>
	public sealed record Member2DReaction(int Member, int Node, string Member2D, int LoadCase, double[] Forces);

	/// <summary>
	/// Streams the reactions of the walls and slabs on the exported members: at each node of each member asked
	/// for, the forces of every area meeting the node, under each exported load case, written as one JSON
	/// array of <see cref="Member2DReaction"/>. The model is read anew, with the members divided at the corners
	/// of the areas as the import that reads the areas divides them.
	/// </summary>
	public class Member2DReactionProvider : IFeaDataStream
	{
		private readonly IMember2DImporter _member2DImporter;
		private readonly global::CSiLink.Model.Model _model;
		private readonly MembersGeometry _geometry;
		private readonly IAreasGeometry _areas;
		private readonly IProjectStorageReader _storage;
		private readonly IProject _project;

		public Member2DReactionProvider(IMember2DImporter member2DImporter, global::CSiLink.Model.Model model, MembersGeometry geometry, IAreasGeometry areas, IProjectStorageReader storage, IProject project)
		{
			_member2DImporter = member2DImporter;
			_model = model;
			_geometry = geometry;
			_areas = areas;
			_storage = storage;
			_project = project;
		}

		public void Write(List<BIMItemsGroup> items, Stream output) => JsonSerializer.Serialize(output, Reactions(items));

		internal List<Member2DReaction> Reactions(List<BIMItemsGroup> items)
		{
			_storage.Load();
			_geometry.Load(_areas.Load());
			var loadCases = ProjectItems.LoadCases(_project, _model.LoadCaseNames());
			var names = loadCases.Select(l => l.LoadCase).ToList();
			var reactions = new List<Member2DReaction>();
			foreach (var (member, frame) in ProjectItems.Members(_project, items))
			{
				foreach (var (point, _) in _geometry.Frame(frame)?.Nodes ?? Array.Empty<(string, double)>())
				{
					if (ProjectItems.IomIdOf(_project, new StringIdentifier<IIdeaNode>(point)) is not { } node)
					{
						continue;
					}

					foreach (var area in _member2DImporter.At(point, names))
					{
						reactions.AddRange(loadCases
							.Where(l => area.Forces.ContainsKey(l.LoadCase))
							.Select(l => new Member2DReaction(member, node, area.Area, l.IomId, area.Forces[l.LoadCase])));
					}
				}
			}

			return reactions;
		}
	}
}
