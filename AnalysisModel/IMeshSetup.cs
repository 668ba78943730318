namespace AnalysisModel
{
	/// <summary>The setup the analysis model is meshed and built with.</summary>
	public interface IMeshSetup
	{
		/// <summary>Partial safety factor of slip-resistant (friction) joints, γMf.</summary>
		double ServiceFactor_Mf { get; }
	}
}
