namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A bolt grade.
	/// </summary>
	public interface IMatBoltGrade : IMaterial
	{
		/// <summary>Ultimate strength of the bolt [Pa].</summary>
		double fub { get; set; }

		/// <summary>Yield strength of the bolt [Pa].</summary>
		double fyb { get; set; }

		/// <summary>Elongation at failure [%].</summary>
		double Elongation { get; set; }

		/// <summary>The design code of the grade.</summary>
		CountryCode Code { get; set; }
	}

	/// <summary>
	/// A bolt grade of any design code.
	/// </summary>
	public class MaterialBoltGrade : StructuralMaterial, IMatBoltGrade
	{
		/// <inheritdoc/>
		public double fub { get; set; }

		/// <inheritdoc/>
		public double fyb { get; set; }

		/// <inheritdoc/>
		public double Elongation { get; set; }

		/// <inheritdoc/>
		public CountryCode Code { get; set; }

		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmBolt;
	}

	/// <summary>
	/// A headed stud grade.
	/// </summary>
	public interface IMatHeadedStudGrade : IMaterial
	{
		/// <summary>Ultimate strength of the stud [Pa].</summary>
		double fub { get; set; }

		/// <summary>Yield strength of the stud [Pa].</summary>
		double fyb { get; set; }

		/// <summary>Elongation at failure [%].</summary>
		double Elongation { get; set; }

		/// <summary>The design code of the grade.</summary>
		CountryCode Code { get; set; }
	}

	/// <summary>
	/// A headed stud grade of any design code.
	/// </summary>
	public class MaterialHeadedStudGrade : StructuralMaterial, IMatHeadedStudGrade
	{
		/// <inheritdoc/>
		public double fub { get; set; }

		/// <inheritdoc/>
		public double fyb { get; set; }

		/// <inheritdoc/>
		public double Elongation { get; set; }

		/// <inheritdoc/>
		public CountryCode Code { get; set; }

		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmHeadedStud;
	}
}
