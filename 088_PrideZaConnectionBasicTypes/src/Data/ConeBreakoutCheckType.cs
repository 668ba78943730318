namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>Which concrete breakout failures of anchors are checked.</summary>
	public enum ConeBreakoutCheckType
	{
		/// <summary>None: the concrete is taken as reinforced against breakout.</summary>
		NotNeeded = 0,

		/// <summary>The concrete cone in tension.</summary>
		TensionConeFailure = 1,

		/// <summary>The concrete edge in shear.</summary>
		ShearEdgeFailure = 2,

		/// <summary>Both.</summary>
		TensionConeAndShearEdgeFailure = TensionConeFailure | ShearEdgeFailure,
	}
}
