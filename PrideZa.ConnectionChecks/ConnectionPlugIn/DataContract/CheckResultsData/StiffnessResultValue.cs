namespace PrideZa.ConnectionChecks.ConnectionPlugIn.DataContract.CheckResultsData
{
	/// <summary>
	/// The values of a stiffness check's results. A value the check could not calculate (for example an initial
	/// stiffness with no elastic part of the curve) is stored as NaN or infinity, and readers test it before
	/// they draw or scale with it.
	/// </summary>
	public static class StiffnessResultValue
	{
		/// <summary>True when <paramref name="value"/> holds a calculated number.</summary>
		public static bool IsCalculated(double value) => double.IsFinite(value);
	}
}
