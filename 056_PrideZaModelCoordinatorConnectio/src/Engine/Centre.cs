/*
 * Computes a representative centre for a group of members, slot by slot, and maps a group centre
 * back into one member's frame. CentreOf hands each slot's member directions, web directions and
 * offsets to SlotCentre. SlotCentre takes the smallest enclosing spherical cap of the directions
 * (CapCentre), carries webs and offsets into that centre's frame (Carry), and takes the midpoint
 * of the web angle range and the smallest enclosing circle of the offsets (CircleCentre). Both
 * enclosing searches visit points in the fixed pseudo-random order from Order. AlignedMember is a
 * separate public step.
 */
using System;
using System.Linq;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine
{
    internal static class Centre
    {
        // Pseudonahodna permutace s pevnym seedem (xorshift), vysledky jsou opakovatelne.
        private static int[] Order(int k)
        {
            var idx = Enumerable.Range(0, k).ToArray();
            ulong s = 88172645463325252UL;
            // Fisher–Yates shuffle from the last index down; for k of 0 or 1 the loop does not run
            // and the identity order is returned.
            for (int i = k - 1; i > 0; i--)
            {
                s ^= s << 13; s ^= s >> 7; s ^= s << 17;
                int j = (int)(s % (ulong)(i + 1));
                (idx[i], idx[j]) = (idx[j], idx[i]);
            }
            return idx;
        }

        /// <summary>
        /// Normalised sum of two directions, which for unit vectors is the centre of the smallest
        /// cap whose rim passes through both.
        /// </summary>
        private static double[] Cap2(double[] a, double[] b)
        {
            var c = Vec.Add(a, b);
            return Vec.Scale(c, 1.0 / Math.Sqrt(c[0]*c[0] + c[1]*c[1] + c[2]*c[2]));
        }

        private static double[] Cap3(double[] a, double[] b, double[] c)
        {
            // The unit normal of the plane through the three points is the centre of the cap whose
            // rim passes through all three when they are unit vectors.
            var n = Vec.Cross(Vec.Sub(b, a), Vec.Sub(c, a));
            double ln = Math.Sqrt(n[0]*n[0] + n[1]*n[1] + n[2]*n[2]);
            if (ln < 1e-15)
            {
                // kolinearni: pouzij nejvzdalenejsi dvojici
                double[] m2(double[] u, double[] v) => Cap2(u, v);
                // A smaller dot product between a pair's midpoint and one of its ends means a
                // wider pair, so the pair with the smallest value is returned.
                var ab = m2(a, b); var ac = m2(a, c); var bc = m2(b, c);
                double sa = Vec.Dot(ab, a), sb = Vec.Dot(ac, a), sc = Vec.Dot(bc, b);
                if (sa <= sb && sa <= sc) return ab;
                return sb <= sc ? ac : bc;
            }
            n = Vec.Scale(n, 1.0 / ln);
            // Of the two normals, keep the one on the same side as the points.
            if (Vec.Dot(n, a) <= 0.0) n = Vec.Neg(n);
            return n;
        }

        /// <summary>
        /// Incremental smallest-enclosing-cap search over unit directions: r holds the cosine of
        /// the cap radius, and a point is inside when its dot with the centre is at least r. Any
        /// point outside restarts the cap through it, then through it and an earlier point, then
        /// through three. The input needs at least one element, because u[ord[0]] is read first.
        /// </summary>
        private static double[] CapCentre(double[][] u)
        {
            var ord = Order(u.Length);
            var c = Vec.Copy(u[ord[0]]);
            // A cosine of 1 is a cap of zero radius around the single first point.
            double r = 1.0;
            for (int i = 1; i < u.Length; i++)
            {
                var p = u[ord[i]];
                // The 1e-12 slack keeps points lying on the rim from forcing a rebuild.
                if (Vec.Dot(p, c) >= r - 1e-12) continue;
                c = Vec.Copy(p); r = 1.0;
                for (int j = 0; j < i; j++)
                {
                    var q = u[ord[j]];
                    if (Vec.Dot(q, c) >= r - 1e-12) continue;
                    c = Cap2(p, q); r = Vec.Dot(c, p);
                    for (int l = 0; l < j; l++)
                    {
                        var s = u[ord[l]];
                        if (Vec.Dot(s, c) >= r - 1e-12) continue;
                        // The radius uses the smallest of the three cosines, so all three points
                        // stay inside.
                        c = Cap3(p, q, s); r = Math.Min(Vec.Dot(c, p), Math.Min(Vec.Dot(c, q), Vec.Dot(c, s)));
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Circumcentre of three 2D points from the standard determinant formula, with d equal to
        /// twice the signed area of the parallelogram on the two edge vectors.
        /// </summary>
        private static double[] Circ3(double[] a, double[] b, double[] c)
        {
            double ax = b[0] - a[0], ay = b[1] - a[1];
            double bx = c[0] - a[0], by = c[1] - a[1];
            double d = 2.0 * (ax * by - ay * bx);
            if (Math.Abs(d) < 1e-30)
            {
                // kolinearni: stred dvou nejvzdalenejsich bodu
                var best = new double[2]; double bestd = -1;
                foreach (var (u, v) in new[] { (a, b), (a, c), (b, c) })
                {
                    double sep = Math.Pow(u[0]-v[0],2) + Math.Pow(u[1]-v[1],2);
                    if (sep > bestd)
                    {
                        bestd = sep; best[0] = 0.5*(u[0]+v[0]); best[1] = 0.5*(u[1]+v[1]);
                    }
                }
                return best;
            }
            double p2 = ax*ax + ay*ay, q2 = bx*bx + by*by;
            return new[] { a[0] + (by*p2 - ay*q2) / d, a[1] + (ax*q2 - bx*p2) / d };
        }

        private static double D2(double[] p, double[] c) =>
            Math.Pow(p[0]-c[0], 2) + Math.Pow(p[1]-c[1], 2);

        /// <summary>
        /// Projects the points onto the plane spanned by b0 = AnyNormal(d) and c0 = d × b0, runs
        /// the 2D smallest-enclosing-circle search on them, and lifts the 2D centre back. The
        /// result lies in the span of b0 and c0.
        /// </summary>
        private static double[] CircleCentre(double[][] pts, double[] d)
        {
            int k = pts.Length;
            var b0 = Vec.AnyNormal(d);
            var c0 = Vec.Cross(d, b0);
            var proj = new double[k][];
            for (int i = 0; i < k; i++)
                proj[i] = new[] { Vec.Dot(pts[i], b0), Vec.Dot(pts[i], c0) };
            var order = Order(k);
            var ctr = (double[])proj[order[0]].Clone();
            double r2 = 0;
            double big = 0;
            for (int i = 0; i < k; i++)
                big = Math.Max(big, Math.Pow(proj[i][0], 2) + Math.Pow(proj[i][1], 2));
            // The tolerance scales with the largest squared projected length, so the inside test
            // is relative to the data's size.
            double tol = 1e-12 * (big + 1e-12);
            for (int i = 1; i < k; i++)
            {
                var p = proj[order[i]];
                if (D2(p, ctr) <= r2 + tol) continue;
                ctr = (double[])p.Clone(); r2 = 0;
                for (int j = 0; j < i; j++)
                {
                    var q = proj[order[j]];
                    if (D2(q, ctr) <= r2 + tol) continue;
                    ctr = new[] { 0.5*(p[0]+q[0]), 0.5*(p[1]+q[1]) }; r2 = D2(p, ctr);
                    for (int l = 0; l < j; l++)
                    {
                        var s = proj[order[l]];
                        if (D2(s, ctr) <= r2 + tol) continue;
                        ctr = Circ3(p, q, s);
                        r2 = Math.Max(D2(p, ctr), Math.Max(D2(q, ctr), D2(s, ctr)));
                    }
                }
            }
            return Vec.Add(Vec.Scale(b0, ctr[0]), Vec.Scale(c0, ctr[1]));
        }

        // Prenese smer v rotaci, ktera toci u na d; protismerny pripad zrcadlenim.
        private static double[] Carry(double[] v, double[] u, double[] d)
        {
            // Rotation axis u × d; its length s and c = u·d act as the sine and cosine of the turn
            // for unit inputs.
            double ax = u[1]*d[2] - u[2]*d[1], ay = u[2]*d[0] - u[0]*d[2], az = u[0]*d[1] - u[1]*d[0];
            double s = Math.Sqrt(ax*ax + ay*ay + az*az);
            double c = Vec.Dot(u, d);
            var o = new double[3];
            if (s < 1e-12)
            {
                // When u and d are parallel, v is returned unchanged if they point the same way.
                // Otherwise the component of v along u is kept and the rest is negated.
                double proj = Vec.Dot(v, u);
                for (int j = 0; j < 3; j++)
                    o[j] = c > 0 ? v[j] : -v[j] + 2.0 * proj * u[j];
                return o;
            }
            ax /= s; ay /= s; az /= s;
            double dot = ax * v[0] + ay * v[1] + az * v[2];
            double cx = ay * v[2] - az * v[1], cy = az * v[0] - ax * v[2], cz = ax * v[1] - ay * v[0];
            // Rodrigues' formula. For example, u=(1,0,0), d=(0,1,0) gives axis (0,0,1), s=1, c=0,
            // and v=(1,0,0) maps to (0,1,0).
            o[0] = v[0] * c + cx * s + ax * dot * (1 - c);
            o[1] = v[1] * c + cy * s + ay * dot * (1 - c);
            o[2] = v[2] * c + cz * s + az * dot * (1 - c);
            return o;
        }

        // Stred jednoho slotu: (smer, smer stojiny, stred kruznice ofsetu).
        private static (double[] d, double[] wc, double[] oc) SlotCentre(
            double[][] u, double[][]? webs, double[][] offsets)
        {
            // webs, when given, must be at least as long as u, and offsets no longer than u,
            // because both are indexed alongside u[i].
            var dC = CapCentre(u);
            var wc = Vec.Of(0, 0, 0);
            if (webs != null && webs.Length > 0)
            {
                var w = Carry(webs[0], u[0], dC);
                // The first member's carried web, stripped of its part along dC and normalised,
                // becomes the zero-angle reference w, with s completing the frame.
                w = Vec.Sub(w, Vec.Scale(dC, Vec.Dot(w, dC)));
                w = Vec.Scale(w, 1.0 / Math.Sqrt(Vec.Dot(w, w)));
                var s = Vec.Cross(dC, w);
                double lo = 1e9, hi = -1e9;
                for (int i = 0; i < u.Length; i++)
                {
                    var wi = Carry(webs[i], u[i], dC);
                    // Each member's carried web angle is measured around dC from w. The first
                    // member's angle is 0, and the rest lie in (−π, π].
                    double th = Math.Atan2(Vec.Dot(wi, s), Vec.Dot(wi, w));
                    lo = Math.Min(lo, th); hi = Math.Max(hi, th);
                }
                // The midpoint of the angle range sets the centre web; angles −0.2 and 0.4 give t
                // = 0.1.
                double t = 0.5 * (lo + hi);
                wc = Vec.Add(Vec.Scale(w, Math.Cos(t)), Vec.Scale(s, Math.Sin(t)));
            }
            var proj = new double[offsets.Length][];
            for (int i = 0; i < offsets.Length; i++)
            {
                // Offsets are carried like the webs and then flattened onto the plane
                // perpendicular to dC before the circle search.
                var p = Carry(offsets[i], u[i], dC);
                proj[i] = Vec.Sub(p, Vec.Scale(dC, Vec.Dot(p, dC)));
            }
            return (dC, wc, CircleCentre(proj, dC));
        }

        public static (double[] t, double[] wc, double[] q) AlignedMember(
            double[,] r, double[] dC, double[] sC, double[] d, double[] s, int k, bool cont, double[] f)
        {
            var dr = Vec.Mul(r, dC);
            // When cont is set and r·dC points against d, d is negated so the member direction
            // agrees with the group centre.
            double sg = (cont && Vec.Dot(dr, d) < 0) ? -1.0 : 1.0;
            var rt = Vec.Transpose(r);
            var tc = Vec.Mul(rt, Vec.Scale(d, sg));
            var wc = Vec.Of(0, 0, 0);
            if (k > 0)
            {
                // k = 1: pri otoceni smeru se otoci i smer stojiny
                double flip = (sg < 0 && k == 1) ? -1.0 : 1.0;
                var sw = Vec.Scale(s, flip);
                bool hasS = sC[0]*sC[0] + sC[1]*sC[1] + sC[2]*sC[2] > 0;
                // Each of the k candidates is Vec.Rotate applied to the signed d with sw and the
                // angle 2πi/k, mapped through the transpose of r. The best dot product with sC
                // wins; for k = 4 the angles are 0, π/2, π and 3π/2.
                double best = -2; wc = Vec.Of(0, 0, 0);
                for (int i = 0; i < k; i++)
                {
                    var cand = Vec.Mul(rt,
                        Vec.Rotate(Vec.Scale(d, sg), sw, 2.0 * Math.PI * i / k));
                    // An all-zero sC gives no reference, so the fallback scores make candidate 0
                    // win, and −2 lies below both fallback scores.
                    double score = hasS ? Vec.Dot(cand, sC)
                                        : (i == 0 ? 1.0 : -1.0);
                    if (score > best) { best = score; wc = cand; }
                }
            }
            // f is mapped through the transpose of r, the same as the direction and web.
            return (tc, wc, Vec.Mul(rt, f));
        }

        // Stred skupiny: pro kazdy slot stred smeru, stojiny a ofsetu a stred rozsahu parametru hp.
        public static (double[,] u, double[,] w, double[,] o, double[,] hp) CentreOf(
            double[,,] u, double[,,] w, double[,,] o, double[,,] hp, int m, bool[] webbed)
        {
            // Inputs are indexed [member, slot, component], and only the first m members are read,
            // so m must be at least 1. Outputs are indexed [slot, component].
            int slots = u.GetLength(1);
            var U = new double[slots,3]; var W = new double[slots,3];
            var O = new double[slots,3]; var HP = new double[slots,4];
            for (int s = 0; s < slots; s++)
            {
                var us = new double[m][]; var os = new double[m][]; var wsArr = new double[m][];
                for (int j = 0; j < m; j++)
                {
                    us[j]   = new[] { u[j,s,0], u[j,s,1], u[j,s,2] };
                    os[j]   = new[] { o[j,s,0], o[j,s,1], o[j,s,2] };
                    wsArr[j] = new[] { w[j,s,0], w[j,s,1], w[j,s,2] };
                }
                // The web centre is computed only for slots marked in webbed; other slots keep a
                // zero web vector.
                var (d, wc, oc) = SlotCentre(us, webbed[s] ? wsArr : null, os);
                for (int j = 0; j < 3; j++) { U[s,j] = d[j]; W[s,j] = wc[j]; O[s,j] = oc[j]; }
                for (int c = 0; c < 4; c++)
                {
                    // Each of the four hp values is centred at the middle of its range over the
                    // members; values 2, 5 and 3 give 3.5.
                    double lo = hp[0,s,c], hi = hp[0,s,c];
                    for (int j = 1; j < m; j++)
                    {
                        double v = hp[j,s,c]; if (v < lo) lo = v; if (v > hi) hi = v;
                    }
                    HP[s,c] = 0.5 * (lo + hi);
                }
            }
            return (U, W, O, HP);
        }
    }
}
