namespace CI.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// A concrete of AS 3600.
	/// </summary>
	public interface IMatConcreteAUS : IMatConcrete
	{
		/// <summary>Characteristic compressive strength f'c [Pa].</summary>
		double Fcc { get; set; }

		/// <summary>Mean compressive strength [Pa].</summary>
		double Fcm { get; set; }

		/// <summary>Strain at the peak stress.</summary>
		double EpsilonCp { get; set; }
	}

	/// <summary>
	/// A concrete of AS 3600.
	/// </summary>
	public class MatConcreteAUS : MatConcrete, IMatConcreteAUS
	{
		/// <summary>The characteristic compressive strength f'c.</summary>
		public override double Fc => Fcc;

		/// <inheritdoc/>
		public double Fcc { get; set; }

		/// <inheritdoc/>
		public double Fcm { get; set; }

		/// <inheritdoc/>
		public double EpsilonCp { get; set; }
	}
}
