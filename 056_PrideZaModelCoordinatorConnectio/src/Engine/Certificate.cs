using System;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// Provable BOUND on the alignment score (paper §§4.2, 4.4): for a candidate
/// relative rotation, upper-bounds the score of every pose, or proves there is
/// none, by maximizing a weighted sum of the constraint functions of §4.2 over
/// rotation vectors w with |w| ≤ ρ.  The weights are tightened by a cutting-plane
/// game between the worst rotation vector and the best weight vector
/// (<see cref="Certify"/>).
/// </summary>
internal static class Certificate
{
    public const int Rounds = 8;      // fix-point rounds (mean -> worst w -> worst lambda)
    public const int MaxC = 42;
    private const int MaxCut = 9;     // rows of the cut matrix

    // ---------------------------------------------------------------- Eq 6
    public static void QuatOf(double m00, double m01, double m02, double m10, double m11, double m12,
        double m20, double m21, double m22, double[] q)
    {
        // Branching on the trace, then on the largest diagonal entry, makes s four times the
        // largest quaternion component, so s stays away from zero. Example: the identity has t = 3
        // and s = 4, and gives q = (1, 0, 0, 0).
        double t = m00 + m11 + m22;
        if (t > 0.0)
        {
            double s = Math.Sqrt(t + 1.0) * 2;
            q[0] = 0.25 * s;
            q[1] = (m21 - m12) / s;
            q[2] = (m02 - m20) / s;
            q[3] = (m10 - m01) / s;
        }
        else if (m00 > m11 && m00 > m22)
        {
            double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2;
            q[0] = (m21 - m12) / s;
            q[1] = 0.25 * s;
            q[2] = (m01 + m10) / s;
            q[3] = (m02 + m20) / s;
        }
        else if (m11 > m22)
        {
            double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2;
            q[0] = (m02 - m20) / s;
            q[1] = (m01 + m10) / s;
            q[2] = 0.25 * s;
            q[3] = (m12 + m21) / s;
        }
        else
        {
            double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2;
            q[0] = (m10 - m01) / s;
            q[1] = (m02 + m20) / s;
            q[2] = (m12 + m21) / s;
            q[3] = 0.25 * s;
        }
    }

    // ------------------------------------------------------------- §4.2
    private static double R3Tilt(double rho)
    {
        // These are the sine and cosine series remainders beyond the kept terms. Example: ρ = 0.1
        // gives about 1.67e-4.
        return Math.Sqrt(Math.Pow(rho - Math.Sin(rho), 2) + Math.Pow(0.5 * rho * rho - 1.0 + Math.Cos(rho), 2));
    }

    // constraint 1 of §4.2: paired directions within τ_lim
    private static void TiltSlack(double[] a, double[] b, double limTau, double rho,
        Workspace ws, int k)
    {
        double rx = a[0] - b[0], ry = a[1] - b[1], rz = a[2] - b[2];
        // chord bound 2 sin(tau/2), widened by the rotation residual of R3Tilt
        double cb = Math.Pow(2.0 * Math.Sin(0.5 * limTau) + R3Tilt(rho), 2);
        // C is positive when the current chord lies inside the widened bound. Example: τ = 60° and
        // ρ = 0 give cb = 1, so C = 1 − |a − b|².
        ws.C[k] = cb - (rx * rx + ry * ry + rz * rz);
        // b_v encodes the linear piece of the quadratic expansion in w
        ws.Bv[k, 0] = -2.0 * (a[1] * rz - a[2] * ry);
        ws.Bv[k, 1] = -2.0 * (a[2] * rx - a[0] * rz);
        ws.Bv[k, 2] = -2.0 * (a[0] * ry - a[1] * rx);
        // a_q = coefficient of the quadratic piece in w
        double ra = rx * a[0] + ry * a[1] + rz * a[2];
        double[] rv = new[] { rx, ry, rz };
        for (int j = 0; j < 3; j++)
            for (int i = 0; i < 3; i++)
            {
                double aqij = -a[i] * a[j] + 0.5 * (rv[i] * a[j] + a[i] * rv[j]);
                if (i == j)
                    aqij += 1.0 - ra;
                ws.Aq[k, i, j] = -aqij;
            }
    }

