using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Part types of the plates that operations create, by their plate names.
	/// </summary>
	public static class PlateTypes
	{
		public const ConnectionPartType Rib = ConnectionPartType.Rib;
	}
}
