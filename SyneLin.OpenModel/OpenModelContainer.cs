using SyneLin.OpenModel.Result;

namespace SyneLin.OpenModel
{
	/// <summary>An open model together with its results, as one XML document.</summary>
	public class OpenModelContainer
	{
		public OpenModel OpenModel { get; set; }
		public OpenModelResult OpenModelResult { get; set; }
	}
}
