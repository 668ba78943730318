namespace CI.StructModel.Libraries.Material.Canadian
{
	/// <summary>
	/// A structural steel of CSA S16.
	/// </summary>
	public interface IMatSteelCAN : IMatSteel
	{
		/// <summary>Ratio of the probable to the specified yield strength (CSA S16 seismic design).</summary>
		double Ry { get; set; }

		/// <summary>Ratio of the probable to the specified tensile strength.</summary>
		double Rt { get; set; }
	}

	/// <summary>
	/// A structural steel of CSA S16.
	/// </summary>
	public class MatSteelCAN : MatSteel, IMatSteelCAN
	{
		/// <inheritdoc/>
		public double Ry { get; set; }

		/// <inheritdoc/>
		public double Rt { get; set; }
	}
}
