namespace CI.StructModel.Libraries.Material.RUS
{
	/// <summary>
	/// A concrete of SP 63.13330.
	/// </summary>
	public interface IMatConcreteRUS : IMatConcrete
	{
		/// <summary>Characteristic compressive strength [Pa].</summary>
		double Fck { get; set; }
	}

	/// <summary>
	/// A concrete of SP 63.13330.
	/// </summary>
	public class MatConcreteRUS : MatConcrete, IMatConcreteRUS
	{
		/// <summary>The characteristic compressive strength.</summary>
		public override double Fc => Fck;

		/// <inheritdoc/>
		public double Fck { get; set; }
	}
}
