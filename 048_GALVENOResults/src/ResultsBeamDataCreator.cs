using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using CI.StructModel.Structure;
using GALVENO.Results.Presenter;
using GALVENO.Results.ResultsFile.SolverK2;

namespace GALVENO.Results
{
	/// <summary>Evaluates the internal forces a provider read for the members of a model.</summary>
	public static class ResultsBeamDataCreator
	{
		/// <summary>
		/// For each selected member with results, the extreme internal forces over its elements, sections and
		/// read load cases: one row [N, Vy, Vz, Mx, My, Mz] per component, the section where that component is
		/// greatest in absolute value, the axial force first.
		/// </summary>
		public static void BeamMaxForces(
			IAnalysisModel analysisModel,
			IDictionary<int, IMember1D> members,
			ResultsData resultsData,
			ResultProviderFEM resultProvider,
			IDictionary<int, IList<float[]>> memberForces)
		{
			foreach ((int id, IMember1D member) in members)
			{
				if (!resultsData.ResultsSettings.SelectionItemList.IsSelected(member))
				{
					continue;
				}

				List<float[]> sections = analysisModel.Elements1D
					.Where(element => element.FastenerId == id)
					.SelectMany(element => resultProvider.TemporaryResults.TryGetValue(element.Id, out var loadCases)
						? loadCases.SelectMany(loadCase => loadCase.Sections)
						: Enumerable.Empty<SectionInternalForces>())
					.Select(section => new[] { section.N, section.Vy, section.Vz, section.Mx, section.My, section.Mz })
					.ToList();
				if (sections.Count == 0)
				{
					continue;
				}

				var rows = new List<float[]>();
				for (int component = 0; component < 6; component++)
				{
					rows.Add(sections.MaxBy(forces => Math.Abs(forces[component])));
				}

				memberForces[id] = rows;
			}
		}
	}
}
