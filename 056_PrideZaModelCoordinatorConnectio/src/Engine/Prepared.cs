namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// A joint prepared for the pair test.
/// </summary>
internal sealed class Prepared
{
    /// <summary>The number of members.</summary>
    public required int N { get; init; }

    /// <summary>Each member's local axis in global coordinates.</summary>
    public required double[,] D { get; init; }

    /// <summary>Each member's side direction.</summary>
    public required double[,] S { get; init; }

    /// <summary>Each member's rank.</summary>
    public required int[] K { get; init; }

    /// <summary>Each member's web fact.</summary>
    public required bool[] Web { get; init; }

    /// <summary>Each member's continuity.</summary>
    public required bool[] Cont { get; init; }

    /// <summary>Each member's code (settable, so the floored copy can carry its row codes).</summary>
    public required int[] T { get; set; }

    /// <summary>Each member's offset from the meeting point, normal to its axis.</summary>
    public required double[,] F { get; init; }

    /// <summary>Each member's tolerances and comparison values.</summary>
    public required double[,] Tol { get; init; }

    /// <summary>The row directions, one row per member end.</summary>
    public required double[,] Vd { get; init; }

    /// <summary>The row side directions.</summary>
    public required double[,] Vs { get; init; }

    /// <summary>The web flag of each row.</summary>
    public required bool[] Vw { get; init; }

    /// <summary>The member index of each row.</summary>
    public required int[] Vm { get; init; }

    /// <summary>The rank of each row.</summary>
    public required int[] Vk { get; init; }

    /// <summary>The first member of the frame pair.</summary>
    public required int FI { get; init; }

    /// <summary>The second member of the frame pair.</summary>
    public required int FJ { get; init; }

    /// <summary>The angle of the frame pair.</summary>
    public required double Beta { get; init; }

    /// <summary>The frame bound (pi without one).</summary>
    public required double Phi { get; init; }

    /// <summary>The shape key; two prepared joints are compared only when their keys agree.</summary>
    public required string Key { get; init; }

    /// <summary>The set's collective intersection point.</summary>
    public required double[] MeetingPoint { get; init; }

    /// <summary>Whether this is the mirror's preparation.</summary>
    public bool Mirrored { get; init; }

    /// <summary>Its symmetries (none when the symmetry search did not run).</summary>
    public double[,,] Sym { get; init; } = new double[0, 3, 3];

    /// <summary>Whether it carries an orientation-reversing symmetry.</summary>
    public bool Achiral { get; init; }

    /// <summary>A lower bound on the tilt tolerance over the members.</summary>
    public double MinTilt()
    {
        // Build gives every member the same tilt, so this equals the tilt setting used. It is +inf
        // when there are no members.
        double v = double.PositiveInfinity;
        for (int i = 0; i < N; i++) v = Math.Min(v, Tol[i, 0]);
        return v;
    }

    /// <summary>A lower bound on the roll tolerance over the rolled members.</summary>
    public double MinRoll()
    {
        // Only positive tolerances count, so unrolled members (marked -1) are skipped.
        double v = double.PositiveInfinity;
        for (int i = 0; i < N; i++) { double r = Tol[i, 1]; if (r > 0 && r < v) v = r; }
        // This is +inf when no member is rolled. MinTolerance then reduces to the tilt alone.
        return v;
    }
}
