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

		/// <summary>The fasteners the user placed or moved, each with its grid index, holes and hook.</summary>
		public List<BoltData> UserBolts { get; set; } = new List<BoltData>();

		/// <summary>The slotted holes of the grid as a whole (the first entry applies to every fastener).</summary>
		public List<SlottedHolesData> SlottedHolesV1 { get; set; } = new List<SlottedHolesData>();

		/// <summary>The hooks of the grid's anchors.</summary>
		public List<HookData> Hooks { get; set; } = new List<HookData>();
	}

	/// <summary>One fastener of a grid in the editor: its position in the plate, grid index, slotted holes and hook.</summary>
	public class BoltData
	{
		public System.Windows.Point Node { get; set; }

		public int BoltGridIndex { get; set; }

		public SlottedHolesData SlottedHoles { get; set; }

		public HookData Hook { get; set; }
	}

	/// <summary>The slotted holes of a fastener, one per plate it passes.</summary>
	public class SlottedHolesData
	{
		public List<SlottedHoleData> HolePerPlate { get; set; } = new List<SlottedHoleData>();
	}

	/// <summary>One slotted hole: the slot's direction and its length as a factor of the hole's size.</summary>
	public class SlottedHoleData
	{
		public double Angle { get; set; }

		public double SizeFactor { get; set; }
	}

	/// <summary>The hook of an anchor: its length and rotation.</summary>
	public class HookData
	{
		public double Length { get; set; }

		public double Rotation { get; set; }
	}

	/// <summary>
	/// The plate editor's data of an anchoring or fastening: its grids.
	/// </summary>
	public class AnchoringEditorData2
	{
		public List<BoltGridEditorData> BoltGrids { get; set; } = new List<BoltGridEditorData>();
	}
}
