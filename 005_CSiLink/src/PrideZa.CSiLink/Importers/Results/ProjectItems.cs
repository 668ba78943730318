using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimImporter;
using PrideZa.Plugin;

namespace PrideZa.CSiLink.Importers.Results
{
	/// <summary>The ETABS objects behind the ids the link's exports gave, and the ids of ETABS objects.</summary>
	internal static class ProjectItems
	{
		/// <summary>The requested items that are frames the link exported, each once, in the order asked for.</summary>
		public static List<(int IomId, string Frame)> Members(IProject project, List<BIMItemsGroup> requestedItems)
		{
			var members = new List<(int IomId, string Frame)>();
			foreach (BIMItemId item in (requestedItems ?? new List<BIMItemsGroup>()).SelectMany(g => g.Items).DistinctBy(i => i.Id))
			{
				IIdeaPersistenceToken token;
				try
				{
					token = project.GetPersistenceToken(item.Id);
				}
				catch (KeyNotFoundException)
				{
					continue;
				}

				if (token is StringIdentifier<IIdeaMember1D> frame)
				{
					members.Add((item.Id, frame.Id));
				}
			}

			return members;
		}

		/// <summary>The id the link's exports gave the object; null when none has been exported.</summary>
		public static int? IomIdOf(IProject project, IIdentifier identifier)
		{
			try
			{
				return project.GetIomId(identifier.GetStringId());
			}
			catch (KeyNotFoundException)
			{
				return null;
			}
		}

		/// <summary>The load cases that have been exported, with their ids, in the order of the ids.</summary>
		public static List<(string LoadCase, int IomId)> LoadCases(IProject project, IEnumerable<string> loadCases) =>
			loadCases
				.Select(c => (LoadCase: c, IomId: IomIdOf(project, new StringIdentifier<IIdeaLoadCase>(c))))
				.Where(c => c.IomId != null)
				.Select(c => (c.LoadCase, c.IomId.Value))
				.OrderBy(c => c.Item2)
				.ToList();
	}
}
