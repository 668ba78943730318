namespace SyneLin.Connections.Data
{
	/// <summary>How the bolts of a grid carry shear and which plates they bear on.</summary>
	public enum BoltShearType
	{
		Single,
		WITHOUT_SPECIAL,
		/// <summary>Shear by bearing of the shank on the plates.</summary>
		BEARING,
		/// <summary>Shear by friction between the preloaded plates (slip resistance).</summary>
		FRICTION,
		/// <summary>Shear by bearing, with the tension-shear interaction checked.</summary>
		ShearBearing,
		RespectAllPlates,
		RespectOnlyActiveGroup,
		ThroughFlange,
		ThroughPlate,
		Continuous,
		DisabledBetweenBolt,
		Outsourcing,
		Blocking,
		BoltKnife,
		BoltShearPlane,
		BoltShearPlaneSlip,
	}
}
