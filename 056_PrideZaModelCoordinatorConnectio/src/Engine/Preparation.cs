using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>Reduces a joint to what the test reads: each member's tolerances and
/// comparison values, the meeting point, the rows, the frame pair and, when asked,
/// the symmetries.</summary>
internal static class Preparation
{
    private static readonly double MeetingPull = Py.Radians(3.0);

    public static Prepared Prepare(Features f, Config cfg, bool mirrored = false) => Build(f, cfg, mirrored, true);

    /// <summary>Builds the prepared joint; <c>withSym</c> false skips the symmetry
    /// search and the chirality test, so the copy the symmetry search runs on
    /// does not call back into it.</summary>
    private static Prepared Build(Features f, Config cfg, bool mirrored, bool withSym)
    {
        int n = f.N;
        var web = new bool[n];
        var tol = new double[n, 11]; // [0]=tilt [1]=roll [2]=eccMin [3]=width [4]=height [5]=sqrt(area) [6]=fy [7]=section code [8]=material code [9]=size rule [10]=material rule
        for (int i = 0; i < n; i++)
        {
            // Rolled members need a positive rank and a positive roll setting. The others get roll
            // -1, which MinRoll skips.
            web[i] = f.K[i] > 0 && cfg.Roll > 0;
            tol[i, 0] = cfg.Tilt; tol[i, 1] = web[i] ? cfg.Roll : -1.0;
            // This is at least EccMin and grows with height. For example, EccMin 5, EccRel 0.1 and
            // height 200 give 20.
            tol[i, 2] = Math.Max(cfg.EccMin, cfg.EccRel * f.H[i]);
            tol[i, 3] = f.W[i]; tol[i, 4] = f.H[i];
            tol[i, 5] = Math.Sqrt(f.A[i]);
            tol[i, 6] = f.Fy[i]; tol[i, 7] = f.SecCodes[i]; tol[i, 8] = f.MatCodes[i]; tol[i, 9] = cfg.Size; tol[i, 10] = cfg.Material;
        }

        // --- the meeting point ---
        var meetingPoint = Vec.Of(0.0, 0.0, 0.0);
        // A single member or a virtual joint keeps the origin as its meeting point.
        if (n > 1 && !f.Virtual)
        {
            // Example: with n = 4, sin 3° is about 0.0523, so s is about 0.01096 and lam2 is about
            // 1.2e-4. The ridge grows with the member count.
            double s = n * Math.Pow(Math.Sin(MeetingPull), 2), lam2 = s * s;
            meetingPoint = MeetingPoint(f.D, f.P, lam2);
        }
        var arm = new double[n, 3];
        for (int i = 0; i < n; i++) for (int a = 0; a < 3; a++) arm[i, a] = f.P[i, a] - meetingPoint[a];
        // Subtracting dotA times D leaves only the part of the arm normal to the axis, which
        // requires each D row to be unit length.
        for (int i = 0; i < n; i++)
        {
            double dotA = 0; for (int a = 0; a < 3; a++) dotA += arm[i, a] * f.D[i, a];
            for (int a = 0; a < 3; a++) arm[i, a] -= dotA * f.D[i, a];
        }

        // --- the frame: the most nearly normal member pair and the angle between them
        (double[,] vd, double[,] vs, bool[] vw, int[] vm, int[] vk) = Rows(f.D, f.S, f.K, f.Cont, web);
        (int fi, int fj, double beta) = FrameChoice(f.D);
        // Phi stays pi when there is no frame pair (fewer than two members) or when the pair is
        // parallel or antiparallel.
        double phi = Math.PI;
        if (fi >= 0 && beta > 0 && beta < Math.PI) phi = FrameBound(beta, tol[fi, 0], tol[fj, 0]);

        // Virtual joints and the floored copy get no symmetries and count as not achiral.
        bool symmetries = withSym && !f.Virtual;
        return new Prepared
        {
            N = n, D = f.D, S = f.S, K = f.K, Web = web, Cont = f.Cont, T = f.LabelCodes, F = arm, Tol = tol,
            Vd = vd, Vs = vs, Vw = vw, Vm = vm, Vk = vk, FI = fi, FJ = fj, Beta = beta, Phi = phi, Key = f.Key,
            MeetingPoint = meetingPoint, Mirrored = mirrored,
            Sym = symmetries ? Symmetries(f, cfg) : new double[0, 3, 3],
            Achiral = symmetries && Achiral(f, cfg),
        };
    }

