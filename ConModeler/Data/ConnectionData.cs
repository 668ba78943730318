using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;

namespace ConModeler.Data
{
	/// <summary>
	/// A loaded connection as the store (042) reads it: its operation commands and its load effects.
	/// </summary>
	public class ConnectionData
	{
		public List<OpCommandData> OpCommands { get; set; } = new List<OpCommandData>();

		public List<LoadEffectData> LoadEffects { get; set; } = new List<LoadEffectData>();

		/// <summary>True when at least one load effect is active.</summary>
		public bool IsAnyActiveLoad() => LoadEffects?.Any(loadEffect => loadEffect.IsActive) == true;
	}
}
