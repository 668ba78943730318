using System.Collections.Generic;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The internal forces of one connector in one shear plane (between two neighbouring connected
	/// plates), in the connector's LCS: x along the connector axis, y and z across it.
	/// Forces in newtons, moments in newton metres.
	/// </summary>
	public class BoltShearPlaneInternalForces
	{
		public BoltShearPlaneInternalForces()
		{
		}

		public BoltShearPlaneInternalForces(double n, double vy, double vz, double mx = 0.0, double my = 0.0, double mz = 0.0)
		{
			N = n;
			Vy = vy;
			Vz = vz;
			Mx = mx;
			My = my;
			Mz = mz;
		}

		/// <summary>Axial force, tension positive.</summary>
		public double N { get; set; }

		public double Vy { get; set; }

		public double Vz { get; set; }

		/// <summary>Torsion about the connector axis.</summary>
		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }

		/// <summary>The shear force in the y direction under the report's name (<see cref="Vy"/>).</summary>
		public double Qy { get => Vy; set => Vy = value; }

		/// <summary>The shear force in the z direction under the report's name (<see cref="Vz"/>).</summary>
		public double Qz { get => Vz; set => Vz = value; }
	}

	/// <summary>
	/// The internal forces of one connector, one entry per shear plane in the order of the connected
	/// plates along the connector axis: plane i lies between plate i and plate i + 1.
	/// </summary>
	public class BoltInternalForcesShearPlanes : List<BoltShearPlaneInternalForces>
	{
		public BoltInternalForcesShearPlanes()
		{
		}

		public BoltInternalForcesShearPlanes(IEnumerable<BoltShearPlaneInternalForces> shearPlanes)
			: base(shearPlanes)
		{
		}
	}

	/// <summary>The internal forces of the connectors in one load case, by connector unique id.</summary>
	public class BoltInternalForces
	{
		public BoltInternalForces()
		{
			BoltsForces = new Dictionary<int, BoltInternalForcesShearPlanes>();
		}

		public BoltInternalForces(IDictionary<int, BoltInternalForcesShearPlanes> boltsForces)
		{
			BoltsForces = boltsForces;
		}

		public IDictionary<int, BoltInternalForcesShearPlanes> BoltsForces { get; set; }
	}
}
