using System.Collections.Generic;

namespace SyneLin.MprlModel.Material
{
	/// <summary>
	/// The strengths of a steel grade by product thickness: each level holds for thicknesses up to
	/// its <see cref="MaterialStrength.MaxThickness"/>.
	/// </summary>
	public class MaterialStrengthProperty
	{
		/// <summary>The levels, from the thinnest range up.</summary>
		public List<MaterialStrength> List { get; set; } = new List<MaterialStrength>();
	}

	/// <summary>
	/// The strengths of one thickness range of a steel grade.
	/// </summary>
	public class MaterialStrength
	{
		/// <summary>The largest thickness of the range [m].</summary>
		public double MaxThickness { get; set; }

		/// <summary>Yield strength [Pa].</summary>
		public double Fy { get; set; }

		/// <summary>Ultimate strength [Pa].</summary>
		public double Fu { get; set; }

		/// <summary>Design strength of codes that give one (GB 50017) [Pa].</summary>
		public double F { get; set; }
	}
}
