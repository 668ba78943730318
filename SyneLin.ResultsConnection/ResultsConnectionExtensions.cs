using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using CI.StructModel.Structure;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using GALVENO.Results.ResultsFile.SolverK2;

namespace SyneLin.ResultsConnection
{
	/// <summary>Reads a connection's finite-element results into a result provider.</summary>
	public static class ResultsConnectionExtensions
	{
		/// <summary>
		/// Reads, from the results the manager keeps for the provider's kind, those of the fastener elements of
		/// the members selected in <paramref name="settings"/>: every load case, or the provider's one.
		/// </summary>
		public static void ReadResultsConnection(this ResultProviderFEM provider, ResultsSettings settings, IAnalysisModel analysisModel, ResultManagerFEM resultManager)
		{
			InternalForcesReadResult results = resultManager.GetResults(provider.TypeResults);
			if (results == null)
			{
				return;
			}

			var selected = new HashSet<int>(settings.SelectionItemList.Items.OfType<IMember1D>().Select(member => member.Id));
			foreach (IFemElement1D element in analysisModel.Elements1D)
			{
				if (!selected.Contains(element.FastenerId) || !results.Elements.TryGetValue(element.Id, out ElementInternalForces forces))
				{
					continue;
				}

				provider.TemporaryResults[element.Id] = provider.LoadCaseId is int loadCaseId
					? (forces.LoadCases.TryGetValue(loadCaseId, out LoadCaseInternalForces one) ? new List<LoadCaseInternalForces> { one } : new List<LoadCaseInternalForces>())
					: forces.LoadCases.Values.ToList();
			}
		}
	}
}
