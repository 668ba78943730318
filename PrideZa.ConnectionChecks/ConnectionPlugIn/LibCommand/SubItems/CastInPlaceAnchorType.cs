namespace PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand.SubItems
{
	/// <summary>
	/// The kind of a cast-in-place anchor of an anchor grid or base plate command (stored as its name). 072
	/// writes a hooked anchor as <see cref="HookedAnchor"/>; 010 reads it as <see cref="HookedBar"/>, the same value.
	/// </summary>
	public enum CastInPlaceAnchorType
	{
		Anchor,
		DevGeneric_AnchorBoltCBFA,
		DevGeneric_AnchorBoltCBFAS,
		HeadedAnchor,
		HeadedStud,
		HookedAnchor,
		Reinforcement,
		HookedBar = HookedAnchor,
	}
}
