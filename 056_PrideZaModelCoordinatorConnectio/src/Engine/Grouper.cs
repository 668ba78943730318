using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// Grouping: incremental clustering with a centroid for each cluster plus greedy merging of
/// compatible clusters.
/// </summary>
/// <remarks>
/// Members are held with their residencies; displacements are recomputed inside each pair
/// match. After joining the member set, the centroid is recomputed from the members mapped
/// into the cluster's own frame and the group is residency-tested against it by the full
/// rotation matching; a member that does not lie inside the new centroid disqualifies the join.
/// Each cluster records which of its own members are present in every other.
/// </remarks>
internal sealed class Grouper
{
    private readonly Config _cfg;
    private readonly Config _half;
    private readonly List<Features> _f;
    private readonly List<Prepared> _j;
    private readonly List<Prepared> _jf;
    private readonly CancellationToken _ct;

    public int N { get; }

    public Grouper(IReadOnlyList<Features> feats, Config cfg, CancellationToken ct)
    {
        _cfg = cfg; _half = cfg.Scaled(0.5, true); _ct = ct;
        N = feats.Count;
        _f = new List<Features>(feats);
        if (cfg.Mirror) _f.AddRange(feats.Select(f => f.Mirror()));
        // When Mirror is set, indices N to 2N-1 hold the mirrored features, and v >= N marks them.
        // _j uses half scale for cluster building; _jf uses full scale for merge rebuilding and
        // records.
        _j = _f.Select((f, v) => Preparation.Prepare(f, _half, v >= N)).ToList();
        _jf = _f.Select((f, v) => Preparation.Prepare(f, cfg, v >= N)).ToList();
    }

    /// <summary>
    /// Meaningful only when Mirror is set. With N = 5, 2 maps to 7 and 7 to 2.
    /// </summary>
    private int MirrorOf(int v) => v < N ? v + N : v - N;

    public static List<Group> Run(IReadOnlyList<Features> feats, Config cfg, CancellationToken ct)
    {
        var g = new Grouper(feats, cfg, ct);
        var clusters = g.SinglePass(Enumerable.Range(0, g.N));
        clusters = g.Merge(clusters);
        g.Records(clusters);
        // v % N maps mirror indices back to their original connection.
        return clusters.Select(c => new Group(
            c.Members.Select(v => v % g.N).ToList(),
            c.Rec.Value.Item1, c.Rec.Value.Item2, c.CentreDistance)).ToList();
    }

    // ------------------------------------------------------------------ clusters

    private Cluster NewCluster(int v)
    {
        var f = _f[v];
        var c = new Cluster { F = f, J = _j[v], Members = { v }, R = { Vec.Identity() } };
        c.Alloc(f.N, 8);
        // The founding member is written at slot 0 against itself with the identity permutation. M
        // is set afterwards because Join does not advance it.
        Join(c, Vec.Identity(), f.D, f.S, f, _j[v].F, Enumerable.Range(0, f.N).ToArray(), 0);
        c.M = 1;
        return c;
    }

    /// <summary>Writes member <paramref name="m"/> of form <paramref name="fm"/>, expressed
    /// relatively to the member whose residency is <paramref name="r"/>, into the cluster
    /// slots: residency and connecting line bound to the matched member, drilled
    /// point origin and origin matched through the permutation, dimensions kept as they
    /// are.</summary>
    private static void Join(Cluster c, double[,] r, double[,] dC, double[,] sC, Features fm, double[,] off, int[] mt, int m)
    {
        for (int a = 0; a < fm.N; a++)
        {
            int b = mt[a];
            var (u, w, o) = Centre.AlignedMember(r, Features.Row(dC, b), Features.Row(sC, b), Features.Row(fm.D, a), Features.Row(fm.S, a),
                fm.K[a], fm.Cont[a], Features.Row(off, a));
            // Rows are written at the matched slot b, so every member's rows line up with the
            // cluster's element order.
            for (int d = 0; d < 3; d++) { c.U[m, b, d] = u[d]; c.W[m, b, d] = w[d]; c.O[m, b, d] = o[d]; }
            // The area is stored as its square root and squared back in Recentre, so the centroid
            // combines roots rather than areas. For example, areas 4 and 16 are held as 2 and 4.
            c.H[m, b, 0] = fm.W[a]; c.H[m, b, 1] = fm.H[a]; c.H[m, b, 2] = System.Math.Sqrt(fm.A[a]); c.H[m, b, 3] = fm.Fy[a];
        }
    }

