namespace CI.StructModel.Libraries.Material.HKG
{
	/// <summary>
	/// A concrete of the Hong Kong Code of Practice for Structural Use of Concrete.
	/// </summary>
	public interface IMatConcreteHKG : IMatConcrete
	{
		/// <summary>Characteristic cube strength fcu [Pa].</summary>
		double Fcu { get; set; }

		/// <summary>Ultimate strain.</summary>
		double Epscu2 { get; set; }
	}

	/// <summary>
	/// A concrete of the Hong Kong Code of Practice for Structural Use of Concrete.
	/// </summary>
	public class MatConcreteHKG : MatConcrete, IMatConcreteHKG
	{
		/// <summary>The cube strength fcu, which the Hong Kong code designs with.</summary>
		public override double Fc => Fcu;

		/// <inheritdoc/>
		public double Fcu { get; set; }

		/// <inheritdoc/>
		public double Epscu2 { get; set; }
	}
}
