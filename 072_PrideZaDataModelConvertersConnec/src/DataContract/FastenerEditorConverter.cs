/*
 * Overlays the user's manual edits to a fastener layout onto bolt, pin and anchor grid records
 * that other converters have already built. The edits come from the editor object stored at
 * property 402, shifted by idOffset. Each public Apply method first calls ReadGridEditorData,
 * which takes only the first editor grid and returns null when it holds no explode flag,
 * positions, slotted holes or hooks; in that case the input grid is returned as it is. Otherwise a
 * copy of the grid is made with a with expression, setting the exploded flag and whichever
 * converted positions, slotted holes or hook rotations that grid kind supports. The private
 * converters turn null or empty lists into null.
 */
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Anchors;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;
using System.Collections.Generic;
using CGrids = PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>
/// Applies Default_Id_Grid by overlaying IsExploded, UserPositions,
/// SlottedHoles and Hooks from Default_Id_Grid onto the existing grid model.
/// </summary>
internal static class FastenerEditorConverter
{
    /// <summary>
    /// Reads Default_Id_Grid and Applies data directly onto BoltGrid.
    /// idOffset = 0 for standard operations, 1000 for TailorParameter.
    /// </summary>
    public static CGrids.BoltGrid ApplyBoltEditorData(CGrids.BoltGrid boltGrid, LibItemData libData, int idOffset = 0)
    {
        // Only bolt grids use idOffset; pin and anchor grids always read at offset 0.
        BoltGridEditorData? gridEditor = ReadGridEditorData(libData, idOffset);
        if (gridEditor == null)
        {
            return boltGrid;
        }

        // The with expression keeps every other grid property as built before. Only these three
        // are replaced, and each can become null when its editor list is empty.
        return boltGrid with
        {
            IsExploded = IsExploded(gridEditor),
            UserPositions = ConvertUserPositionsWithSlottedHoles(gridEditor.UserBolts),
            SlottedHoles = ConvertDefaultSlottedHoles(gridEditor.SlottedHolesV1),
        };
    }

    /// <summary>Applies Default_Id_Grid data onto a PinGrid — only the exploded flag and positions.</summary>
    public static CGrids.PinGrid ApplyPinEditorData(CGrids.PinGrid pinGrid, LibItemData libData)
    {
        BoltGridEditorData? gridEditor = ReadGridEditorData(libData, 0);
        if (gridEditor == null)
        {
            return pinGrid;
        }

        // Pins carry no slotted holes, so positions are converted without them.
        return pinGrid with
        {
            IsExploded = IsExploded(gridEditor),
            UserPositions = ConvertSimplePositions(gridEditor.UserBolts),
        };
    }

    /// <summary>Applies Default_Id_Grid data onto an AnchorGrid.</summary>
    public static CGrids.AnchorGrid ApplyAnchorEditorData(CGrids.AnchorGrid anchorGrid, LibItemData libData)
    {
        BoltGridEditorData? gridEditor = ReadGridEditorData(libData, 0);
        if (gridEditor == null)
        {
            return anchorGrid;
        }

        // The exploded flag is set on the grid, while positions, holes and hooks are placed on the
        // anchor object itself through ApplyEditorToAnchor.
        return anchorGrid with
        {
            IsExploded = IsExploded(gridEditor),
            Anchor = ApplyEditorToAnchor(anchorGrid.Anchor, gridEditor),
        };
    }

    /// <summary>
    /// Dispatch is by the anchor's runtime type, and the first matching arm wins. Reinforcement
    /// gets hook rotations plus positions that carry each bolt's own hook rotation, and HeadedStud
    /// gets plain positions only. The five other listed kinds get positions with slotted holes plus
    /// the default slotted holes, and any other anchor type is returned unchanged.
    /// </summary>
    private static Anchor ApplyEditorToAnchor(Anchor anchor, BoltGridEditorData gridEditor) => anchor switch
    {
        Reinforcement r => r with
        {
            HookRotations = ConvertHookRotations(gridEditor.Hooks),
            UserPositions = ConvertReinforcementPositions(gridEditor.UserBolts),
        },

        ThreadedRod tr => tr with
        {
            UserPositions = ConvertUserPositionsWithSlottedHoles(gridEditor.UserBolts),
            SlottedHoles = ConvertDefaultSlottedHoles(gridEditor.SlottedHolesV1),
        },

        GeneralAnchor ga => ga with
        {
            UserPositions = ConvertUserPositionsWithSlottedHoles(gridEditor.UserBolts),
            SlottedHoles = ConvertDefaultSlottedHoles(gridEditor.SlottedHolesV1),
        },

        WasherPlateCircular wc => wc with
        {
            UserPositions = ConvertUserPositionsWithSlottedHoles(gridEditor.UserBolts),
            SlottedHoles = ConvertDefaultSlottedHoles(gridEditor.SlottedHolesV1),
        },

        WasherPlateRectangular wr => wr with
        {
            UserPositions = ConvertUserPositionsWithSlottedHoles(gridEditor.UserBolts),
            SlottedHoles = ConvertDefaultSlottedHoles(gridEditor.SlottedHolesV1),
        },

        HookedAnchor ha => ha with
        {
            UserPositions = ConvertUserPositionsWithSlottedHoles(gridEditor.UserBolts),
            SlottedHoles = ConvertDefaultSlottedHoles(gridEditor.SlottedHolesV1),
        },

        HeadedStud hs => hs with
        {
            UserPositions = ConvertSimplePositions(gridEditor.UserBolts),
        },

        _ => anchor,
    };

