namespace CI.ServiceTypes.EmbedmentZone
{
	/// <summary>
	/// The steel of a part embedded in concrete (a bar or an anchor), as the embedment zone reads it.
	/// </summary>
	public interface ISteelMaterialEmbedment
	{
		/// <summary>Yield strength of the embedded steel [Pa].</summary>
		double Fy { get; }
	}
}