    /// <summary>The set's collective intersection point: minimizes the summed squared
    /// distances to the members' lines, ridged along each eigen direction of the
    /// normal matrix so that directions the lines leave nearly unmeasured stop
    /// attracting.</summary>
    private static double[] MeetingPoint(double[,] d, double[,] p, double lam2)
    {
        int n = d.GetLength(0);
        var m = new double[3, 3];
        var b = new double[3];
        for (int i = 0; i < n; i++)
        {
            double dotA = d[i, 0] * p[i, 0] + d[i, 1] * p[i, 1] + d[i, 2] * p[i, 2];
            for (int j = 0; j < 3; j++)
            {
                b[j] += p[i, j] - dotA * d[i, j];
                // m sums I - d dᵀ over the members, and b sums each point's part normal to its
                // line.
                for (int k = 0; k < 3; k++) m[j, k] += (j == k ? 1.0 : 0.0) - d[i, j] * d[i, k];
            }
        }
        var lam = new double[3]; var v = new double[3, 3];
        Certificate.Eigh3(m, lam, v);
        var xStar = new double[3];
        for (int k = 0; k < 3; k++)
        {
            // A slightly negative eigenvalue is clamped to zero, and that direction then
            // contributes nothing.
            double lk = Math.Max(lam[k], 0.0);
            double den = lk * lk + lam2;
            if (den > 0)
            {
                double proj = v[0, k] * b[0] + v[1, k] * b[1] + v[2, k] * b[2];
                // The weight lk/(lk² + lam2) is close to 1/lk for well-measured directions and
                // falls to zero as lk approaches zero.
                double scale = lk / den * proj;
                for (int j = 0; j < 3; j++) xStar[j] += scale * v[j, k];
            }
        }
        return xStar;
    }

    /// <summary>The range of A cos(t) + B sin(t) over the arc t1..t2</summary>
    private static (double Min, double Max) SinusRange(double cb, double sb, double cphi, double t1, double t2)
    {
        double f(double t) => cb * Math.Cos(t) + sb * cphi * Math.Sin(t);
        double mn = Math.Min(f(t1), f(t2)), mx = Math.Max(f(t1), f(t2));
        double r = double.Hypot(cb, sb * cphi);
        double th0 = Math.Atan2(sb * cphi, cb);
        // The peak at th0 is counted if any copy of it one turn apart lies in the arc. The trough
        // at th0 ± pi is treated the same way below.
        foreach (double th in new[] { th0 - 2 * Math.PI, th0, th0 + 2 * Math.PI })
            if (t1 <= th && th <= t2) mx = r;
        foreach (double th in new[] { th0 - Math.PI, th0 + Math.PI })
            if (t1 <= th && th <= t2) mn = -r;
        return (mn, mx);
    }

