using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.Loading;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// Imports the load groups of the ETABS model: one group for the load cases of each design type (Dead,
	/// Live, Wind, ...), named after it. Dead, superimposed dead and prestress loads are permanent; the cases
	/// of wind and of earthquakes act one at a time; the factors are those of EN 1990.
	/// </summary>
	public class LoadGroupImporter : StringIdentifierImporter<IIdeaLoadGroup>
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.loadgroup");

		/// <summary>The group of the load cases of the design type.</summary>
		internal static string GroupOf(eLoadPatternType designType) => designType.ToString();

		public override IIdeaLoadGroup Create(string id)
		{
			if (!Enum.TryParse(id, out eLoadPatternType designType) || !Enum.IsDefined(designType))
			{
				Logger.LogInformation("Load group {LoadGroup} is not a design type of load cases", id);
				return null;
			}

			LoadGroupType groupType = designType switch
			{
				eLoadPatternType.Dead or eLoadPatternType.SuperDead or eLoadPatternType.Prestress => LoadGroupType.Permanent,
				eLoadPatternType.Quake => LoadGroupType.Seismic,
				_ => LoadGroupType.Variable,
			};
			return new IdeaLoadGroup(id)
			{
				Name = id,
				GroupType = groupType,
				Relation = designType is eLoadPatternType.Wind or eLoadPatternType.Quake ? Relation.Exclusive : Relation.Standard,
				GammaGInf = 1.0,
				GammaGSup = 1.35,
				GammaQ = 1.5,
				Dzeta = 0.85,
				Psi0 = groupType == LoadGroupType.Permanent ? 1.0 : 0.7,
				Psi1 = groupType == LoadGroupType.Permanent ? 1.0 : 0.5,
				Psi2 = groupType == LoadGroupType.Permanent ? 1.0 : 0.3,
			};
		}
	}
}
