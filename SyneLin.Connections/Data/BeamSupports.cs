namespace SyneLin.Connections.Data
{
	/// <summary>How the connected end of a bearing member is supported.</summary>
	public enum BeamSupports
	{
		/// <summary>Supported by the model's supports only.</summary>
		None,

		/// <summary>The end plate of the member bears on the other parts.</summary>
		EndPlate,

		/// <summary>The member's cross-section bears on the other parts in full contact.</summary>
		FullContact,
	}
}
