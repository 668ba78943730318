/*
 * Builds the engine's plate editor data for bolt, pin and anchor grids. Each public entry turns
 * user positions, slotted holes and hooks into a single grid editor record, together with the
 * grid's exploded flag. WriteEditorData wraps that record as the only grid of an anchoring editor
 * object and stores it at slot 402 plus an offset. Null or empty input lists always become empty
 * lists, never null. Pins never get slotted holes or hooks. Among anchors, only Reinforcement
 * carries hooks, and HeadedStud and Reinforcement get no grid-level slotted holes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using CommonGeometry = PrideZa.DataModel.Connection.FastenerGeometries;
using CommonGrids = PrideZa.DataModel.Connection.Grids;
using CommonAnchors = PrideZa.DataModel.Connection.Anchors;

using SyneLin.Connections.Data.PlateEditor;
using SyneLin.WsLib;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	internal static class FastenerEditorConverter
	{
		/// <summary>
		/// idOffset moves the target slot. The default 0 writes to 402, and a caller passing 1000
		/// writes to 1402.
		/// </summary>
		public static void ConvertBoltEditorToLibData(CommonGrids.BoltGrid boltGrid, LibItemData libData, int idOffset = 0)
		{
			var gridEditor = BuildGridEditorData(
				boltGrid.IsExploded,
				ConvertPositionsWithSlottedHoles(boltGrid.UserPositions),
				ConvertDefaultSlottedHoles(boltGrid.SlottedHoles),
				new List<HookData>());

			WriteEditorData(libData, idOffset, gridEditor);
		}

		/// <summary>
		/// Pins always write to slot 402, with no offset.
		/// </summary>
		public static void ConvertPinEditorToLibData(CommonGrids.PinGrid pinGrid, LibItemData libData)
		{
			var gridEditor = BuildGridEditorData(
				pinGrid.IsExploded,
				ConvertSimplePositions(pinGrid.UserPositions),
				new List<SlottedHolesData>(),
				new List<HookData>());

			WriteEditorData(libData, 0, gridEditor);
		}

		public static void ConvertAnchorEditorToLibData(CommonGrids.AnchorGrid anchorGrid, LibItemData libData)
		{
			var (bolts, slottedHoles, hooks) = ExtractAnchorEditorData(anchorGrid.Anchor);

			var gridEditor = BuildGridEditorData(
				anchorGrid.IsExploded,
				bolts,
				slottedHoles,
				hooks);

			WriteEditorData(libData, 0, gridEditor);
		}

		/// <summary>
		/// Unrecognised anchor types return three empty lists instead of throwing, so the editor is
		/// still written, just with no bolts.
		/// </summary>
		private static (List<BoltData>, List<SlottedHolesData>, List<HookData>) ExtractAnchorEditorData(CommonAnchors.Anchor anchor)
		{
			switch (anchor)
			{
				case CommonAnchors.Reinforcement r:
					// Reinforcement uses HookLength twice: once for each position's own hook and
					// once for the grid-level hook list built from HookRotations.
					return (ConvertReinforcementPositions(r.UserPositions, r.HookLength), new List<SlottedHolesData>(), ConvertHookRotations(r.HookRotations, r.HookLength));
				case CommonAnchors.ThreadedRod t:
					return (ConvertPositionsWithSlottedHoles(t.UserPositions), ConvertDefaultSlottedHoles(t.SlottedHoles), new List<HookData>());
				case CommonAnchors.GeneralAnchor g:
					return (ConvertPositionsWithSlottedHoles(g.UserPositions), ConvertDefaultSlottedHoles(g.SlottedHoles), new List<HookData>());
				case CommonAnchors.WasherPlate w:
					return (ConvertPositionsWithSlottedHoles(w.UserPositions), ConvertDefaultSlottedHoles(w.SlottedHoles), new List<HookData>());
				case CommonAnchors.HookedAnchor h:
					return (ConvertPositionsWithSlottedHoles(h.UserPositions), ConvertDefaultSlottedHoles(h.SlottedHoles), new List<HookData>());
				case CommonAnchors.HeadedStud hs:
					return (ConvertSimplePositions(hs.UserPositions), new List<SlottedHolesData>(), new List<HookData>());
				default:
					return (new List<BoltData>(), new List<SlottedHolesData>(), new List<HookData>());
			}
		}

		private static void WriteEditorData(LibItemData libData, int idOffset, BoltGridEditorData gridEditor)
		{
			// SetCount grows the list to one element, and the span write fills that slot with the
			// grid. The result is a list holding exactly this one grid.
			int size = 1;
			var editorData = new AnchoringEditorData2 { BoltGrids = new List<BoltGridEditorData>(size) };

			System.Runtime.InteropServices.CollectionsMarshal.SetCount(editorData.BoltGrids, size);
			var span = System.Runtime.InteropServices.CollectionsMarshal.AsSpan(editorData.BoltGrids);
			span[0] = gridEditor;

			libData.WriteObject(402 + idOffset, editorData);
		}

		private static BoltGridEditorData BuildGridEditorData(
			bool isExploded,
			List<BoltData> userBolts,
			List<SlottedHolesData> slottedHoles,
			List<HookData> hooks)
		{
			// The exploded flag is the only flag this ever sets; otherwise the flags are None.
			return new BoltGridEditorData
			{
				MyFlags = isExploded
					? BoltGridEditorData.Flags.Exploded
					: BoltGridEditorData.Flags.None,
				UserBolts = userBolts,
				SlottedHolesV1 = slottedHoles,
				Hooks = hooks
			};
		}

		/// <summary>
		/// Each position keeps its own slotted holes. A position with none gets an empty
		/// SlottedHolesData rather than null.
		/// </summary>
		private static List<BoltData> ConvertPositionsWithSlottedHoles(IReadOnlyList<CommonGeometry.FastenerPositionWithSlottedHoles>? positions)
		{
			if (positions == null || positions.Count == 0)
				return new List<BoltData>();

			return positions.Select(p => new BoltData
			{
				Node = new Point(p.X, p.Y),
				BoltGridIndex = p.GridIndex,
				SlottedHoles = ConvertSlottedHolesData(p.SlottedHoles)
			}).ToList();
		}

		private static List<BoltData> ConvertSimplePositions(IReadOnlyList<CommonGeometry.FastenerPosition>? positions)
		{
			if (positions == null || positions.Count == 0)
				return new List<BoltData>();

			// Simple positions carry no hole data, so each one gets an empty SlottedHolesData
			// object.
			return positions.Select(p => new BoltData
			{
				Node = new Point(p.X, p.Y),
				BoltGridIndex = p.GridIndex,
				SlottedHoles = new SlottedHolesData()
			}).ToList();
		}

		private static List<BoltData> ConvertReinforcementPositions(IReadOnlyList<CommonGeometry.ReinforcementPosition>? positions, double hookLength)
		{
			if (positions == null || positions.Count == 0)
				return new List<BoltData>();

			return positions.Select(p => new BoltData
			{
				Node = new Point(p.X, p.Y),
				BoltGridIndex = p.GridIndex,
				SlottedHoles = new SlottedHolesData(),
				Hook = p.HookRotation is { } r ? new HookData { Length = hookLength, Rotation = r } : null
			}).ToList();
		}

		private static List<HookData> ConvertHookRotations(IReadOnlyList<double>? rotations, double hookLength)
		{
			if (rotations == null || rotations.Count == 0)
				return new List<HookData>();

			return rotations.Select(r => new HookData { Length = hookLength, Rotation = r }).ToList();
		}

		/// <summary>
		/// All default holes are packed into one entry. For example, three holes give a one-element
		/// list whose HolePerPlate holds three items. Empty input gives an empty list, not a list
		/// holding one empty entry.
		/// </summary>
		private static List<SlottedHolesData> ConvertDefaultSlottedHoles(IReadOnlyList<CommonGeometry.SlottedHole>? slottedHoles)
		{
			if (slottedHoles == null || slottedHoles.Count == 0)
				return new List<SlottedHolesData>();

			int size = 1;
			var list = new List<SlottedHolesData>(size);
			System.Runtime.InteropServices.CollectionsMarshal.SetCount(list, size);
			var span = System.Runtime.InteropServices.CollectionsMarshal.AsSpan(list);

			span[0] = ConvertSlottedHolesData(slottedHoles);

			return list;
		}

		private static SlottedHolesData ConvertSlottedHolesData(IReadOnlyList<CommonGeometry.SlottedHole>? slottedHoles)
		{
			if (slottedHoles == null || slottedHoles.Count == 0)
				return new SlottedHolesData();

			// Holes keep their input order. Only Angle and SizeFactor are carried over for each
			// hole.
			return new SlottedHolesData
			{
				HolePerPlate = slottedHoles.Select(h => new SlottedHoleData
				{
					Angle = h.Angle,
					SizeFactor = h.SizeFactor
				}).ToList()
			};
		}
	}
}
