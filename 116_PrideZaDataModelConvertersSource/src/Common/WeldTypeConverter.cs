/*
 * Maps interchange weld types onto the internal set: true means keep the weld, and a non-null note
 * records what changed or why it was dropped.
 */
using PrideZa.DataModel.Common.Enums;
using Rs = SyneLin.OpenModel.Connection;

namespace PrideZa.DataModel.Converters.Source.Common;

/// <summary>
/// Converts an IOM <see cref="Rs.WeldType"/> to the DataModel <see cref="WeldType"/>.
///
/// Weld types the DataModel has no counterpart for are reported through the note and skipped.
/// </summary>
public class WeldTypeConverter
{
    /// <summary>
    /// Callers must check the return value before using weldType, because the false paths still
    /// assign Butt to it.
    /// </summary>
    public bool TryConvert(Rs.WeldType source, out WeldType weldType, out string? note)
    {
        // Cleared first so every exact mapping returns with no note.
        note = null;

        switch (source)
        {
            case Rs.WeldType.Butt:
                weldType = WeldType.Butt;
                return true;

            case Rs.WeldType.Fillet:
                weldType = WeldType.Fillet;
                return true;

            case Rs.WeldType.Bevel:
                weldType = WeldType.Bevel;
                return true;

            case Rs.WeldType.Paired:
                weldType = WeldType.DoubleFillet;
                return true;

            case Rs.WeldType.Plug:
                weldType = WeldType.Plug;
                return true;

            case Rs.WeldType.Tack:
            case Rs.WeldType.Spot:
                weldType = WeldType.Tack;
                return true;

            // Intermittent still returns true, so the weld is kept as Fillet and only the note
            // records the change.
            case Rs.WeldType.Intermittent:
                weldType = WeldType.Fillet;
                note = "IOM weld type Intermittent has no equivalent; imported as a continuous fillet weld.";
                return true;

            // IOM-only variants the DataModel has no counterpart for. The weld is skipped rather than being
            // misrepresented as a different type.
            case Rs.WeldType.FilletWithHoles:
            case Rs.WeldType.TackHoles:
                weldType = WeldType.Butt;
                note = $"IOM weld type {source} is not supported; the weld is skipped.";
                return false;

            // Any other value, such as 99, yields the note "Unknown IOM weld type 99; the weld is
            // skipped.", since the number is printed rather than a member name.
            default:
                weldType = WeldType.Butt;
                note = $"Unknown IOM weld type {(int)source}; the weld is skipped.";
                return false;
        }
    }
}