    private void Add(Cluster c, int v, double[,] r, int[] mt = null, bool recompute = true)
    {
        mt ??= Matching.At(r, c.J, _j[v], _half).Item2;
        var f = _f[v];
        // A free slot must exist before Join writes at index c.M; the count advances only after
        // writing.
        c.Room(1);
        Join(c, r, c.J.D, c.J.S, f, _j[v].F, mt, c.M);
        c.M++; c.Members.Add(v); c.R.Add(Vec.Copy(r));
        if (recompute) Recentre(c);
    }

    /// <summary>New centroid: the mean of the members' coordinates, expressed in the
    /// cluster's own frame. Recentering changes every position and normal, so the prepared
    /// form of the new centroid is recomputed in the same step.</summary>
    private void Recentre(Cluster c)
    {
        var cont = c.F.K.Select(k => k > 0).ToArray();
        var (U, W, O, H) = Centre.CentreOf(c.U, c.W, c.O, c.H, c.M, cont);
        var n = c.F.N;
        var dims = new double[n]; var tops = new double[n]; var areas = new double[n]; var fys = new double[n];
        for (int a = 0; a < n; a++)
        {
            dims[a] = H[a, 0]; tops[a] = H[a, 1]; areas[a] = H[a, 2] * H[a, 2]; fys[a] = H[a, 3];
        }
        c.F = c.F.With(U, W, null, O, dims, tops, areas, fys, true);
        // Keeps J consistent with the new F, prepared at half scale like the single-pass forms.
        c.J = Preparation.Prepare(c.F, _half, false);
    }

    /// <summary>Transfers the group <paramref name="b"/>, in the frame of the member whose
    /// residency is <paramref name="r"/>, into cluster <paramref name="m"/> under the
    /// permutation given. Positions, origins and rotation moments are carried across by the
    /// transposed residency; the circular rotation moment is chosen among its equivalent
    /// representatives as the one best aligned with the cluster's top face. The incoming
    /// dimensions are kept unchanged. Only the permutation <paramref name="mt"/> carries
    /// the rows.</summary>
    private static void Transfer(Cluster m, Cluster b, double[,] r, int[] mt)
    {
        var rt = Vec.Transpose(r);
        // Rows for b.M members are written at offsets m.M to m.M + b.M - 1, so that room must
        // exist first.
        m.Room(b.M);
        int o = m.M;
        for (int a = 0; a < b.F.N; a++)
        {
            int p = mt[a]; int k = b.F.K[a];
            // For a continuous element whose direction opposes the matched centroid direction, s
            // reverses the incoming direction.
            double s = b.F.Cont[a] && Vec.Dot(Vec.Mul(r, Features.Row(m.F.D, p)), Features.Row(b.F.D, a)) < 0 ? -1 : 1;
            var rh = Features.Row(m.F.S, p);
            for (int i = 0; i < b.M; i++)
            {
                var u = Vec.Mul(rt, Vec.Scale(Vec.Of(b.U[i, a, 0], b.U[i, a, 1], b.U[i, a, 2]), s));
                var of = Vec.Mul(rt, Vec.Of(b.O[i, a, 0], b.O[i, a, 1], b.O[i, a, 2]));
                for (int d = 0; d < 3; d++) { m.U[o + i, p, d] = u[d]; m.O[o + i, p, d] = of[d]; }
                for (int q = 0; q < 4; q++) m.H[o + i, p, q] = b.H[i, a, q];
                // Elements with k <= 0 carry a zero rotation moment.
                var wT = Vec.Of(0, 0, 0);
                if (k > 0)
                {
                    // A single-fold moment follows the direction flip. Higher folds are settled by
                    // the representative search below.
                    double wsgn = s < 0 && k == 1 ? -1 : 1;
                    var wc = Vec.Mul(rt, Vec.Scale(Vec.Of(b.W[i, a, 0], b.W[i, a, 1], b.W[i, a, 2]), wsgn));
                    wT = wc;
                    double best = Vec.Dot(wc, rh);
                    // For a k-fold moment, the k-1 rotations about u by multiples of 2π/k are
                    // tried (90°, 180° and 270° for k = 4). The one with the largest dot product
                    // with the centroid's top-face row wins. For k = 1 none is tried.
                    for (int f = 1; f < System.Math.Max(1, k); f++)
                    {
                        var w = Vec.Rotate(u, wc, 2 * System.Math.PI * f / k);
                        double score = Vec.Dot(w, rh);
                        if (score > best) { wT = w; best = score; }
                    }
                }
                for (int d = 0; d < 3; d++) m.W[o + i, p, d] = wT[d];
            }
        }
        m.M = o + b.M;
        m.Members.AddRange(b.Members);
        // Residencies of b are composed with r so they refer to the merged frame.
        m.R.AddRange(b.R.Select(rb => Vec.Mul(rb, r)));
    }

