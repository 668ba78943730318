using System.Collections.Generic;
using GALVENO.Results.Presenter;
using GALVENO.Results.ResultsFile.SolverK2;

namespace GALVENO.Results
{
	/// <summary>
	/// Keeps the results the finite-element solver gave for an analysis model, by the kind of result (for
	/// reactions: the internal forces of the fastener elements), and hands out providers that read them.
	/// </summary>
	public class ResultManagerFEM
	{
		private readonly Dictionary<TypeResults, InternalForcesReadResult> results = new Dictionary<TypeResults, InternalForcesReadResult>();

		/// <summary>Keeps the results of a kind, replacing those kept before.</summary>
		public void SetResults(TypeResults typeResults, InternalForcesReadResult read) => results[typeResults] = read;

		/// <summary>The results of a kind, or null when there are none.</summary>
		public InternalForcesReadResult GetResults(TypeResults typeResults) => results.TryGetValue(typeResults, out var read) ? read : null;

		/// <summary>
		/// A provider of the results of a kind, for one load case or (null) for all of them; null when the
		/// solver gave no results of that kind.
		/// </summary>
		public ResultProviderFEM GetResultProvider(int? loadCaseId, TypeResults typeResults)
			=> results.ContainsKey(typeResults) ? new ResultProviderFEM(typeResults, loadCaseId) : null;
	}

	/// <summary>
	/// Reads the results of one kind for the selected items into its temporary results, which the result
	/// creators then evaluate.
	/// </summary>
	public class ResultProviderFEM
	{
		public ResultProviderFEM(TypeResults typeResults, int? loadCaseId)
		{
			TypeResults = typeResults;
			LoadCaseId = loadCaseId;
		}

		public TypeResults TypeResults { get; }

		/// <summary>The load case read, or null for every load case.</summary>
		public int? LoadCaseId { get; }

		public ResultsSettings ResultsSettings { get; set; }

		/// <summary>The results read, by finite element id: the forces of each read load case.</summary>
		public Dictionary<int, List<LoadCaseInternalForces>> TemporaryResults { get; } = new Dictionary<int, List<LoadCaseInternalForces>>();

		/// <summary>Drops the results read before.</summary>
		public void ClearTemporaryResultsInProvider() => TemporaryResults.Clear();
	}
}