    // ── Drill down into Default_Id_Grid ──────────────────────────────────────

    /// <summary>
    /// Reads AnchoringEditorData2 from Default_Id_Grid (shifted by idOffset)
    /// and returns BoltGrids[0], or null if Default_Id_Grid is absent / invalid.
    /// </summary>
    private static BoltGridEditorData? ReadGridEditorData(LibItemData libData, int idOffset)
    {
        // The null-conditional check below treats a null result and a null or empty BoltGrids list
        // the same way.
        AnchoringEditorData2? editorData = libData.ReadObject<AnchoringEditorData2>(402 + idOffset);
        if (editorData?.BoltGrids == null || editorData.BoltGrids.Count == 0)
        {
            return null;
        }

        // Only the first editor grid is used, and any further entries in BoltGrids are ignored.
        BoltGridEditorData gridEditor = editorData.BoltGrids[0];

        // Skip if editor data contains nothing meaningful
        if (!IsExploded(gridEditor)
            && (gridEditor.UserBolts == null || gridEditor.UserBolts.Count == 0)
            && (gridEditor.SlottedHolesV1 == null || gridEditor.SlottedHolesV1.Count == 0)
            && (gridEditor.Hooks == null || gridEditor.Hooks.Count == 0))
        {
            // Example: flags without Exploded, zero user bolts, a null SlottedHolesV1 and an empty
            // Hooks list give null here, so callers return their grid untouched.
            return null;
        }

        return gridEditor;
    }

    // ── Flag decoder ─────────────────────────────────────────────────────────

    private static bool IsExploded(BoltGridEditorData gridEditor) =>
        gridEditor.MyFlags.HasFlag(BoltGridEditorData.Flags.Exploded);

    // ── Position conversion ───────────────────────────────────────────────────

    // Returns null when list is empty so existing grid positions are preserved.
    private static IReadOnlyList<FastenerPositionWithSlottedHoles>? ConvertUserPositionsWithSlottedHoles(List<BoltData>? userBolts) =>
        userBolts is { Count: > 0 }
            ? userBolts.Select(b => new FastenerPositionWithSlottedHoles
            {
                X = b.Node.X,
                Y = b.Node.Y,
                GridIndex = b.BoltGridIndex,
                SlottedHoles = ConvertSlottedHolesData(b.SlottedHoles),
            }).ToList()
            : null;

    /// <summary>
    /// Uses the same X, Y and grid index mapping as the converter above, but without per-position
    /// slotted holes.
    /// </summary>
    private static IReadOnlyList<FastenerPosition>? ConvertSimplePositions(List<BoltData>? userBolts) =>
        userBolts is { Count: > 0 }
            ? userBolts.Select(b => new FastenerPosition
            {
                X = b.Node.X,
                Y = b.Node.Y,
                GridIndex = b.BoltGridIndex,
            }).ToList()
            : null;

    /// <summary>
    /// HookRotation stays null for bolts that have no Hook.
    /// </summary>
    private static IReadOnlyList<ReinforcementPosition>? ConvertReinforcementPositions(List<BoltData>? userBolts) =>
        userBolts is { Count: > 0 }
            ? userBolts.Select(b => new ReinforcementPosition
            {
                X = b.Node.X,
                Y = b.Node.Y,
                GridIndex = b.BoltGridIndex,
                HookRotation = b.Hook?.Rotation,
            }).ToList()
            : null;

    /// <summary>
    /// The rotations keep the order of the hooks list.
    /// </summary>
    private static IReadOnlyList<double>? ConvertHookRotations(List<HookData>? hooks) =>
        hooks is { Count: > 0 }
            ? hooks.Select(h => h.Rotation).ToList()
            : null;

    /// <summary>
    /// Only the first SlottedHolesV1 entry supplies the grid-wide slotted holes.
    /// </summary>
    private static IReadOnlyList<SlottedHole>? ConvertDefaultSlottedHoles(List<SlottedHolesData>? slottedHolesV1) =>
        slottedHolesV1 is { Count: > 0 }
            ? ConvertSlottedHolesData(slottedHolesV1[0])
            : null;

    /// <summary>
    /// Each HolePerPlate entry becomes one SlottedHole with its angle and size factor, so three
    /// entries give a three-item list. A null data object or an empty HolePerPlate gives null.
    /// </summary>
    private static IReadOnlyList<SlottedHole>? ConvertSlottedHolesData(SlottedHolesData? data) =>
        data?.HolePerPlate is { Count: > 0 }
            ? data.HolePerPlate.Select(h => new SlottedHole
            {
                Angle = h.Angle,
                SizeFactor = h.SizeFactor,
            }).ToList()
            : null;
}
