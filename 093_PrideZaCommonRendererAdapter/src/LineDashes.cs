/*
 * Maps each LineDash value to its dash pattern, held in static arrays so every call for the same
 * value returns the same instance.
 */
namespace PrideZa.Common.Renderer.Adapter;

/// <summary>The runs a <see cref="LineDash"/> is drawn with.</summary>
public static class LineDashes
{
    private static readonly float[] Dashed = [-8, 8];
    private static readonly float[] Dotted = [1, -1];
    private static readonly float[] DashDot = [-3, 1, -4, 7, -1];
    private static readonly float[] Solid = [1];
    private static readonly float[] ShortDash = [4, -4];
    private static readonly float[] Long = [16, -4];
    private static readonly float[] Phantom = [12, -3, 2, -3, 2, -3];

    public static IReadOnlyList<float> Of(LineDash dash)
    {
        // A value outside the seven listed cases, such as an undefined integer cast to LineDash,
        // throws ArgumentOutOfRangeException instead of falling back to a pattern.
        return dash switch
        {
            LineDash.Dashed => Dashed,
            LineDash.Dotted => Dotted,
            LineDash.DashDot => DashDot,
            LineDash.Solid => Solid,
            LineDash.ShortDash => ShortDash,
            LineDash.Long => Long,
            LineDash.Phantom => Phantom,
            _ => throw new ArgumentOutOfRangeException(nameof(dash), dash, "Not a line's dashes.")
        };
    }
}
