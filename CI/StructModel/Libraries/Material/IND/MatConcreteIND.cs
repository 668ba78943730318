namespace CI.StructModel.Libraries.Material.IND
{
	/// <summary>
	/// A concrete of IS 456.
	/// </summary>
	public interface IMatConcreteIND : IMatConcrete
	{
		/// <summary>Characteristic cube strength fck [Pa].</summary>
		double Fck { get; set; }

		/// <summary>Strain at the peak stress.</summary>
		double Epsc2 { get; set; }

		/// <summary>Ultimate strain.</summary>
		double Epscu2 { get; set; }
	}

	/// <summary>
	/// A concrete of IS 456.
	/// </summary>
	public class MatConcreteIND : MatConcrete, IMatConcreteIND
	{
		/// <summary>The characteristic strength fck.</summary>
		public override double Fc => Fck;

		/// <inheritdoc/>
		public double Fck { get; set; }

		/// <inheritdoc/>
		public double Epsc2 { get; set; }

		/// <inheritdoc/>
		public double Epscu2 { get; set; }
	}
}
