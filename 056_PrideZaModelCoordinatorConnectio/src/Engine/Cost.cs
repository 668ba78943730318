using System;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// The cost relation of §7.3: cost indices, the rotation exponential, the perfect-matching
/// machinery (kuhn/bottleneck) and the per-cell cost assignment — the <b>relative</b>
/// overshoots of each channel over its tolerance, and the static size/material cost.
/// </summary>
internal static class Cost
{
    /// <summary>Cost index: the tilt tolerance (§7.3).</summary>
    public const int Tilt = 0;
    /// <summary>Cost index: the roll tolerance (§7.3).</summary>
    public const int Roll = 1;
    /// <summary>Cost index: the eccentricity tolerance (§7.3).</summary>
    public const int Ecc = 2;
    /// <summary>Cost index: the width.</summary>
    public const int Width = 3;
    /// <summary>Cost index: the height.</summary>
    public const int Height = 4;
    /// <summary>Cost index: the square root of the area.</summary>
    public const int SqrtArea = 5;
    /// <summary>Cost index: the yield strength.</summary>
    public const int Fy = 6;
    /// <summary>Cost index: the section code.</summary>
    public const int Sec = 7;
    /// <summary>Cost index: the material code.</summary>
    public const int Mat = 8;
    /// <summary>Cost index: the size tolerance.</summary>
    public const int SizeTol = 9;
    /// <summary>Cost index: the material tolerance.</summary>
    public const int MatTol = 10;
    /// <summary>The number of tolerance columns.</summary>
    public const int NTol = 11;
    /// <summary>The cost of a pair that does not match.</summary>
    public const double Big = 1e9;

    /// <summary>Rotation exponential (Rodrigues) on an axis-angle 3-vector with a canonical
    /// zero floor: theta below 1e-15 → the identity.</summary>
    public static void RotationExp(double[] r, double[,] rot)
    {
        // Near zero the axis r/theta is undefined, so the identity is used instead of dividing by
        // theta.
        var theta = Math.Sqrt(r[0] * r[0] + r[1] * r[1] + r[2] * r[2]);
        if (theta < 1e-15) for (var a = 0; a < 3; a++)
                for (var b = 0; b < 3; b++)
                    rot[a, b] = a == b ? 1.0 : 0.0;
        else Vec.RotationAbout(r[0] / theta, r[1] / theta, r[2] / theta, theta, rot);
    }

    /// <summary>One Kuhn augmenting step.</summary>
    static bool Augment(int u, bool[,] adj, int n, bool[] seen, int[] matchT)
    {
        for (var t = 0; t < n; t++)
            if (adj[u, t] && !seen[t])
            {
                // The target is marked before recursing so that no augmenting path revisits it
                // within this search.
                seen[t] = true;
                if (matchT[t] < 0 || Augment(matchT[t], adj, n, seen, matchT))
                {
                    matchT[t] = u;
                    return true;
                }
            }
        return false;
    }

    /// <summary>The perfect matching of the boolean support by Kuhn.</summary>
    public static bool Perfect(bool[,] adj, int n, int[] matchT)
    {
        // matchT maps target to source, and -1 marks a free target.
        for (var j = 0; j < n; j++) matchT[j] = -1;
        var seen = new bool[n];
        for (var i = 0; i < n; i++)
        {
            // seen must be cleared for each source; otherwise targets visited by an earlier search
            // would block new paths.
            Array.Clear(seen, 0, n);
            // On failure, matchT holds only a partial matching.
            if (!Augment(i, adj, n, seen, matchT)) return false;
        }
        return true;
    }

    /// <summary>The adjacency <c>cost[i][j] &lt; lim</c> (or &lt;= lim) into the
    /// caller-owned buffer + Kuhn.</summary>
    public static bool Below(double[,] cost, int n, double lim, bool strict, bool[,] adj, int[] mt)
    {
        for (var i = 0; i < n; i++)
            for (var j = 0; j < n; j++)
                adj[i, j] = strict ? cost[i, j] < lim : cost[i, j] <= lim;
        return Perfect(adj, n, mt);
    }

