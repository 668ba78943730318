using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>One pair's outcome: <c>Status</c> (1 on a match), the cells searched,
/// the best residual <c>V</c> (+inf when none is known) and the rotation.</summary>
internal readonly record struct PairResult(int Status, int Cells, double V, double[,]? R);

/// <summary>Turning the search into answers: the admission bound, the
/// residual value, the joint test and its retry at scaled settings.</summary>
internal static class Matching
{
    public const double ScoreEps = 0.005;

    /// <summary>Numeric severity of a Status.</summary>
    private static int Rank(int status) => status switch { 0 => 0, -2 => 1, -1 => 2, _ => 3 };

    // ----- the admission bound -----

    /// <summary>The admission bound: the band times the least tilt tolerance
    /// of the settings and of the pair.</summary>
    private static double RhoMin(Prepared p, Prepared t, Config cfg) =>
        cfg.Band * Math.Min(cfg.Tilt, Math.Min(p.MinTilt(), t.MinTilt()));

    /// <summary>
    /// MinRoll is +inf when no member of either joint is rolled, so the minimum then falls back to
    /// the tilt tolerances.
    /// </summary>
    private static double MinTolerance(Prepared p, Prepared t) =>
        Math.Min(Math.Min(p.MinTilt(), t.MinTilt()), Math.Min(p.MinRoll(), t.MinRoll()));

    /// <summary>The residual admission bound: the admission bound, bounded above by
    /// half of eps times the pair's least angular tolerance.</summary>
    private static double BestFloor(Prepared p, Prepared t, Config cfg, double eps) =>
        Math.Min(RhoMin(p, t, cfg), 0.5 * eps * MinTolerance(p, t));

    /// <summary>The tie granularity: residuals closer than this are treated as equal.</summary>
    public static double TieDelta(Prepared p, Prepared t)
        => Py.Radians(0.01) / MinTolerance(p, t); // 0.01 degrees, over the pair's least angular tolerance

    // ----- functions of one prepared pair -----

    /// <summary>The test of one (prepared) pair: (status, cells searched, witness rotation).</summary>
    public static (int Status, int Cells, double[,]? R) Test(Prepared p, Prepared t, Config cfg)
    {
        // Different member counts or shape keys can never match, so the pair gets status 0 with no
        // cells searched.
        if (p.N != t.N || p.Key != t.Key) return (0, 0, null);
        var ident = Vec.Identity();
        // TestPair writes its witness into the rotation it is given. That rotation is returned
        // only when the status is 1.
        var (hit, cells) = Search.TestPair(p, t, t.Sym, cfg.Gravity, RhoMin(p, t, cfg), cfg.MaxCells, ident);
        return (hit, cells, hit == 1 ? ident : null);
    }

    /// <summary>The residual at a rotation: the assignment and the value.</summary>
    public static (double V, int[] Assignment) At(double[,] r, Prepared p, Prepared t, Config cfg)
    {
        var a = new int[p.N];
        return (Search.AtRotation(r, p, t, cfg.Gravity, a), a);
    }

    /// <summary>The best search around a witness rotation: (value, rotation, cells).</summary>
    public static (double V, double[,] R, int Cells) Best(Prepared p, Prepared t, Config cfg, double[,] witness, double? eps = null)
    {
        // BestPair refines r in place, so the copy leaves the caller's witness unchanged.
        var r = Vec.Copy(witness);
        // The residual at the witness is the value the best search starts from.
        double seed = At(witness, p, t, cfg).V;
        (double v, int cells) = Search.BestPair(p, t, t.Sym, cfg.Gravity, BestFloor(p, t, cfg, eps ?? cfg.Eps), cfg.MaxCells, eps ?? cfg.Eps, TieDelta(p, t), r, seed);
        return (v, r, cells);
    }

    // ----- the joint test -----

    /// <summary>Tests every pairing in parallel; a seeded pairing starts from its seed
    /// rotation as a success. Slot q of the results belongs to pairing q - each task
    /// writes only its own.</summary>
    public static PairResult[] Run(IReadOnlyList<(Prepared P, Prepared T)> pairs, Config cfg, bool best, double eps, IReadOnlyList<double[,]>? seeds, CancellationToken cancellationToken)
    {
        var results = new PairResult[pairs.Count];
        // Each task writes only its own slot, so no locking is needed. A cancelled token makes
        // Parallel.For throw OperationCanceledException.
        Parallel.For(0, pairs.Count, new ParallelOptions { CancellationToken = cancellationToken }, q =>
            results[q] = RunOne(pairs[q].P, pairs[q].T, cfg, best || seeds != null, eps, seeds?[q]));
        return results;
    }

