/*
 * The foundation block's values between the data model and the stored commands: the contact under
 * the plate, the side of the plate, how the shear force is carried, and the offsets of the block's
 * sides (text "left right top bottom", invariant culture) and of a cap plate (grid rows as text).
 */
using System;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using ShearForceTransferMethod = PrideZa.DataModel.Connection.Operations.ShearForceTransferMethod;
using SyneLin.Connections.Data;
using DmContactType = PrideZa.DataModel.Connection.Operations.BasePlateContactType;
using RsContactType = SyneLin.Connections.Data.BasePlateContactType;

namespace PrideZa.DataModel.Converters.Connection;

/// <summary>
/// Each method has a counterpart for the other direction, but a round trip is not always the
/// identity. Several stored contact types collapse to GroutLayer, which is written back as
/// GroutLayer. Front/FrontSide and Back/Rear become Front and Back. Friction comes back as
/// ApplyOnConcrete. The text formats use invariant culture, so parsing does not depend on the
/// machine's locale.
/// </summary>
internal static class FoundationBlockConverter
{
    /// <summary>A grout layer is the mortar layer; direct contact is the plate on the concrete.</summary>
    public static RsContactType ConvertContactType(DmContactType contactType) => contactType switch
    {
        DmContactType.GroutLayer => RsContactType.GroutLayer,
        DmContactType.Direct => RsContactType.ContactWithSteel,
        _ => throw new SwitchExpressionException(contactType),
    };

    /// <summary>Every mortar or grout layer is a grout layer; any other contact is direct.</summary>
    public static DmContactType ConvertContactType(RsContactType contactType) =>
        contactType is RsContactType.Mortar or RsContactType.Grout or RsContactType.GroutLayer
            or RsContactType.NonShrinkMortar or RsContactType.ContactWithMortarOrGrout
            ? DmContactType.GroutLayer
            : DmContactType.Direct;

    /// <summary>
    /// Two data-model sides map onto Front and two onto Back, so reading them back yields only
    /// Front and Back.
    /// </summary>
    public static PlateSideCode ConvertPlateSide(PlateSide plateSide) => plateSide switch
    {
        PlateSide.Start => PlateSideCode.Start,
        PlateSide.End => PlateSideCode.End,
        PlateSide.Top => PlateSideCode.Top,
        PlateSide.Bottom => PlateSideCode.Bottom,
        PlateSide.Left => PlateSideCode.Left,
        PlateSide.Right => PlateSideCode.Right,
        PlateSide.Front or PlateSide.FrontSide => PlateSideCode.Front,
        PlateSide.Back or PlateSide.Rear => PlateSideCode.Back,
        PlateSide.Both => PlateSideCode.Both,
        PlateSide.Middle => PlateSideCode.Middle,
        PlateSide.Line => PlateSideCode.Line,
        PlateSide.Rectangular => PlateSideCode.Rectangular,
        PlateSide.PlateSideTopFlange => PlateSideCode.PlateSideUpperFlange,
        PlateSide.PlateSideBottomFlange => PlateSideCode.PlateSideBottomFlange,
        PlateSide.PlateSideWeb => PlateSideCode.PlateSideWeb,
        PlateSide.PlateSideBoth => PlateSideCode.PlateSideBoth,
        _ => throw new SwitchExpressionException(plateSide),
    };

    /// <summary>
    /// The inverse of the mapping above; any code not listed throws.
    /// </summary>
    public static PlateSide ConvertPlateSide(PlateSideCode plateSide) => plateSide switch
    {
        PlateSideCode.Start => PlateSide.Start,
        PlateSideCode.End => PlateSide.End,
        PlateSideCode.Top => PlateSide.Top,
        PlateSideCode.Bottom => PlateSide.Bottom,
        PlateSideCode.Left => PlateSide.Left,
        PlateSideCode.Right => PlateSide.Right,
        PlateSideCode.Front => PlateSide.Front,
        PlateSideCode.Back => PlateSide.Back,
        PlateSideCode.Both => PlateSide.Both,
        PlateSideCode.Middle => PlateSide.Middle,
        PlateSideCode.Line => PlateSide.Line,
        PlateSideCode.Rectangular => PlateSide.Rectangular,
        PlateSideCode.PlateSideUpperFlange => PlateSide.PlateSideTopFlange,
        PlateSideCode.PlateSideBottomFlange => PlateSide.PlateSideBottomFlange,
        PlateSideCode.PlateSideWeb => PlateSide.PlateSideWeb,
        PlateSideCode.PlateSideBoth => PlateSide.PlateSideBoth,
        _ => throw new SwitchExpressionException(plateSide),
    };