    /// <summary>The handedness-changing frame copy of cluster <paramref name="c"/>: member
    /// coordinates flip to their mirror with negated rotation moments, members become their
    /// mirrors, residencies become M r M, and the centroid is the prepared mirror.</summary>
    private Cluster MirrorCluster(Cluster c)
    {
        var m = c.Clone();
        for (int a = 0; a < m.M; a++)
            for (int b = 0; b < m.F.N; b++)
            {
                // Reflecting x negates the x component of positions and origins. The rotation
                // moments are axial, so the same reflection negates their y and z components
                // instead.
                m.U[a, b, 0] = -m.U[a, b, 0]; m.O[a, b, 0] = -m.O[a, b, 0];
                m.W[a, b, 1] = -m.W[a, b, 1]; m.W[a, b, 2] = -m.W[a, b, 2];
            }
        m.F = c.F.Mirror();
        m.J = Preparation.Prepare(m.F, _half, false);
        for (int i = 0; i < m.Members.Count; i++)
        {
            m.Members[i] = MirrorOf(m.Members[i]);
            m.R[i] = Vec.Mul(Vec.Mul(Families.M, m.R[i]), Families.M);
        }
        return m;
    }

    /// <summary>Single pass without merges, in key order: for each coupling in the given
    /// order, the compatible cluster (both orientations) of least score; otherwise a new
    /// cluster.</summary>
    private List<Cluster> SinglePass(IEnumerable<int> order)
    {
        var byKey = new Dictionary<string, List<Cluster>>();
        var keys = new List<string>();
        foreach (int v in order)
        {
            _ct.ThrowIfCancellationRequested();
            string k = _j[v].Key;
            // Clusters are compared only within the same key. keys keeps first-seen order so the
            // output order is deterministic.
            if (!byKey.TryGetValue(k, out var list)) { list = new List<Cluster>(); byKey[k] = list; keys.Add(k); }
            // The mirror is tried only when Mirror is set and the form is not achiral.
            var cands = (_cfg.Mirror && !_j[v].Achiral)
                ? new[] { v, MirrorOf(v) } : new[] { v };
            (double score, Cluster c, double[,] r, int orient)? best = null;
            if (list.Count > 0)
            {
                var pair = new List<(Prepared, Prepared)>();
                foreach (var cand in list)
                    foreach (var q in cands)
                        pair.Add((cand.J, _j[q]));
                var rs = Matching.Run(pair, _half, true, _half.Eps, null, _ct);
                int ri = 0;
                foreach (var cand in list)
                    foreach (var q in cands)
                    {
                        // rs follows the nested order used to build pair, so ri must advance in
                        // the same loops.
                        var r = rs[ri++];
                        if (r.Status != 1) continue;
                        // A later candidate replaces the best only when it is lower by more than
                        // the tie margin, so the earlier one wins near ties.
                        if (best == null || r.V < best.Value.Item1 - Matching.TieDelta(cand.J, _j[q]))
                            best = (r.V, cand, r.R, q);
                    }
            }
            if (best == null) { list.Add(NewCluster(v)); continue; }
            // The chosen orientation q may be the mirror index.
            Add(best.Value.Item2, best.Value.Item4, best.Value.Item3);
        }
        return keys.SelectMany(k => byKey[k]).ToList();
    }

