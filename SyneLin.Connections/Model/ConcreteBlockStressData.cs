using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The contact stress under a base plate on a concrete block in one load case, as the analysis
	/// found it: the compressed (effective) area, the area it spreads to, the resultant and where it acts.
	/// </summary>
	public class ConcreteBlockStressData
	{
		/// <summary>Compression resultant on the concrete (newtons, positive).</summary>
		public double NormalForceResultant { get; set; }

		/// <summary>Point where the compression resultant acts, in global coordinates.</summary>
		public IPoint3D NormalForceResultantPosition { get; set; }

		/// <summary>Effective (compressed) area under the plate, Aeff.</summary>
		public double StressArea { get; set; }

		/// <summary>The concentric area of the concrete the stress spreads to, Ac1.</summary>
		public double SupportingArea { get; set; }

		/// <summary>Additional bearing width c around the plate's footprint.</summary>
		public double AdditionalBearingWidth { get; set; }

		/// <summary>Average contact stress on the effective area.</summary>
		public double ContactBearingStress { get; set; }

		/// <summary>Bearing force the contact carries.</summary>
		public double BearingForce { get; set; }

		/// <summary>Bearing resistance of the contact.</summary>
		public double ContactBearingResistance { get; set; }

		/// <summary>Thickness of the base plate.</summary>
		public double PlateThickness { get; set; }

		/// <summary>Yield strength of the base plate.</summary>
		public double YieldStrength { get; set; }

		/// <summary>Modulus of elasticity of the concrete.</summary>
		public double ModulusOfElasticity { get; set; }
	}
}