    /// <summary>The angle limit on the least rotation taking one frame onto another:
    /// the smaller of the cone bound and the angle form for the first tolerance,
    /// widened by what the second tolerance allows (pi when unbounded).</summary>
    internal static double FrameBound(double beta, double sigA, double sigB)
    {
        // A tilt tolerance of a quarter turn or more, or a degenerate frame angle, leaves the
        // rotation unbounded.
        if (sigA >= Math.PI / 2) return Math.PI;
        if (beta <= 0 || beta >= Math.PI) return Math.PI;
        double a1 = 0, a2 = sigA, c = Math.Cos(beta), s = Math.Sin(beta);
        double ca = Math.Cos(a2);
        double rt = Math.Sqrt(ca);
        double delta = Math.Atan((1 - ca) * rt / (ca + rt * rt));
        double h = Math.Sin(a2) * Math.Abs(c) / s;
        double km1 = Math.Sqrt(Math.Max(0.0, 1.0 - Math.Pow(Math.Sin(a2), 2)));
        double bnd;
        if (h >= km1) bnd = Math.PI;
        else { double hm = Math.Min(1.0, 1.0 / (km1 - h)); bnd = delta + Math.Asin(Math.Min(1.0, h * hm / km1)); }
        // the angle form:
        double x = c / s, A = Math.Sin(a2) * x, hmin = Math.Min(0, A), hmax = Math.Max(0, A);
        double cu = 1 - Math.Cos(a2);
        double p = Math.Max(Math.Abs(hmin - cu), Math.Abs(hmax + cu));
        double q = 1 - cu - Math.Max(Math.Max(-hmin, hmin), Math.Max(-hmax, hmax));
        // The angle form replaces the cone bound only when its denominator is positive and the
        // result is smaller.
        if (q > 0) { double v = Math.Atan(p / q); if (v < bnd) bnd = v; }
        // the share of the second tolerance
        double smin = SinusRange(c, s, -1, a1, a2).Min, smax = SinusRange(c, s, 1, a1, a2).Max;
        smin = Math.Max(-1, smin); smax = Math.Min(1, smax);
        double kB;
        if (sigB >= Math.PI / 2) kB = Math.PI;
        else
        {
            double hh = Math.Max(smin * smin, smax * smax);
            double km = Math.Sqrt(Math.Max(0.0, 1.0 - hh));
            // The small relative and absolute slack treats km equal to sin(sigB) within rounding
            // as unbounded, which keeps Asin from receiving values above 1.
            kB = km <= Math.Sin(sigB) * (1 + 1e-12) + 1e-15 ? Math.PI : Math.Asin(Math.Sin(sigB) / km);
        }
        double theta = Math.Min(Math.PI, bnd + kB);
        // Example: a2 = theta = pi/2 gives 2·acos(0.5) = 2pi/3, and theta = pi always gives pi.
        return 2.0 * Math.Acos(Math.Cos(0.5 * a2) * Math.Cos(0.5 * theta));
    }

    /// <summary>The most nearly normal ordered member pair <c>i != j</c> and its
    /// angle.</summary>
    private static (int I, int J, double Beta) FrameChoice(double[,] d)
    {
        int n = d.GetLength(0);
        int fi = -1, fj = -1;
        double beta = 0, bestErr = 1e300;
        for (int i = 0; i < n; i++)
            for (int j = 0; j < n; j++)
            {
                if (i == j) continue;
                double c = d[i, 0] * d[j, 0] + d[i, 1] * d[j, 1] + d[i, 2] * d[j, 2];
                // The cosine is clamped to [-1, 1] so that rounding cannot push Acos outside its
                // domain.
                double b = Math.Acos(Math.Max(-1.0, Math.Min(1.0, c)));
                // The strict less-than keeps the first pair found, so on ties fi < fj. With fewer
                // than two members, fi stays -1 and beta stays 0.
                if (Math.Abs(b - Math.PI / 2) < bestErr) { bestErr = Math.Abs(b - Math.PI / 2); fi = i; fj = j; beta = b; }
            }
        return (fi, fj, beta);
    }

    /// <summary>One row per member end: a continuous member gives two rows, the second
    /// reversed (with its side flipped for rank-1 members); each row keeps its member's
    /// web flag, index and rank (at least 1).</summary>
    private static (double[,] Vd, double[,] Vs, bool[] Vw, int[] Vm, int[] Vk) Rows(double[,] d, double[,] s, int[] k, bool[] cont, bool[] web)
    {
        int n = d.GetLength(0);
        // Example: three members with one continuous give four rows.
        int rows = 0; for (int i = 0; i < n; i++) rows += cont[i] ? 2 : 1;
        var vd = new double[rows, 3]; var vs = new double[rows, 3];
        var vw = new bool[rows]; var vm = new int[rows]; var vk = new int[rows];
        int r = 0;
        for (int i = 0; i < n; i++)
        {
            for (int end = 0; end < (cont[i] ? 2 : 1); end++)
            {
                double sgn = end == 0 ? 1.0 : -1.0;
                // Only the reversed end of a rank-1 member has its side flipped.
                double sm = sgn < 0 && k[i] == 1 ? -1.0 : 1.0;
                for (int a = 0; a < 3; a++) { vd[r, a] = sgn * d[i, a]; vs[r, a] = sm * s[i, a]; }
                vw[r] = web[i]; vm[r] = i; vk[r] = Math.Max(1, k[i]); r++;
            }
        }
        return (vd, vs, vw, vm, vk);
    }