    // constraint 2 of §4.2: roll within the rolling allowance.  The rotation
    // carrying the triad (a, u, a x u) onto (b, v, b x v) is split into a spin
    // about b and a remainder; the spin is reduced modulo the k-fold symmetry step.
    private static int RollSlacks(double[] a, double[] u, double[] b, double[] v,
        int kfold, double limTaur, double rho, Workspace ws, int k)
    {
        // third axes of both triads
        double ubx = a[1] * u[2] - a[2] * u[1], uby = a[2] * u[0] - a[0] * u[2],
               ubz = a[0] * u[1] - a[1] * u[0];
        double vbx = b[1] * v[2] - b[2] * v[1], vby = b[2] * v[0] - b[0] * v[2],
               vbz = b[0] * v[1] - b[1] * v[0];
        double[,] rmat = {
            { b[0], v[0], vbx }, { b[1], v[1], vby }, { b[2], v[2], vbz },
        };
        double[,] umat = {
            { a[0], u[0], ubx }, { a[1], u[1], uby }, { a[2], u[2], ubz },
        };
        // rus = rmat·umatᵀ sends a to b, u to v and a×u to b×v when both triads are orthonormal.
        double[,] rus = new double[3, 3];
        for (int r = 0; r < 3; r++)
            for (int cI = 0; cI < 3; cI++)
            {
                double s = 0;
                for (int k2 = 0; k2 < 3; k2++)
                    s += rmat[r, k2] * umat[cI, k2];
                rus[r, cI] = s;
            }
        double m1 = rus[0, 0], m2 = rus[0, 1], m3 = rus[0, 2];
        double m4 = rus[1, 0], m5 = rus[1, 1], m6 = rus[1, 2];
        double m7 = rus[2, 0], m8 = rus[2, 1], m9 = rus[2, 2];
        // read off the quaternion of the combined transform
        double[] q = new double[4];
        QuatOf(m1, m2, m3, m4, m5, m6, m7, m8, m9, q);
        // q and -q are the same rotation. Fixing q[0] ≥ 0 makes atan2 see rr1 ≥ 0, so phi lies in
        // [-π, π].
        if (q[0] < 0)
            for (int i = 0; i < 4; i++)
                q[i] = -q[i];
        double s1 = q[0], s2 = q[1], s3 = q[2], s4 = q[3];
        // quaternion components along and across the axis b
        double rr1 = s1, rr2 = s2 * b[0] + s3 * b[1] + s4 * b[2],
               rr3 = s2, rr4 = s3, rr5 = s4;
        double rr6 = b[1] * s4 - b[2] * s3, rr7 = b[2] * s2 - b[0] * s4,
               rr8 = b[0] * s3 - b[1] * s2;
        double rr9 = -(s1 * b[0] + rr6), rr10 = -(s1 * b[1] + rr7), rr11 = -(s1 * b[2] + rr8);
        double rNorm = Math.Sqrt(rr3 * rr3 + rr4 * rr4 + rr5 * rr5
            + rr9 * rr9 + rr10 * rr10 + rr11 * rr11);
        double rPerp = Math.Sqrt(rr1 * rr1 + rr2 * rr2);
        // Example: kfold = 4 gives β = π/2.
        double beta = 2 * Math.PI / kfold;
        double phi = 2.0 * Math.Atan2(rr2, rr1);
        double rRes = Py.Mod(phi + 0.5 * beta, beta) - 0.5 * beta;
        double jOpt = Py.Round((phi - rRes) / beta);
        // residual rolling bound for a displacement |w| <= rho along an unknown axis
        double lossOpt = rNorm * rho / 2.0 + rPerp * rho * rho / 8.0;
        // Past this point Asin would get an argument of 1 or more. Returning 0 adds no roll rows,
        // and the caller advances kc by nothing.
        if (lossOpt >= rPerp)
            return 0;
        double floorOpt = 2.0 * Math.Asin(lossOpt / rPerp);
        // If the residual spin, its floor and the allowance together reach one symmetry step, no
        // roll rows are added.
        if (Math.Abs(rRes) + floorOpt + limTaur >= beta)
            return 0;

        double cbL = rPerp * (Math.Cos(0.5 * rho) - 1.0 + rho * rho / 8.0)
                   + rNorm * (0.5 * rho - Math.Sin(0.5 * rho));
        // Quaternion components turn by half the spin angle, so removing jOpt steps of β rotates
        // them by jOpt·β/2.
        double cj = Math.Cos(-jOpt * beta / 2.0);
        double sj = Math.Sin(-jOpt * beta / 2.0);
        // remove the nearest symmetry step from the spin
        double r1 = rr1 * cj - rr2 * sj, r2 = rr1 * sj + rr2 * cj;
        double r3 = rr3 * cj - rr9 * sj, r4 = rr3 * sj + rr9 * cj;
        double r5 = rr4 * cj - rr10 * sj, r6 = rr4 * sj + rr10 * cj;
        double r7 = rr5 * cj - rr11 * sj, r8 = rr5 * sj + rr11 * cj;
        double lt = Math.Tan(0.5 * limTaur);
        // The two rows bound the spin from both sides, ±r2 ≤ tan(τ/2)·r1 in half-angle form, each
        // relaxed by cbL(1 + lt). They fill slots k and k+1.
        for (int s = 0; s < 2; s++)
        {
            double sgn = s == 0 ? 1.0 : -1.0;
            double r2s = sgn * r2 - lt * r1;
            int col = k + s;
            ws.C[col] = cbL * (1.0 + lt) - r2s;
            ws.Bv[col, 0] = -0.5 * (sgn * r4 - lt * r3);
            ws.Bv[col, 1] = -0.5 * (sgn * r6 - lt * r5);
            ws.Bv[col, 2] = -0.5 * (sgn * r8 - lt * r7);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    ws.Aq[col, i, j] = i == j ? r2s / 8.0 : 0.0;
        }
        return 2;
    }

