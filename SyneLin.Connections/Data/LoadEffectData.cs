using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// A load effect of a connection: its name, description, whether it is active, what it is for (the
	/// analysis <see cref="ePurpose"/>) and the ids of the internal forces in the members it holds.
	/// </summary>
	public class LoadEffectData
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public bool IsActive { get; set; } = true;

		public ePurpose Purpose { get; set; }

		/// <summary>Ids of the connection's internal forces (<see cref="InternalForcesData.Id"/>) this effect holds.</summary>
		public List<int> InternalForces { get; set; } = new List<int>();

		/// <summary>A new active load effect with no forces.</summary>
		public static LoadEffectData Default => new LoadEffectData();
	}

	/// <summary>
	/// The internal forces in one member at the joint (its beginning or end for a continuous member), in its
	/// local axes: N, Vy, Vz, Mx, My, Mz.
	/// </summary>
	public class InternalForcesData
	{
		public int Id { get; set; }

		public int BeamId { get; set; }

		public bool IsBegin { get; set; }

		public double N { get; set; }

		public double Vy { get; set; }

		public double Vz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}
