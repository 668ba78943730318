namespace GALVENO.Results.ResultsFile.SolverK2
{
	/// <summary>
	/// Reads the internal forces the K2 solver wrote for a structural model's 1D elements.
	/// </summary>
	public interface IInternalForcesReader
	{
		/// <summary>
		/// The internal forces in the results file at <paramref name="resultsFile"/>, or null when there
		/// are no results.
		/// </summary>
		InternalForcesReadResult ReadForces(string resultsFile);
	}
}