    /// <summary>minmax by binary search over the sorted cost values.</summary>
    public static double Bottleneck(double[,] cost, int n, bool[,] adj, int[] mt)
    {
        // n must be at least 1: with n = 0 the array is empty and vals[hi] is out of range.
        var vals = new double[n * n];
        for (var i = 0; i < n; i++)
            for (var j = 0; j < n; j++)
                vals[i * n + j] = cost[i, j];
        Array.Sort(vals);
        int lo = 0, hi = vals.Length - 1;
        SetAdj(cost, n, vals[hi], adj);
        if (!Perfect(adj, n, mt))
        {
            // No perfect matching even with all edges allowed.
            return Big;
        }

        // Raising the limit only adds edges, so feasibility is monotone in the sorted index. With
        // sorted values [0.1, 0.3, 0.3, 0.7], if 0.1 fails and 0.3 succeeds, the result is 0.3.
        // The result is Big when every perfect matching needs a Big pair.
        while (lo < hi)
        {
            var mid = (lo + hi) / 2;
            SetAdj(cost, n, vals[mid], adj);
            if (Perfect(adj, n, mt)) hi = mid;
            else lo = mid + 1;
        }
        // The last Perfect call may have been a failing limit that left mt partial, so mt is
        // rebuilt at the result.
        SetAdj(cost, n, vals[lo], adj);
        Perfect(adj, n, mt);
        return vals[lo];
    }

    /// <summary>
    /// Non-strict comparison: pairs whose cost equals the limit count as edges.
    /// </summary>
    static void SetAdj(double[,] cost, int n, double lim, bool[,] adj)
    {
        for (var i = 0; i < n; i++)
            for (var j = 0; j < n; j++)
                adj[i, j] = cost[i, j] <= lim;
    }

    /// <summary>Twist angle between the directions u and v about the axes a and b.</summary>
    public static double Twist(double[] a, double[] b, double[] u, double[] v)
    {
        var au = Vec.Cross(a, u);
        var bv = Vec.Cross(b, v);
        var cosTwist = Vec.Dot(u, v) + Vec.Dot(au, bv);
        var sinTwist = Vec.Dot(u, bv) - Vec.Dot(au, v);
        // The sign is dropped, so the result lies in [0, π]. When a = b and u, v are perpendicular
        // to a, this is the angle from u to v about a.
        return Math.Abs(Math.Atan2(sinTwist, cosTwist));
    }

    static double Rel(double x, double y)
    {
        // Difference relative to the mean magnitude: 10 and 12 give 2 / 11 ≈ 0.18. Two zeros give
        // 0.
        var s = 0.5 * (Math.Abs(x) + Math.Abs(y));
        return s > 0.0 ? Math.Abs(x - y) / s : 0.0;
    }

    /// <summary>The static cost: the size/material overshoot relative to the tolerance where the
    /// tolerance is finite positive; with a zero tolerance the codes must be equal, otherwise
    /// the cost is <see cref="Big"/>; an OFF tolerance adds nothing.</summary>
    public static double StaticCost(double[,] tolP, int m, double[,] tolT, int t)
    {
        double mx = 0.0;
        // The smaller of the two members' tolerances applies. Zero demands equal codes, and any
        // value from 1e8 up, which includes Off, adds nothing. Example: widths 100 and 110 give ≈
        // 0.095; with s = 0.1 the cost is 0.95, still ≤ 1.
        var s = Math.Min(tolP[m, SizeTol], tolT[t, SizeTol]);
        if (s == 0.0) { if (tolP[m, Sec] != tolT[t, Sec]) return Big; }
        else if (s < 1e8) mx = Math.Max(mx,
            Math.Max(Rel(tolP[m, Width], tolT[t, Width]),
                Math.Max(Rel(tolP[m, Height], tolT[t, Height]), Rel(tolP[m, SqrtArea], tolT[t, SqrtArea]))) / s);
        var q = Math.Min(tolP[m, MatTol], tolT[t, MatTol]);
        if (q == 0.0) { if (tolP[m, Mat] != tolT[t, Mat]) return Big; }
        else if (q < 1e8) mx = Math.Max(mx, Rel(tolP[m, Fy], tolT[t, Fy]) / q);
        // A result above 1 means the pair is outside tolerance whatever the rotation.
        return mx;
    }

