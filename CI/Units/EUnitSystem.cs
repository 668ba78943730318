namespace CI.Units
{
	/// <summary>
	/// The systems of units a user can choose to see values in.
	/// </summary>
	public enum EUnitSystem
	{
		/// <summary>kN and m, as in the shell model.</summary>
		kN_m_ShellModel = 0,

		/// <summary>kN and mm, as in the connection model.</summary>
		kN_m_ConnectionModel,

		/// <summary>Metric units with kilo prefixes (kN, kNm, MPa).</summary>
		MetricKilo,

		/// <summary>Imperial units.</summary>
		Imperial,

		/// <summary>kip and inch.</summary>
		kip_in,
	}
}
