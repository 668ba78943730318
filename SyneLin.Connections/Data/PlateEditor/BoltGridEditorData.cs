using System;
using System.Collections.Generic;

namespace SyneLin.Connections.Data.PlateEditor
{
	/// <summary>
	/// What the plate editor keeps of one fastener grid.
	/// </summary>
	public class BoltGridEditorData
	{
		/// <summary>State of a grid in the editor.</summary>
		[Flags]
		public enum Flags
		{
			None = 0,

			/// <summary>The grid was split into single fasteners that are edited apart.</summary>
			IsSplitted = 1,

			/// <summary>The same as <see cref="IsSplitted"/>: an exploded grid is a split one.</summary>
			Exploded = IsSplitted,
		}

		public Flags MyFlags { get; set; }
	}

	/// <summary>
	/// The plate editor's data of an anchoring or fastening: its grids.
	/// </summary>
	public class AnchoringEditorData2
	{
		public List<BoltGridEditorData> BoltGrids { get; set; } = new List<BoltGridEditorData>();
	}
}
