namespace PrideZa.FEM.Settings
{
	/// <summary>
	/// The setting of a dissipative zone of a seismic design: the connection's overstrength
	/// coefficient and the strain-hardening factor of the dissipative member.
	/// </summary>
	public class DissipativeZoneSetting
	{
		/// <summary>Overstrength coefficient of the connection over the dissipative member.</summary>
		public double ConnectionCoeff { get; set; }

		/// <summary>Strain-hardening factor of the dissipative member's steel.</summary>
		public double StrainHardeningFactor { get; set; }
	}
}
