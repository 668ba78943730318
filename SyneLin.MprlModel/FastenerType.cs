namespace SyneLin.MprlModel
{
	/// <summary>
	/// The type of a library fastener. A bolt assembly is named Bolt by the converters and
	/// BOLT_ASSEMBLY by the validator: both are the same type. Pins are kept as rivets.
	/// </summary>
	public enum FastenerType
	{
		Bolt,
		BOLT_ASSEMBLY = Bolt,
		Rivet,
		PostTensionedTendonAnchor,
		PostTensionedTendonRestPart,
	}
}
