namespace PrideZa.ConnectionBasicTypes.Data
{
	public enum ConeBreakoutCheckType { NotNeeded, TensionConeFailure, ShearEdgeFailure, TensionConeAndShearEdgeFailure }

}
