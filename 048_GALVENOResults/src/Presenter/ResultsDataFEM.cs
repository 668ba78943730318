namespace GALVENO.Results.Presenter
{
	/// <summary>The results of a presentation as the result creators evaluate them: what is presented and for which items.</summary>
	public class ResultsData
	{
		public ResultsData(ResultsSettings resultsSettings)
		{
			ResultsSettings = resultsSettings;
		}

		public ResultsSettings ResultsSettings { get; }
	}
}
