namespace SyneLin.OpenModel.Result
{
	/// <summary>Results that belong to an open model.</summary>
	public class OpenModelResult
	{
	}
}