    /// <summary>
    /// Friction is never written; it exists only when reading.
    /// </summary>
    public static ShearForceTransferMethods ConvertShearForceTransfer(ShearForceTransferMethod method) => method switch
    {
        ShearForceTransferMethod.ApplyOnConcrete => ShearForceTransferMethods.ApplyOnConcrete,
        ShearForceTransferMethod.ShearLug => ShearForceTransferMethods.ShearLug,
        ShearForceTransferMethod.Anchors => ShearForceTransferMethods.Anchors,
        _ => throw new SwitchExpressionException(method),
    };

    /// <summary>Friction carries the shear on the concrete as the data model names it.</summary>
    public static ShearForceTransferMethod ConvertShearForceTransfer(ShearForceTransferMethods method) => method switch
    {
        ShearForceTransferMethods.ApplyOnConcrete or ShearForceTransferMethods.Friction => ShearForceTransferMethod.ApplyOnConcrete,
        ShearForceTransferMethods.ShearLug => ShearForceTransferMethod.ShearLug,
        ShearForceTransferMethods.Anchors => ShearForceTransferMethod.Anchors,
        _ => throw new SwitchExpressionException(method),
    };

    /// <summary>"left right top bottom"; no offsets give four zeros.</summary>
    public static string FormatSideOffsets(SideOffsets offsets)
    {
        // A null object gives four zeros.
        SideOffsets o = offsets ?? new SideOffsets();
        // The "R" format round-trips each double exactly. For example, Left 10, Right 10, Top 5
        // and Bottom 0 are written as "10 10 5 0".
        return string.Join(" ", new[] { o.Left, o.Right, o.Top, o.Bottom }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
    }

    /// <summary>The offsets written into the stored object (a new one when none is given).</summary>
    public static OffsetCmdProp FormatSideOffsets(SideOffsets offsets, OffsetCmdProp current)
    {
        // A given object is changed in place and returned; only a null one is replaced by a new
        // object.
        OffsetCmdProp result = current ?? new OffsetCmdProp();
        result.Value = FormatSideOffsets(offsets);
        return result;
    }

    /// <summary>Empty text gives zero offsets; one number is all four sides, two are left/right and top/bottom.</summary>
    public static SideOffsets ParseSideOffsets(string text)
    {
        // Numbers may be separated by spaces or semicolons.
        double[] v = ParseNumbers(text);
        // Counts are traced as follows: "20" gives Symmetric(20, 20); "10 5" gives Symmetric(5,
        // 10), with the two numbers passed in reverse order; "1 2 3" throws a FormatException.
        return v.Length switch
        {
            0 => new SideOffsets(),
            1 => SideOffsets.Symmetric(v[0], v[0]),
            2 => SideOffsets.Symmetric(v[1], v[0]),
            4 => new SideOffsets { Left = v[0], Right = v[1], Top = v[2], Bottom = v[3] },
            _ => throw new FormatException($"Side offsets '{text}' are neither 1, 2 nor 4 numbers."),
        };
    }

    /// <summary>
    /// A null object gives null text, which gives zero offsets.
    /// </summary>
    public static SideOffsets ParseSideOffsets(OffsetCmdProp offsets) => ParseSideOffsets(offsets?.Value);

    /// <summary>Rows separated by ';', each "value*count value*count ..." (the count 1 is left out).</summary>
    public static string FormatCapPlateOffset(GridPositions positions)
    {
        // Null positions or null rows give an empty string, which ParseCapPlateOffset reads back
        // as an empty grid.
        if (positions?.Values == null)
        {
            return string.Empty;
        }

        // For example, the rows [50, 100 repeated twice] and [30] are written as "50 100*2;30".
        return string.Join(";", positions.Values.Select(row => string.Join(" ", row.Select(r =>
            r.RepeatCount == 1
                ? r.Value.ToString("R", CultureInfo.InvariantCulture)
                : r.Value.ToString("R", CultureInfo.InvariantCulture) + "*" + r.RepeatCount.ToString(CultureInfo.InvariantCulture)))));
    }

    public static GridPositions ParseCapPlateOffset(string text)
    {
        // Whitespace-only text also gives an empty grid rather than one empty row.
        if (string.IsNullOrWhiteSpace(text))
        {
            return new GridPositions { Values = ImmutableList<ImmutableList<RepeatedValue>>.Empty };
        }

        // Each ';'-separated row is split on spaces. A trailing ';' yields a final row that is an
        // empty list.
        return new GridPositions
        {
            Values = text.Split(';').Select(row => row.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(item =>
            {
                // An item without '*' has a count of 1; text after a second '*' is ignored, and an
                // unparsable number throws a FormatException.
                string[] parts = item.Split('*');
                return new RepeatedValue
                {
                    Value = double.Parse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture),
                    RepeatCount = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 1,
                };
            }).ToImmutableList()).ToImmutableList(),
        };
    }

    /// <summary>
    /// Null or blank text gives no numbers; any token that is not a number throws a
    /// FormatException.
    /// </summary>
    private static double[] ParseNumbers(string text) =>
        string.IsNullOrWhiteSpace(text)
            ? Array.Empty<double>()
            : text.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
}
