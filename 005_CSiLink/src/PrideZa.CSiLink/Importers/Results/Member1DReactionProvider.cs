using CSiLink.Geometry;
using Google.Protobuf;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Diagnostics;
using PrideZa.Plugin;

namespace PrideZa.CSiLink.Importers.Results
{
	/// <summary>
	/// Streams the internal forces of the exported members under the exported load cases, element by element:
	/// for each element the positions along it (0 at its start node, 1 at its end node) and, load case by
	/// load case and position by position, N, Qy, Qz, Mx, My and Mz. An element has a section at both its
	/// nodes; where ETABS gives none there, the forces are taken between the stations around it. As a data
	/// stream, the items are written one after another, each with its length first.
	/// </summary>
	public class Member1DReactionProvider : IMember1DResultsSource, IFeaDataStream
	{
		private const double SamePosition = 1e-9;

		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.results.member1d");
		private readonly FrameForceReader _reader;
		private readonly global::CSiLink.Model.Model _model;
		private readonly MembersGeometry _geometry;
		private readonly IProjectStorageReader _storage;
		private readonly IProject _project;

		public Member1DReactionProvider(FrameForceReader reader, global::CSiLink.Model.Model model, MembersGeometry geometry, IProjectStorageReader storage, IProject project)
		{
			_reader = reader;
			_model = model;
			_geometry = geometry;
			_storage = storage;
			_project = project;
		}

		public IEnumerable<Member1DResultsItem> StreamResults(List<BIMItemsGroup> requestedItems)
		{
			// The ids the link's last export gave.
			_storage.Load();
			var loadCases = ProjectItems.LoadCases(_project, _model.LoadCaseNames());
			foreach (var (iomId, frame) in ProjectItems.Members(_project, requestedItems))
			{
				// Every member asked for goes out, also one without forces: it is known why it has none.
				var item = new Member1DResultsItem { MemberId = iomId };
				FrameGeometry geometry = _geometry.Frame(frame);
				if (geometry != null)
				{
					var forces = _reader.Read(frame, loadCases.Select(l => l.LoadCase).ToList());
					var loads = loadCases.Where(l => forces.ContainsKey(l.LoadCase) && forces[l.LoadCase].Count > 0).ToList();
					if (loads.Count > 0)
					{
						for (int i = 0; i + 1 < geometry.Nodes.Count; i++)
						{
							item.Elements.Add(Element(frame, i, geometry.Nodes[i].Position, geometry.Nodes[i + 1].Position, loads, forces));
						}
					}
				}
				else
				{
					Logger.LogInformation("Frame {Frame} is no longer in the model", frame);
				}

				yield return item;
			}
		}

		public void Write(List<BIMItemsGroup> items, Stream output)
		{
			foreach (Member1DResultsItem item in StreamResults(items))
			{
				item.WriteDelimitedTo(output);
			}
		}

		private Element1DResultsItem Element(string frame, int index, double start, double end, List<(string LoadCase, int IomId)> loads, IReadOnlyDictionary<string, List<SectionForces>> forces)
		{
			var positions = new List<double> { start };
			positions.AddRange(forces[loads[0].LoadCase]
				.Select(s => s.Position)
				.Where(p => p > start + SamePosition && p < end - SamePosition)
				.Distinct());
			positions.Add(end);

			var element = new Element1DResultsItem
			{
				ElementId = ProjectItems.IomIdOf(_project, MemberImporter.ElementIdentifier(frame, index)) ?? 0,
				SectionCount = positions.Count,
				ValueCountInSection = 6,
			};
			element.Loadings.AddRange(loads.Select(l => new LoadingRef { Type = LoadingType.LoadCase, Id = l.IomId }));
			element.PositionsOnElement.AddRange(positions.Select(p => (p - start) / (end - start)));
			foreach (var (loadCase, _) in loads)
			{
				for (int k = 0; k < positions.Count; k++)
				{
					SectionForces s = At(forces[loadCase], positions[k], atStartOfElement: k == 0);
					element.Values.Add(new[] { (float)s.N, (float)s.Qy, (float)s.Qz, (float)s.Mx, (float)s.My, (float)s.Mz });
				}
			}

			return element;
		}

		/// <summary>
		/// The forces at the position. Where ETABS gives two stations there (the end of one element and the
		/// start of the next), an element starting there takes the second and one ending there the first.
		/// </summary>
		internal static SectionForces At(List<SectionForces> sections, double position, bool atStartOfElement)
		{
			var there = sections.Where(s => Math.Abs(s.Position - position) <= SamePosition).ToList();
			if (there.Count > 0)
			{
				return atStartOfElement ? there[^1] : there[0];
			}

			SectionForces before = sections.LastOrDefault(s => s.Position < position);
			SectionForces after = sections.FirstOrDefault(s => s.Position > position);
			return before == null ? after with { Position = position }
				: after == null ? before with { Position = position }
				: SectionForces.Between(before, after, position);
		}
	}
}
