namespace CI.StructModel.Libraries.Material.American
{
	/// <summary>
	/// A structural steel of ASTM (AISC 360).
	/// </summary>
	public interface IMatSteelASTM : IMatSteel
	{
		/// <summary>Ratio of the expected to the specified yield strength (AISC 341).</summary>
		double Ry { get; set; }

		/// <summary>Ratio of the expected to the specified tensile strength (AISC 341).</summary>
		double Rt { get; set; }
	}

	/// <summary>
	/// A structural steel of ASTM (AISC 360).
	/// </summary>
	public class MatSteelASTM : MatSteel, IMatSteelASTM
	{
		/// <inheritdoc/>
		public double Ry { get; set; }

		/// <inheritdoc/>
		public double Rt { get; set; }
	}
}
