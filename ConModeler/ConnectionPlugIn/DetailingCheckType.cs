namespace ConModeler.ConnectionPlugIn
{
	/// <summary>The rule of detailing a check tests.</summary>
	public enum DetailingCheckType
	{
		/// <summary>A rule the check names itself (by its value name).</summary>
		General = 0,

		/// <summary>SP 16.13330, table 40: the end distance of a bolt in bearing.</summary>
		CHECK_BEARING_EDGE_SNIP,

		/// <summary>SP 16.13330, table 40: the spacing of bolts in bearing.</summary>
		CHECK_BEARING_PITCH_SNIP,

		/// <summary>The size of a weld against the thickness of the parts it joins.</summary>
		WLDA05,
	}
}
