namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// The library data of a plate that a command stores: its thickness (m).
	/// </summary>
	public class PlateMprlData
	{
		public double Thickness { get; set; }
	}
}