    /// <summary>Whether every member of a cluster still lies in the centroid under the full
    /// rotation matching.</summary>
    private bool AllInside(Cluster m) => Matching.Run(m.Members
        .Select(i => (m.J, _j[i])).ToList(), _half, false, _half.Eps, null, _ct)
        .All(r => r.Status == 1);

    /// <summary>Greedy merging of clusters with a <b>priority queue</b> of candidate
    /// cluster pairs: entries whose clusters were already merged away are skipped; each
    /// applied merge enumerates candidates for the new cluster only among the partners
    /// common to both merged clusters.
    /// Candidate pair (negative size, signature x, signature y, key x, key y).</summary>
    private List<Cluster> Merge(List<Cluster> clusters)
    {
        var act = new Dictionary<int, Cluster>();
        for (int i = 0; i < clusters.Count; i++) act[i] = clusters[i];
        int nextKey = clusters.Count;
        var cj = act.ToDictionary(kv => kv.Key, kv => Preparation.Prepare(kv.Value.F, _cfg, false));
        var sig = act.ToDictionary(kv => kv.Key, kv => new Signature(kv.Value.F));
        var mirrorEntry = new Dictionary<int, Prepared>();
        // Which clusters were found compatible with each cluster.
        var partners = new Dictionary<int, HashSet<int>>();
        HashSet<int> P(int k) => partners.TryGetValue(k, out var s) ? s : partners[k] = new HashSet<int>();
        Prepared Mir(int b) => mirrorEntry.TryGetValue(b, out var p) ? p
            : mirrorEntry[b] = Preparation.Prepare(act[b].F.Mirror(), _cfg, false);

        List<Candidate> Pairs(int a, IEnumerable<int> others)
        {
            var list = new List<int>(others.Where(b => b != a && cj[a].Key == cj[b].Key));
            var acs = new List<Candidate>();
            if (list.Count == 0) return acs;
            var ok = Matching.Run(list.Select(b => (cj[a], cj[b])).ToList(), _cfg, false, _cfg.Eps, null, _ct).Select(r => r.Status == 1).ToArray();
            var inv = new bool[list.Count];
            // The mirror test runs only for pairs that failed the direct test, so a pair that
            // matches directly is never mirrored.
            if (_cfg.Mirror && !ok.All(x => x))
            {
                var mi = Enumerable.Range(0, list.Count).Where(i => !ok[i]).ToArray();
                var r2 = Matching.Run(mi.Select(q => (cj[a], Mir(list[q]))).ToList(), _cfg, false, _cfg.Eps, null, _ct);
                for (int i = 0; i < mi.Length; i++) inv[mi[i]] = r2[i].Status == 1;
            }
            for (int i = 0; i < list.Count; i++)
            {
                int b = list[i];
                if (!(ok[i] || inv[i])) continue;
                // Only the mirror matched, so b itself is replaced by its mirror cluster. Its
                // prepared form, cached mirror and signature are refreshed, and later pairs see
                // the mirrored b.
                if (!ok[i])
                {
                    act[b] = MirrorCluster(act[b]);
                    cj[b] = Preparation.Prepare(act[b].F, _cfg, false);
                    mirrorEntry.Remove(b);
                    sig[b] = new Signature(act[b].F);
                }
                P(a).Add(b); P(b).Add(a);
                int sa = act[a].Members.Count, sb = act[b].Members.Count;
                // x becomes the larger cluster, or on equal size the one with the smaller
                // signature. With sizes 3 and 5, x is the one of 5.
                int c2 = sa != sb ? sa.CompareTo(sb) : sig[b].CompareTo(sig[a]);
                var (x, y2) = c2 < 0 ? (b, a) : (a, b);
                acs.Add(new Candidate(-(sa + sb), sig[x], sig[y2], x, y2));
            }
            return acs;
        }

        var queue = new PriorityQueue<Candidate, Candidate>(CandidateOrder.Instance);
        var initial = act.Keys.OrderBy(k => k).ToList();
        for (int i = 0; i < initial.Count; i++)
            foreach (var c in Pairs(initial[i], initial.Skip(i + 1)))
                queue.Enqueue(c, c);

        while (queue.Count > 0)
        {
            _ct.ThrowIfCancellationRequested();
            var (_, _, _, x, y) = queue.Dequeue();
            if (!act.ContainsKey(x) || !act.ContainsKey(y)) continue;
            // Work on a clone so that a rejected merge leaves act[x] untouched.
            var m = act[x].Clone();
            // Retested against the current prepared forms, which may differ from those used when
            // this candidate was queued, since b can be replaced by its mirror.
            var (tce, _, tcr) = Matching.Test(cj[x], cj[y], _cfg);
            if (tce != 1) continue;
            var r = Matching.Best(cj[x], cj[y], _cfg, tcr).Item2;
            var mt = Matching.At(r, cj[x], cj[y], _cfg).Item2;
            Transfer(m, act[y], r, mt);
            Recentre(m);
            // An outside member: rebuild the cluster from all members matched against the
            // merged centroid, provided every one of them fits.
            if (!AllInside(m))
            {
                var mf = Preparation.Prepare(m.F, _cfg, false);
                var outside = m.Members.Select((v, i) => (v, i))
                    .OrderBy(t => new Signature(_f[t.v])).ThenBy(t => t.i).Select(t => t.v).ToList();
                var residents = Matching.Run(outside.Select(v => (mf, _jf[v])).ToList(),
                    _cfg, true, _cfg.Eps, null, _ct);
                Cluster home = null;
                for (int i = 0; i < outside.Count; i++)
                {
                    // One failing member abandons the rebuild. m then keeps the transferred
                    // members, and the check below decides.
                    if (residents[i].Status != 1) { home = null; break; }
                    var mtr = Matching.At(residents[i].R, mf, _jf[outside[i]], _cfg).Item2;
                    if (home == null)
                    {
                        home = new Cluster { F = m.F, J = m.J };
                        home.Alloc(m.F.N, 8);
                    }
                    // Centroid recomputation is deferred until all members are in, then done once.
                    Add(home, outside[i], residents[i].R, mtr, recompute: false);
                }
                if (home != null) { Recentre(home); m = home; }
            }
            // The merge is applied only when every member lies inside the final centroid;
            // otherwise x and y stay as they were.
            if (!AllInside(m)) continue;
            act.Remove(x); act.Remove(y);
            // Keys are never reused, so stale queue entries naming x or y are skipped at dequeue.
            int nk = nextKey++;
            act[nk] = m;
            cj[nk] = Preparation.Prepare(m.F, _cfg, false);
            sig[nk] = new Signature(m.F);
            // New candidates come only from partners of both x and y that are still active, taken
            // in key order.
            var inter = P(x).Intersect(P(y)).Where(act.ContainsKey).OrderBy(v => v);
            foreach (var c in Pairs(nk, inter))
                queue.Enqueue(c, c);
        }

        return act.Keys.OrderBy(k => sig[k]).Select(k => act[k]).ToList();
    }

