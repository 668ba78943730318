namespace CI.StructModel.Libraries.Material.Canadian
{
	/// <summary>
	/// A concrete of CSA A23.3.
	/// </summary>
	public interface IMatConcreteCAN : IMatConcrete
	{
		/// <summary>Specified compressive strength f'c [Pa].</summary>
		double Fcc { get; set; }

		/// <summary>Modulus of rupture [Pa].</summary>
		double Fr { get; set; }

		/// <summary>Tensile strength [Pa].</summary>
		double Fct { get; set; }

		/// <summary>Strain at the peak stress.</summary>
		double Epscp { get; set; }

		/// <summary>Ultimate strain.</summary>
		double Epscu { get; set; }
	}

	/// <summary>
	/// A concrete of CSA A23.3.
	/// </summary>
	public class MatConcreteCAN : MatConcrete, IMatConcreteCAN
	{
		/// <summary>The specified compressive strength f'c.</summary>
		public override double Fc => Fcc;

		/// <inheritdoc/>
		public double Fcc { get; set; }

		/// <inheritdoc/>
		public double Fr { get; set; }

		/// <inheritdoc/>
		public double Fct { get; set; }

		/// <inheritdoc/>
		public double Epscp { get; set; }

		/// <inheritdoc/>
		public double Epscu { get; set; }
	}
}
