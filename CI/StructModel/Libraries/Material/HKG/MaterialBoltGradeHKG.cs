namespace CI.StructModel.Libraries.Material.HKG
{
	/// <summary>
	/// A bolt grade of the Hong Kong Code of Practice for Structural Use of Steel, with the code's
	/// design strengths of the bolt.
	/// </summary>
	public class MaterialBoltGradeHKG : MaterialBoltGrade
	{
		/// <summary>A Hong Kong bolt grade.</summary>
		public MaterialBoltGradeHKG()
		{
			Code = CountryCode.HKG;
		}

		/// <summary>Shear strength ps [Pa].</summary>
		public double Ps { get; set; }

		/// <summary>Bearing strength pbb [Pa].</summary>
		public double Pbb { get; set; }

		/// <summary>Tension strength pt [Pa].</summary>
		public double Pt { get; set; }
	}
}
