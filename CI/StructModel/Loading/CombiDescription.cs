namespace CI.StructModel.Loading
{
	/// <summary>The description of a load combination that an analysis model is calculated for.</summary>
	public class CombiDescription
	{
	}
}
