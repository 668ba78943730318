namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>By which clause the concrete in compression under a base plate is checked (India).</summary>
	public enum CrtCompCheckIS
	{
		/// <summary>IS 800:2007, 7.4.</summary>
		IS800_2007 = 0,

		/// <summary>IS 456:2000, 34.4.</summary>
		IS456_2000 = 1,
		Is456CrtBlockComprCl_34_4 = IS456_2000,
	}
}