    /// <summary>
    /// Writes the constraint functions f_k(w) = C_k + Bv_k·w + wᵀ Aq_k w into the
    /// workspace: one tilt constraint for each end member (adjacency degree one)
    /// with exactly one matching target direction, plus two roll constraints when
    /// both matched members are webs. Returns the number of constraints.
    /// </summary>
    public static int Constraints(double[,] r, double rho, double lim, bool[,] adj,
        Prepared p, Prepared t, Workspace ws)
    {
        int n = p.N;
        int mTriads = t.Vm.Length;
        int kc = 0;
        double[] a = new double[3], b = new double[3];
        double[] us = new double[3];
        double[] wb = new double[3];

        for (int i = 0; i < n; i++)
        {
            int j1 = -1;
            int deg = 0;
            for (int j = 0; j < n; j++)
            {
                if (adj[i, j]) { j1 = j; deg++; }
            }
            // Only members with exactly one true entry in their adjacency row get constraints, and
            // j1 is then that partner.
            if (deg != 1) continue;
            for (int d = 0; d < 3; d++)
            {
                a[d] = r[d, 0] * p.D[i, 0] + r[d, 1] * p.D[i, 1] + r[d, 2] * p.D[i, 2];
                us[d] = r[d, 0] * p.S[i, 0] + r[d, 1] * p.S[i, 1] + r[d, 2] * p.S[i, 2];
            }
            // The tighter of the two tolerances applies. Column 0 holds the tilt tolerance and
            // column 1 the roll tolerance.
            double tau = Math.Min(p.Tol[i, 0], t.Tol[j1, 0]);
            int cand = -1, matches = 0;
            for (int c = 0; c < mTriads; c++)
            {
                if (t.Vm[c] != j1) continue;
                double dot = a[0] * t.Vd[c, 0] + a[1] * t.Vd[c, 1] + a[2] * t.Vd[c, 2];
                // Rounding can push the dot product just past ±1, where Acos returns NaN.
                dot = Math.Min(1.0, Math.Max(-1.0, dot));
                // Subtracting ρ admits target directions that some rotation within the ball could
                // bring inside the tolerance.
                if (Math.Acos(dot) - rho <= lim * tau)
                {
                    cand = c;
                    matches++;
                }
            }
            // With no matching target triad, or several, the pairing is ambiguous, so the member
            // adds nothing.
            if (matches != 1) continue;
            for (int d = 0; d < 3; d++)
            {
                b[d] = t.Vd[cand, d];
                wb[d] = t.Vs[cand, d];
            }
            TiltSlack(a, b, lim * tau, rho, ws, kc++);
            // constraint 2: roll only for a web member matched to a web target
            double tauR = Math.Min(p.Tol[i, 1], t.Tol[j1, 1]);
            // A roll tolerance of zero disables the roll rows. RollSlacks writes into slots kc and
            // kc+1 and returns how many it filled.
            if (tauR > 0 && p.Web[i] && t.Vw[cand])
                kc += RollSlacks(a, us, b, wb, t.Vk[cand], lim * tauR, rho, ws, kc);
        }
        return kc;
    }

