namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// How the bolts of a grid take shear.
/// </summary>
public enum BoltShearType
{
	BoltShearPlane,
	BoltShearPlaneSlip,
	BoltKnife,
}