    /// <summary>Total merge order: larger pairs first, then smallest signatures, then key
    /// order.</summary>
    private readonly record struct Candidate(int NegSize, Signature SigX, Signature SigY, int X, int Y);
    private sealed class CandidateOrder : IComparer<Candidate>
    {
        public static readonly CandidateOrder Instance = new();
        public int Compare(Candidate a, Candidate b)
        {
            // Ascending NegSize puts larger pairs first: 3+2 gives -5, which comes ahead of 2+2 at
            // -4.
            int c = a.NegSize.CompareTo(b.NegSize); if (c != 0) return c;
            c = a.SigX.CompareTo(b.SigX); if (c != 0) return c;
            c = a.SigY.CompareTo(b.SigY); if (c != 0) return c;
            c = a.X.CompareTo(b.X); return c != 0 ? c : a.Y.CompareTo(b.Y);
        }
    }

    /// <summary>Residency records of members relative to a base member of their cluster, and
    /// the distances of members to their cluster centroid.</summary>
    private void Records(List<Cluster> clusters)
    {
        // All member pairs of all clusters go into a single, flat match; the base member of
        // each cluster is the one nearest its centroid, then smallest signature, then
        // smallest index.
        var spans = new List<(Cluster c, int bst, List<int> rest, System.Func<int, int> image)>();
        var am = new List<(Prepared, Prepared)>();
        var mir = new List<double[,]>();
        foreach (var c in clusters)
        {
            var rot = new Dictionary<int, double[,]>();
            for (int i = 0; i < c.Members.Count; i++) rot[c.Members[i]] = c.R[i];
            var present = c.Members.Select((v, i) => (v, i)).OrderBy(x => x.v % N)
                .ThenBy(x => x.i).ThenBy(x => x.v).Select(x => x.v).ToList();
            // A single member is its own base, with a self record and zero distance, and joins no
            // match.
            if (present.Count == 1)
            {
                int o = present[0] % N;
                c.Rec = (o, new Dictionary<int, Record> { [o] = SelfRecord(_f[o].N) });
                c.CentreDistance[o] = 0;
                continue;
            }
            var bjc = Preparation.Prepare(c.F, _cfg, false);
            var dis = present.Select(v => Matching.At(rot[v], bjc, _jf[v], _cfg).Item1).ToArray();
            for (int i = 0; i < present.Count; i++) c.CentreDistance[present[i] % N] = dis[i];
            var sig = present.Select(v => new Signature(_f[v])).ToArray();
            // The base is the member at least distance from the centroid, then smallest signature,
            // then smallest original index.
            int t = 0;
            for (int i = 1; i < present.Count; i++)
            {
                int s = dis[i].CompareTo(dis[t]);
                if (s == 0) s = sig[i].CompareTo(sig[t]);
                if (s == 0) { var (ti, ii) = (present[i] % N, present[t] % N); s = ti.CompareTo(ii); }
                if (s < 0) t = i;
            }
            int bst = present[t];
            int bo = bst % N; bool flip = bst >= N;
            var F = flip ? Families.M : Vec.Identity();
            var rest = present.Where(v => v != bst).ToList();
            // Base images: the member expressed in its mirror whenever the base expression
            // flips, otherwise the plain member.
            int Image(int v) { int o = v % N; return (v >= N != flip) ? MirrorOf(o) : o; }
            spans.Add((c, bo, rest, Image));
            foreach (var v in rest)
            {
                am.Add((_jf[bo], _jf[Image(v)]));
                // Hint rotation for the flat match: the member's residency composed with the
                // transposed residency of the base, conjugated by F so that it is expressed
                // against the unmirrored base form _jf[bo].
                mir.Add(Vec.Mul(Vec.Mul(Vec.Mul(F, rot[v]), Vec.Transpose(rot[bst])), F));
            }
        }
        // Every cluster was a singleton and already holds its records.
        if (am.Count == 0) return;
        // Results come back in the order the pairs were added to am, so the loop below must walk
        // spans and rest in that same order and advance i2 once per non-base member.
        var mrs = Matching.Run(am, _cfg, true, _cfg.Eps, mir, _ct);
        int i2 = 0;
        foreach (var (c, bo, rest, image) in spans)
        {
            var bjf = _jf[bo];
            var cm = new Dictionary<int, Record> { [bo] = SelfRecord(_f[bo].N) };
            foreach (var v in rest)
            {
                int o = v % N; int im = image(v); bool flip = im >= N;
                var R = mrs[i2].R;
                var mt = Matching.At(R, bjf, _jf[im], _cfg).Item2;
                var R2 = flip ? Vec.Mul(Families.M, R) : R;
                // Offset of the member's meeting point from the base's meeting point after mapping
                // by R2.
                var p = Vec.Sub(_jf[o].MeetingPoint, Vec.Mul(R2, bjf.MeetingPoint));
                cm[o] = new Record(mrs[i2].V, flip, mt, R, p);
                i2++;
            }
            c.Rec = (bo, cm);
        }
    }

    /// <summary>Residency record of a member to itself: the identity permutation and
    /// rotation, with a zero offset.</summary>
    private static Record SelfRecord(int n) =>
        new(0, false, Enumerable.Range(0, n).ToArray(), Vec.Identity(), Vec.Of(0, 0, 0));
}
