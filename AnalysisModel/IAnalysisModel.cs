namespace AnalysisModel
{
	/// <summary>
	/// A finite-element analysis model, with its results once calculated. The model creators build
	/// it and the result presenters read it.
	/// </summary>
	public interface IAnalysisModel
	{
	}
}