    // ------------------------------------------------------------- §4.4
    /// <summary>3x3 symmetric eigendecomposition by Jacobi rotations.</summary>
    public static void Eigh3(double[,] a, double[] lam, double[,] v)
    {
        // The routine works on a copy, so a is left unchanged. v starts as the identity and
        // gathers the rotations, holding the eigenvectors as columns.
        double[,] b = new double[3, 3];
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
            {
                b[i, j] = a[i, j];
                v[i, j] = i == j ? 1.0 : 0.0;
            }
        // The loop runs at most 12 sweeps and stops early once the off-diagonal sum falls below
        // 1e-15.
        for (int sweep = 0; sweep < 12; sweep++)
        {
            if (Math.Abs(b[0, 1]) + Math.Abs(b[0, 2]) + Math.Abs(b[1, 2]) < 1e-15)
                break;
            for (int p = 0; p < 3; p++)
                for (int q = p + 1; q < 3; q++)
                {
                    // Skipping near-zero pivots avoids dividing by b[p,q] in theta.
                    if (Math.Abs(b[p, q]) < 1e-18)
                        continue;
                    double theta = 0.5 * (b[q, q] - b[p, p]) / b[p, q];
                    // Taking the smaller root of t² + 2θt − 1 = 0 keeps the rotation angle at most
                    // π/4.
                    double t = (theta >= 0.0 ? 1.0 : -1.0) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1.0));
                    double c = 1.0 / Math.Sqrt(t * t + 1.0);
                    double s = t * c;
                    for (int i = 0; i < 3; i++)
                    {
                        double bp = b[i, p], bq = b[i, q];
                        b[i, p] = c * bp - s * bq;
                        b[i, q] = s * bp + c * bq;
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        double bp = b[p, i], bq = b[q, i];
                        b[p, i] = c * bp - s * bq;
                        b[q, i] = s * bp + c * bq;
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        double vp = v[i, p], vq = v[i, q];
                        v[i, p] = c * vp - s * vq;
                        v[i, q] = s * vp + c * vq;
                    }
                }
        }
        for (int i = 0; i < 3; i++)
            lam[i] = b[i, i];
        // TrMax takes lam[2] and the third column of v as the largest eigenpair.
        for (int i = 0; i < 3; i++)
            for (int j = i + 1; j < 3; j++)
                if (lam[j] < lam[i])
                {
                    (lam[i], lam[j]) = (lam[j], lam[i]);
                    for (int k = 0; k < 3; k++)
                        (v[k, i], v[k, j]) = (v[k, j], v[k, i]);
                }  // ascending, like numpy.linalg.eigh
    }

    /// <summary>
    /// max over |w| ≤ ρ of c + b·w + wᵀA w, A = VΛVᵀ: the interior stationary
    /// point when A is negative definite, otherwise the solution on the sphere
    /// with its multiplier found by bisection (or the hard case at the largest
    /// eigenvalue). <paramref name="w"/> gets the maximizer.
    /// </summary>
    private static double TrMax(double c, double[] b, double[,] a, double rho, double[] w)
    {
        double[] lam = new double[3];
        double[,] v = new double[3, 3];
        Eigh3(a, lam, v);
        double[] dd = new double[3];
        for (int row = 0; row < 3; row++)
            dd[row] = v[0, row] * b[0] + v[1, row] * b[1] + v[2, row] * b[2];
        double best = double.NegativeInfinity;
        double[] x = new double[3];
        double[] x1 = new double[3];
        // Only a negative definite A has a finite interior maximum, and it counts only if it lies
        // in the ball.
        if (lam[2] < -1e-12)  // interior stationary point
        {
            for (int i = 0; i < 3; i++)
                x[i] = -dd[i] / (2 * lam[i]);
            if (x[0] * x[0] + x[1] * x[1] + x[2] * x[2] <= rho * rho)
            {
                double h = c;
                for (int i = 0; i < 3; i++)
                    h += dd[i] * x[i] + lam[i] * x[i] * x[i];
                best = h;
                Array.Copy(x, x1, 3);
            }
        }
        // On the sphere the maximizer is x_i = dd_i / (2(μ − λ_i)) for some μ above the largest
        // eigenvalue, and |x| shrinks as μ grows.
        double lam3 = lam[2];
        double mu = lam3 + 1e-12;
        double gsum = 0.0;
        for (int i = 0; i < 3; i++)
        {
            double f = mu - lam[i];
            // 1e300 marks an axis with μ ≤ λ_i and forces the bisection branch.
            gsum += f > 0 ? Math.Pow(dd[i] / (2 * f), 2) : 1e300;
        }
        // If |x| stays below ρ even with μ just above the largest eigenvalue, no larger μ reaches
        // the sphere. The component along the top eigenvector then fills the remaining radius, and
        // both signs are tried.
        if (gsum < rho * rho)  // hard case: multiplier at the largest eigenvalue
        {
            for (int i = 0; i < 3; i++)
            {
                double f = mu - lam[i];
                x[i] = f > 1e-300 ? dd[i] / (2 * f) : 0.0;
            }
            x[2] = 0.0;
            double rest = rho * rho - (x[0] * x[0] + x[1] * x[1]);
            if (rest < 0.0) rest = 0.0;
            double[] signs = { 1.0, -1.0 };
            for (int s = 0; s < 2; s++)
            {
                x[2] = signs[s] * Math.Sqrt(rest);
                double h = c;
                for (int i = 0; i < 3; i++)
                    h += dd[i] * x[i] + lam[i] * x[i] * x[i];
                if (h > best)
                {
                    best = h;
                    Array.Copy(x, x1, 3);
                }
            }
        }
        else  // solution on the sphere: bracket the multiplier, then bisect
        {
            double lo = mu;
            double hi = lam3 + 1.0;
            for (int expand = 0; expand < 200; expand++)
            {
                double s = 0.0;
                for (int i = 0; i < 3; i++)
                    s += Math.Pow(dd[i] / (2 * (hi - lam[i])), 2);
                if (s <= rho * rho)
                    break;
                // Doubling the distance from the largest eigenvalue until |x| ≤ ρ brackets the
                // multiplier, with at most 200 doublings.
                hi = lam3 + 2 * (hi - lam3);
            }
            for (int it = 0; it < 60; it++)
            {
                double mid = 0.5 * (lo + hi);
                double s = 0.0;
                for (int i = 0; i < 3; i++)
                    s += Math.Pow(dd[i] / (2 * (mid - lam[i])), 2);
                if (s > rho * rho)
                    lo = mid;
                else
                    hi = mid;
            }
            // Using hi, the side where |x| ≤ ρ, keeps the maximizer within the ball.
            for (int i = 0; i < 3; i++)
                x[i] = dd[i] / (2 * (hi - lam[i]));

            double h = c;
            for (int i = 0; i < 3; i++)
                h += dd[i] * x[i] + lam[i] * x[i] * x[i];
            if (h > best)
            {
                best = h;
                Array.Copy(x, x1, 3);
            }
        }
        for (int i = 0; i < 3; i++)
            w[i] = v[i, 0] * x1[0] + v[i, 1] * x1[1] + v[i, 2] * x1[2];
        return best;
    }

    // ------------------------------------------------------------ game LP
    private static double F(Workspace ws, int kc, double[] lam, double rho, double[] w)
    {
        double cb = 0;
        double[] bv = new double[3];
        double[,] aq = new double[3, 3];
        for (int k = 0; k < kc; k++)
        {
            // Zero weights contribute nothing, so their rows are skipped.
            if (lam[k] == 0) continue;
            cb += lam[k] * ws.C[k];
            for (int i = 0; i < 3; i++)
            {
                bv[i] += lam[k] * ws.Bv[k, i];
                for (int j = 0; j < 3; j++)
                    aq[i, j] += lam[k] * ws.Aq[k, i, j];
            }
        }
        // The maximizer of the weighted sum comes back in w and becomes the next cut point.
        return TrMax(cb, bv, aq, rho, w);
    }

    /// <summary>
    /// This records every constraint's value at w as one row of the cut matrix, which the game
    /// later weighs.
    /// </summary>
    private static void SlacksAt(Workspace ws, int kc, double[] w, int row)
    {
        for (int k = 0; k < kc; k++)
        {
            double s = ws.C[k] + ws.Bv[k, 0] * w[0] + ws.Bv[k, 1] * w[1] + ws.Bv[k, 2] * w[2];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    s += w[i] * ws.Aq[k, i, j] * w[j];
            ws.Gcut[row, k] = s;
        }
    }

    /// <summary>Solve the maximin LP by the simplex method with Bland's rule.</summary>
    private static double Game(Workspace ws, int m, int kc, double[] lam)
    {
        double[,] g = ws.Gcut;
        double[,] tab = ws.Tab;
        double cmax = 0;
        for (int i = 0; i < m; i++)
            for (int j = 0; j < kc; j++)
                if (g[i, j] < cmax) cmax = g[i, j];
        // Shifting every payoff by cmax makes each entry at least 1, so the shifted value is
        // positive and 1/tot is defined. Example: a most negative entry of -3 gives cmax = 4; with
        // no negative entry cmax is 1.
        cmax = -cmax + 1.0;
        int nCols = kc + m + 1;
        for (int i = 0; i < m; i++)
        {
            for (int j = 0; j < kc; j++)
                tab[i, j] = g[i, j] + cmax;
            for (int j = 0; j < m; j++)
                tab[i, kc + j] = j == i ? 1.0 : 0.0;
            tab[i, nCols - 1] = 1.0;
        }
        // The objective row maximizes the sum of the constraint columns, and the slack columns
        // start as the basis.
        for (int j = 0; j < kc; j++)
            tab[m, j] = -1.0;
        for (int j = 0; j < m; j++)
            tab[m, kc + j] = 0.0;
        tab[m, nCols - 1] = 0.0;
        int[] basis = new int[m];
        for (int i = 0; i < m; i++)
            basis[i] = kc + i;
        for (int it = 0; it < 200; it++)
        {
            int pc = -1;
            for (int j = 0; j < nCols - 1; j++)
                if (tab[m, j] < -1e-12) { pc = j; break; }
            if (pc < 0) break;
            int pr = -1;
            double best = double.PositiveInfinity;
            for (int i = 0; i < m; i++)
            {
                if (tab[i, pc] > 1e-12)
                {
                    double rt = tab[i, nCols - 1] / tab[i, pc];
                    if (rt < best - 1e-15 || (Math.Abs(rt - best) <= 1e-15
                        && pr >= 0 && basis[i] < basis[pr]))
                    {
                        best = rt;
                        pr = i;
                    }
                }
            }
            if (pr < 0) break;
            double piv = tab[pr, pc];
            for (int j = 0; j < nCols; j++)
                tab[pr, j] /= piv;
            for (int i = 0; i < m + 1; i++)
            {
                if (i == pr) continue;
                double f = tab[i, pc];
                if (f != 0)
                    for (int j = 0; j < nCols; j++)
                        tab[i, j] -= f * tab[pr, j];
            }
            basis[pr] = pc;
        }
        for (int k = 0; k < kc; k++)
            lam[k] = 0;
        double tot = 0;
        for (int i = 0; i < m; i++)
        {
            if (basis[i] < kc)
            {
                lam[basis[i]] = tab[i, nCols - 1];
                tot += tab[i, nCols - 1];
            }
        }
        // If no constraint column entered the basis, the weights fall back to uniform with an
        // infinite guarantee.
        if (tot <= 0)
        {
            for (int k = 0; k < kc; k++)
                lam[k] = 1.0 / kc;
            return double.PositiveInfinity;
        }
        for (int k = 0; k < kc; k++)
            lam[k] /= tot;
        // The tableau maximizes Σx subject to (G + cmax)x ≤ 1, so 1/tot is the shifted game value.
        // Subtracting cmax gives the smallest, over weight vectors, of the largest weighted slack
        // among the recorded cut points.
        return 1.0 / tot - cmax;
    }

    /// <summary>
    /// Upper bound over |w| ≤ ρ of the weighted constraint sum, tightened over the
    /// weights by the cutting-plane game (§4.4). <paramref name="lamIn"/> warm-starts
    /// the weights when it is a valid probability vector. The second item is true
    /// when the bound is negative; the best weights are left in the workspace.
    /// </summary>
    public static (double gap, bool sound) Certify(int kc, double rho, Workspace ws,
        double[] lamIn, bool hasIn)
    {
        // With no constraints there is nothing to weigh, so the bound is infinite and never sound.
        if (kc == 0)
            return (double.PositiveInfinity, false);
        double[] lam = ws.Lam;
        double[] lam2 = ws.Lam2;
        double[] w = ws.W;
        // a supplied start is handed over only if it is a valid probability
        // vector; anything else falls back to the uniform start
        if (hasIn)
        {
            double tot = 0;
            for (int k = 0; k < kc; k++)
            {
                // The negated test also rejects NaN weights.
                if (!(lamIn[k] >= 0))
                {
                    hasIn = false;
                    break;
                }
                tot += lamIn[k];
            }
            if (hasIn && Math.Abs(tot - 1.0) > 1e-9)
                hasIn = false;
        }
        if (hasIn)
            for (int k = 0; k < kc; k++)
                lam[k] = lamIn[k];
        else
            for (int k = 0; k < kc; k++)
                lam[k] = 1.0 / kc;
        double gap = F(ws, kc, lam, rho, w);
        double best = gap;
        // With nonnegative weights, any w keeping every f_k ≥ 0 gives a weighted sum ≥ 0. A
        // negative maximum therefore means every rotation in the ball breaks at least one
        // constraint.
        if (best < 0)
            return (best, true);  // a negative bound alone rules the candidate out
        for (int k = 0; k < kc; k++)
            lam2[k] = lam[k];
        int nCut = 0;
        for (int round = 0; round < Rounds; round++)
        {
            // Each round adds the last maximizer w as a new cut row.
            SlacksAt(ws, kc, w, nCut);
            nCut++;
            // The game only sees the sampled cut points, while F maximizes over the whole ball for
            // the same weights. A small difference means the sampled cuts already pin the weights.
            double guar = Game(ws, nCut, kc, lam);
            double gapNew = F(ws, kc, lam, rho, w);
            if (gapNew < best)
            {
                best = gapNew;
                for (int k = 0; k < kc; k++)
                    lam2[k] = lam[k];
            }
            if (best < 0)
                return (best, true);
            if (gapNew - guar < 1e-7)
                break;  // weights stably realigned to the worst coordinate
        }
        // ws.Lam then holds the weights that produced the returned bound, not the last game
        // weights.
        for (int k = 0; k < kc; k++)
            lam[k] = lam2[k];
        return (best, false);
    }

    /// <summary>Per-thread workspace, sized for n members.</summary>
    internal sealed class Workspace
    {
        public readonly double[] C, Lam, Lam2, W = new double[3];
        public readonly double[,] Bv, Gcut, Tab;
        public readonly double[,,] Aq;

        public Workspace(int n)
        {
            int slots = 3 * n;
            // one tilt and up to two roll constraints per member
            C = new double[slots];
            Bv = new double[slots, 3];
            Aq = new double[slots, 3, 3];
            Lam = new double[slots];
            Lam2 = new double[slots];
            // Gcut gets one row per round, so at most Rounds = 8 of its MaxCut rows are used.
            Gcut = new double[MaxCut, slots];
            // Tab needs at most Rounds cut rows plus the objective row. Its columns hold kc
            // constraints, one slack per cut and the right-hand side.
            Tab = new double[Rounds + 2, slots + MaxCut + 2];
        }
    }
}
