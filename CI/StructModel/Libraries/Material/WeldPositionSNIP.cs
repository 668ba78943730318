namespace CI.StructModel.Libraries.Material
{
	/// <summary>The position a weld is made in (SP 16.13330, table 39), which sets its factors βf and βz.</summary>
	public enum WeldPositionSNIP
	{
		/// <summary>Flat (downhand) or in the trough position.</summary>
		Flat = 0,

		/// <summary>Horizontal or vertical.</summary>
		HorizontalOrVertical = 1,

		/// <summary>Overhead.</summary>
		Overhead = 2,
	}
}
