namespace PrideZa.ConnectionBasicTypes.Check.Helpers
{
	/// <summary>Rules on the result of a concrete block check.</summary>
	public static class ConcreteBlockCheckResultsHelper
	{
		/// <summary>
		/// True when no part of the block is in compression (its stress area is zero), so there is no
		/// bearing stress to check and the check's ratios can't be formed.
		/// </summary>
		public static bool HasConcreteBlockZeroStressAreas(IConcreteBlockCheckResData checkResData)
		{
			System.ArgumentNullException.ThrowIfNull(checkResData);
			return checkResData.Aeff <= 0.0;
		}
	}
}
