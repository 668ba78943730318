using ConModeler.Data;
using PrideZa.ConnectionDataStore.Model;

namespace PrideZa.Modules
{
	/// <summary>A connection item of the project: its stored summary record and, once loaded, its full data.</summary>
	public class ProjItemConnectionData
	{
		public ConnectionRecord ConnectionRecord { get; set; }

		/// <summary>The loaded connection, or null while only the summary record is known.</summary>
		public ConnectionData ConnectionData { get; set; }
	}
}
