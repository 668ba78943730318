namespace SyneLin.Connections.Data
{
	/// <summary>How a lateral-torsional restraint acts along its area.</summary>
	public enum RestraintType
	{
		Continuous,
		Discrete,
		/// <summary>Discrete lateral and torsional restraint.</summary>
		DiscreteLT,
		SinglePlane,
		MultiPlane,
	}

	/// <summary>A component of the internal forces of a member.</summary>
	public enum InternalForces1D
	{
		N,
		Qy,
		Qz,
		Mx,
		My,
		Mz,
		Vy = Qy,
		Vz = Qz,
	}
}