    /// <summary>Cost[i,j], the possibility, the lower bound and the certificate of each pair for one
    /// transformation cell of radius rho — the §4.1 loop on the relative overshoots.</summary>
    public static void EvalCell(
        double[,] r, double rho, Prepared p, Prepared t,
        bool[,] poss, bool[,] cert, double[,] cost, double[,] lowb, double grav)
    {
        var nn = p.N;
        var angleP = 0.0;
        if (grav >= 0.0)
        {
            // Clamped because rounding can push r[2,2] past ±1, where Acos returns NaN.
            angleP = Math.Acos(Math.Min(1.0, Math.Max(-1.0, r[2, 2])));
            // Every rotation within rho of this cell tilts by at least angleP − rho, so if even
            // that exceeds the limit the whole cell is rejected.
            if (angleP - rho > grav)
            {
                for (var i = 0; i < nn; i++)
                    for (var j = 0; j < nn; j++)
                    {
                        poss[i, j] = false; cert[i, j] = false;
                        cost[i, j] = Big; lowb[i, j] = Big;
                    }
                return;
            }
        }
        // Certificates need the cell centre itself within the gravity limit. A cell straddling the
        // limit still yields possibilities.
        var within = grav < 0.0 || angleP <= grav;
        var rp = new double[3]; var xcp = new double[3]; var fvp = new double[3];
        var xct = new double[3]; var fvt = new double[3]; var vinf = new double[3]; var vsup = new double[3];
        // With rho = 0.1, chord ≈ 0.05. At angleDev = 0, chordBudget is then ≈ 0.1 = rho, and it
        // grows as angleDev grows.
        var chord = 2.0 * Math.Sin(0.25 * Math.Min(rho, Math.PI));
        var dp = p.D; var sp = p.S; var fp = p.F; var qp = p.Tol;
        var vd = t.Vd; var vs = t.Vs; var ft = t.F; var qt = t.Tol;
        for (var i = 0; i < nn; i++)
        {
            for (var j = 0; j < nn; j++)
            {
                // Row i is reset first because the loop below only lowers cost and lowb.
                poss[i, j] = false; cert[i, j] = false;
                cost[i, j] = Big; lowb[i, j] = Big;
            }
            for (var k = 0; k < 3; k++)
            {
                rp[k] = r[k, 0] * dp[i, 0] + r[k, 1] * dp[i, 1] + r[k, 2] * dp[i, 2];
                xcp[k] = r[k, 0] * sp[i, 0] + r[k, 1] * sp[i, 1] + r[k, 2] * sp[i, 2];
                fvp[k] = r[k, 0] * fp[i, 0] + r[k, 1] * fp[i, 1] + r[k, 2] * fp[i, 2];
            }
            var normFv = Math.Sqrt(fvp[0] * fvp[0] + fvp[1] * fvp[1] + fvp[2] * fvp[2]);
            // a indexes the candidate arrays (Vd, Vs, Vw, Vk), while j indexes the per-member
            // arrays (T, Tol, F). Members pair only with equal T.
            for (var a = 0; a < t.Vm.Length; a++)
            {
                var j = t.Vm[a];
                if (t.T[j] != p.T[i]) continue;
                var stat = StaticCost(qp, i, qt, j);
                if (stat > 1.0) continue;
                var tolTilt = Math.Min(qp[i, 0], qt[j, 0]);
                var tolRoll = Math.Min(qp[i, 1], qt[j, 1]);
                var over = 0.0;
                for (var q = 0; q < 3; q++)
                {
                    vinf[q] = vd[a, q];
                    vsup[q] = vs[a, q];
                }
                // Rotation cost — the angle between the transformed and the target axis.
                var cosAngle = rp[0] * vinf[0] + rp[1] * vinf[1] + rp[2] * vinf[2];
                var angleDev = Math.Acos(Math.Min(1.0, Math.Max(-1.0, cosAngle)));
                // over is the cost at the cell centre. rollOver bounds it from below over the
                // cell, since the direction can improve by at most rho. With angleDev 0.03, rho
                // 0.02 and tolTilt 0.02: over = 1.5 and the bound is 0.5, so the pair stays
                // possible but uncertified.
                over = Math.Max(angleDev / tolTilt, stat);
                var rollOver = Math.Max((angleDev - rho) / tolTilt, stat);
                if (rollOver > 1.0) continue;
                var cosHalf = Math.Cos(0.5 * angleDev);
                var chordBudget = chord < cosHalf
                    ? 2.0 * Math.Asin(chord / cosHalf)
                    : Math.PI;
                // Roll is checked only when both tolerances enable it and both member and
                // candidate are flagged.
                if (tolRoll > 0.0 && p.Web[i] && t.Vw[a])
                {
                    // Twist, folded by the section's rotational symmetry.
                    var twn = Twist(rp, vinf, xcp, vsup);
                    // Folds twist into [0, pitch/2]: with Vk = 2, a twist of 2.9 becomes π − 2.9 ≈
                    // 0.24.
                    if (t.Vk[a] > 1)
                    {
                        var pitch = 2.0 * Math.PI / t.Vk[a];
                        var rm = Geometry.Py.Mod(twn, pitch);
                        twn = Math.Min(rm, pitch - rm);
                    }
                    over = Math.Max(over, twn / tolRoll);
                    rollOver = Math.Max(rollOver, (twn - chordBudget) / tolRoll);
                    if (rollOver > 1.0) continue;
                }
                // Eccentricity: the distance between the eccentricity vectors after the
                // transformation, relative to the eccentricity tolerance.
                var tolChord = Math.Min(qp[i, 2], qt[j, 2]);
                var normFvt = Math.Sqrt(ft[j, 0] * ft[j, 0] + ft[j, 1] * ft[j, 1] + ft[j, 2] * ft[j, 2]);
                double ecc;
                double eccOver;
                // A near-zero eccentricity vector has no usable direction, so only the lengths are
                // compared.
                if (normFv > 1e-9 && normFvt > 1e-9)
                {
                    for (var k = 0; k < 3; k++)
                    {
                        xct[k] = fvp[k] / normFv;
                        fvt[k] = ft[j, k] / normFvt;
                    }
                    var eccAngle = Twist(rp, vinf, xct, fvt);
                    // Law of cosines: lengths 3 and 4 at 90° are 5 apart.
                    ecc = Math.Sqrt(Math.Max(0.0, normFv * normFv + normFvt * normFvt
                        - 2.0 * normFv * normFvt * Math.Cos(eccAngle)));
                    // Shrinking the angle by the cell budget lowers the distance toward the length
                    // difference, giving a bound valid over the whole cell.
                    var eccAngleOver = Math.Max(0.0, eccAngle - chordBudget);
                    eccOver = Math.Sqrt(Math.Max(0.0, normFv * normFv + normFvt * normFvt
                        - 2.0 * normFv * normFvt * Math.Cos(eccAngleOver)));
                }
                else
                {
                    ecc = Math.Abs(normFv - normFvt);
                    eccOver = ecc;
                }
                over = Math.Max(over, ecc / tolChord);
                rollOver = Math.Max(rollOver, eccOver / tolChord);
                if (rollOver > 1.0) continue;
                poss[i, j] = true;
                // Several candidates can share one target j, and each cell keeps the smallest cost
                // and bound.
                if (over < cost[i, j]) cost[i, j] = over;
                if (Math.Max(rollOver, 0.0) < lowb[i, j]) lowb[i, j] = Math.Max(rollOver, 0.0);
                // Certified only when the centre cost is within tolerance and the centre respects
                // gravity.
                if (over <= 1.0 & within) cert[i, j] = true;
            }
        }
    }
}
