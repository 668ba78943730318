namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC
{
	/// <summary>The weld size estimation constants of AISC 360 (see <see cref="IWeldEstimationConstants"/>).</summary>
	public class WeldEstimationConstantsAISC : IWeldEstimationConstants
	{
	}
}