    private static PairResult RunOne(Prepared p, Prepared t, Config cfg, bool best, double eps, double[,]? seed)
    {
        double rmin = RhoMin(p, t, cfg);
        double[,] r; int status, cells;
        // A seed is taken as a success with no cells searched. It is copied because the best
        // search refines r in place.
        if (seed != null) { r = Vec.Copy(seed); status = 1; cells = 0; }
        else
        {
            r = Vec.Identity();
            (status, cells) = Search.TestPair(p, t, t.Sym, cfg.Gravity, rmin, cfg.MaxCells, r);
        }
        // V stays +inf unless the pair matched and a best search ran. A seed always turns the best
        // search on.
        double v = double.PositiveInfinity;
        if (status == 1 & best)
        {
            var a = new int[p.N];
            double vr = Search.AtRotation(r, p, t, cfg.Gravity, a);
            (v, int bestCells) = Search.BestPair(p, t, t.Sym, cfg.Gravity, BestFloor(p, t, cfg, eps), cfg.MaxCells, eps, TieDelta(p, t), r, vr);
            cells += bestCells;
        }
        return new(status, cells, v, r);
    }

    /// <summary>The best answer of one prepared frame pairing.</summary>
    private static (int Status, int Cells, double? V, double[,]? R) Solve(Prepared p, Prepared t, Config cfg, double eps)
    {
        (int status, int cells, double[,]? witness) = Test(p, t, cfg);
        // Without a match there is no best search, and V and R are null.
        if (status != 1) return (status, cells, null, null);
        (double v, double[,] r, int bestCells) = Best(p, t, cfg, witness!, eps);
        return (status, cells + bestCells, v, r);
    }

    /// <summary>Decides whether two prepared joints are the same joint.</summary>
    public static (bool Matched, int Status, double V) Match(JointPrep pd, JointPrep td, Config cfg)
    {
        var pairs = new List<(Prepared, Prepared)> { (pd.Direct, td.Direct) };
        // The mirror pairing is added only when the target has a mirror and the probe has no
        // orientation-reversing symmetry.
        if (td.Mirror != null && !pd.Direct.Achiral) pairs.Add((pd.Direct, td.Mirror));

        double? best = null;
        int status = 0;
        foreach ((Prepared p, Prepared t) in pairs)
        {
            (int st, _, double? v, _) = Solve(p, t, cfg, Matching.ScoreEps);
            // Keeps the most severe status across the pairings. By Rank, 1 and any unlisted code
            // outrank -1, -1 outranks -2, and -2 outranks 0.
            if (Rank(st) > Rank(status)) status = st;
            // A later pairing replaces the best only when it is lower by more than the tie delta,
            // so a near tie keeps the direct pairing's value.
            if (v is double vv && (best is null || vv < best.Value - TieDelta(p, t))) best = vv;
        }
        // This records success at the given settings only. The scaled retry below is judged
        // separately.
        bool found = best is not null;

        // The scaled retry runs only when some pairing's shape keys agree. Without that, every
        // Test returns status 0 before any search.
        bool exportEdge = pd.Direct.Key == td.Direct.Key
                          || (td.Mirror != null && !pd.Direct.Achiral && pd.Direct.Key == td.Mirror.Key);
        if (best is null && exportEdge) best = BeyondOne(pd, td, cfg);
        if (best is null) return (false, status, double.PositiveInfinity);
        // A retry result counts as a match only when its scaled residual is at most 1. For
        // example, 0.4 at rung 2 gives 0.8 and matches, while 0.6 gives 1.2 and leaves the status
        // unchanged.
        if (!found && best.Value <= 1.0) found = true;
        return (found, found ? 1 : status, best.Value);
    }

    /// <summary>
    /// The rungs are tried in this order, and every setting is scaled by the rung.
    /// </summary>
    private static readonly double[] Beyond = { 2.0, 4.0 };

    /// <summary>The answer when no pairing succeeds at the given settings: both
    /// joints are re-prepared with the settings scaled by each rung of the ladder
    /// in turn, and the first rung that finds a residual returns its smallest
    /// residual times the rung.</summary>
    private static double? BeyondOne(JointPrep pd, JointPrep td, Config cfg)
    {
        foreach (double c in Beyond)
        {
            var scaled = cfg.Scaled(c);
            var defp = Preparation.Prepare(pd.F, scaled);
            var norm = new List<Prepared> { Preparation.Prepare(td.F, scaled) };
            if (cfg.Mirror && td.Mirror != null && !pd.Direct.Achiral) norm.Add(Preparation.Prepare(td.F.Mirror(), scaled, mirrored: true));
            double? best = null;
            foreach (var t in norm)
            {
                var q = Solve(defp, t, scaled, ScoreEps).V;
                // A residual found at rung c is multiplied by c. For example, 0.3 at rung 4 gives
                // 1.2.
                if (q is double v && (best is null || c * v < best.Value - TieDelta(defp, t))) best = c * v;
            }
            // The first rung that yields any residual wins, and later rungs are not tried.
            if (best is not null) return best;
        }
        return null;
    }
}
