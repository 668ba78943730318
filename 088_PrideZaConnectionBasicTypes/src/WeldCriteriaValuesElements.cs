using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>The equivalent stress (Pa) and strain of one element of a weld's analysis model.</summary>
	public class WeldCriteriaValuesElement
	{
		public double EquivalentStress { get; set; }

		public double EquivalentStrain { get; set; }
	}

	/// <summary>The equivalent stresses and strains of a weld's elements, by element id.</summary>
	public class WeldCriteriaValuesElements : Dictionary<int, WeldCriteriaValuesElement>
	{
	}
}
