namespace GALVENO.Results
{
	/// <summary>
	/// The solver an analysis model is calculated by; its results lie below the analysis model
	/// directory of the structural model (CI.StructModel.DefaultFileNames).
	/// </summary>
	public enum SolverType
	{
		/// <summary>The standard K2 solver of 2D and 3D frames.</summary>
		K2D3DStandard,
	}
}
