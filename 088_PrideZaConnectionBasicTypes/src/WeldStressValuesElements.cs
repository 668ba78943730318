using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>The stresses in one element of a weld's analysis model (Pa) and the element's area (m²).</summary>
	public class WeldStressValuesElement
	{
		/// <summary>Normal stress perpendicular to the throat, σ⊥.</summary>
		public double SigmaPerpendicular { get; set; }

		/// <summary>Shear stress along the weld, τ∥.</summary>
		public double Taux { get; set; }

		/// <summary>Shear stress across the weld in the throat plane, τ⊥.</summary>
		public double Tauy { get; set; }

		public double ElementArea { get; set; }
	}

	/// <summary>The stresses of a weld's elements, by element id.</summary>
	public class WeldStressValuesElements : Dictionary<int, WeldStressValuesElement>
	{
	}
}