    // ----- the floored copy and the symmetry test -----

    private static Prepared SelfPrepared(Features f, Config cfg, bool mirrored = false)
    {
        var kind = cfg.Kind;
        // The cache key is the rule kind alone, so the first config of a kind fixes the cached
        // copy.
        if (!f.FloorCache.TryGetValue(kind, out var p))
        {
            p = Build(f, cfg.Floor(), mirrored, false);
            // The floored copy compares members by row codes rather than label codes.
            p.T = RowCodes(f, cfg);
            f.FloorCache[kind] = p;
        }
        return p;
    }

    /// <summary>Per-member comparison codes at this rule: the label code, the web flag and
    /// the eccentricity tolerance relative to the minimum, rounded to 9 digits.</summary>
    private static int[] RowCodes(Features f, Config cfg)
    {
        // The ratio is taken over EccMin, or over 1 when EccMin is not positive, which avoids
        // division by zero. For example, 20 / 5 gives 4.
        double a = cfg.EccMin > 0 ? cfg.EccMin : 1.0;
        var code = new int[f.N];
        for (int i = 0; i < f.N; i++)
        {
            bool web = f.K[i] > 0 && cfg.Roll > 0;
            double eq = Py.Round(Math.Max(cfg.EccMin, cfg.EccRel * f.H[i]) / a, 9);
            // Invariant formatting keeps the code string independent of the current culture.
            code[i] = Codes.Of(FormattableString.Invariant($"row|{f.LabelCodes[i]}|{web}|{eq:R}"));
        }
        return code;
    }

    /// <summary>The set's symmetries, cached per rule kind: a mirror conjugates its
    /// original's; otherwise the self-symmetry search runs on the floored copy.</summary>
    public static double[,,] Symmetries(Features f, Config cfg)
    {
        if (f.Virtual) return new double[0, 3, 3];
        var kind = cfg.Kind;
        if (!f.SymCache.TryGetValue(kind, out var h))
        {
            // A mirror conjugates its original's symmetries, so the search runs only on the
            // original.
            if (f.MirrorOf != null) h = Conjugate(Symmetries(f.MirrorOf, cfg));
            else
            {
                var c = cfg.Floor();
                h = Search.SelfSymmetries(SelfPrepared(f, cfg), c.Band * c.Tilt, c.MaxCells);
            }
            f.SymCache[kind] = h;
        }
        return h;
    }

    /// <summary>Whether the set carries an orientation-reversing symmetry, cached per rule kind.</summary>
    public static bool Achiral(Features f, Config cfg)
    {
        if (f.Virtual) return false;
        if (f.MirrorOf != null) return Achiral(f.MirrorOf, cfg);
        var kind = cfg.Kind;
        if (!f.AchiralCache.TryGetValue(kind, out var b))
        {
            var c = cfg.Floor();
            // The floored copy is tested against its floored mirror using the conjugated
            // symmetries. A hit means some rotation carries the set onto its mirror.
            Prepared p = SelfPrepared(f, cfg), pm = SelfPrepared(f.Mirror(), cfg, mirrored: true);
            var hs = Conjugate(Symmetries(f, cfg));
            b = Search.TestPair(p, pm, hs, c.Gravity, c.Band * c.Tilt, c.MaxCells, new double[3, 3]).Item1 == 1;
            f.AchiralCache[kind] = b;
        }
        return b;
    }

    /// <summary>Carries each symmetry into the reflected frame: M h M.</summary>
    private static double[,,] Conjugate(double[,,] h)
    {
        int c = h.GetLength(0);
        var r = new double[c, 3, 3];
        for (int i = 0; i < c; i++)
        {
            var h1 = new double[3, 3];
            for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) h1[a, b] = h[i, a, b];
            // Each symmetry is copied out, conjugated as M h M and copied back. The count stays
            // the same.
            var h2 = Vec.Mul(Vec.Mul(Families.M, h1), Families.M);
            for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) r[i, a, b] = h2[a, b];
        }
        return r;
    }
}
