namespace CI.StructModel
{
	/// <summary>
	/// The names of the directories a structural model keeps in its working directory.
	/// </summary>
	public static class DefaultFileNames
	{
		/// <summary>The directory of the analysis model, below the working directory.</summary>
		public const string AnalysisModelDirectory = "AnalysisModel";

		/// <summary>The directory the K2 solver writes its results to, below the analysis model directory.</summary>
		public const string K2SolverRelativeResultLocation = "K2Results";
	}
}
