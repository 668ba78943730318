using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

sealed record Record(double V, bool Mirrored, int[] Mt, double[,] R, double[] T);

/// <summary>The result per cluster: members, reference, and per member
/// (V, Mirrored, Mt, R, T).</summary>
sealed record Group(List<int> Members, int Reference,
                    Dictionary<int, Record> Records,
                    Dictionary<int, double> CentreDistance);

/// <summary>Sorting keys are compared lexicographically, mixing strings
/// and floats, so the key is a comparable type rather than a tuple of mixed
/// values.</summary>
sealed class Signature : IComparable<Signature>
{
    readonly string[] _labels;
    readonly double[] _angles;
    public Signature(Features f)
    {
        // Ordinal sorting makes the order independent of member order and of culture.
        _labels = f.Labels.OrderBy(x => x, StringComparer.Ordinal).ToArray();
        // The angle values themselves are sorted, ascending.
        var angles = new List<double>();
        for (int i = 0; i < f.N; i++)
            for (int j = i + 1; j < f.N; j++)
            {
                // The absolute cosine gives a reversed member the same angle, so every angle lies
                // between 0 and 90 degrees. Perpendicular members give 90, and n members give
                // n(n−1)/2 angles.
                var c = Math.Abs(f.D[i,0] * f.D[j,0] + f.D[i,1] * f.D[j,1] + f.D[i,2] * f.D[j,2]);
                // Clamping keeps rounding above 1 out of Acos, which would return NaN. Rounding to
                // three places lets near-equal layouts compare equal.
                angles.Add(Py.Round(Py.Degrees(Math.Acos(Py.Clamp1(c))), 3));
            }
        angles.Sort();
        _angles = angles.ToArray();
    }

    public int CompareTo(Signature? other)
    {
        // Any signature sorts after null.
        if (other is null) return 1;
        for (int i = 0; i < Math.Min(_labels.Length, other._labels.Length); i++)
        {
            int c = string.CompareOrdinal(_labels[i], other._labels[i]);
            if (c != 0) return c;
        }
        // Labels decide first, then the label count, and only then the sorted angles.
        if (_labels.Length != other._labels.Length)
            return _labels.Length.CompareTo(other._labels.Length);
        for (int i = 0; i < Math.Min(_angles.Length, other._angles.Length); i++)
        {
            int c = _angles[i].CompareTo(other._angles[i]);
            if (c != 0) return c;
        }
        return _angles.Length.CompareTo(other._angles.Length);
    }
}

/// <summary>A cluster while it is being built (poses, rec are working fields).</summary>
sealed class Cluster
{
    public required Features F { get; set; }   // the prepared representative
    public required Prepared J { get; set; }   // its aligned tables
    /// <summary>Members added so far; rows 0..M of U/W/O/H are live.</summary>
    public int M { get; set; }
    /// <summary>Grow the pose buffers to hold M + rows and copy the live rows.</summary>
    public void Room(int rows)
    {
        // Capacity at least doubles, so repeated single-row growth stays cheap. For example, with
        // capacity 8 and M = 8, Room(1) grows to 16.
        int need = M + rows;
        if (need <= U.GetLength(0)) return;
        int cap = Math.Max(need, 2 * U.GetLength(0));
        U = Grow(U, cap); W = Grow(W, cap); O = Grow(O, cap); H = Grow(H, cap);
    }
    static double[,,] Grow(double[,,] a, int cap)
    {
        var b = new double[cap, a.GetLength(1), a.GetLength(2)];
        // A flat copy is valid because only the first dimension grows, so each old row keeps its
        // offset in row-major order.
        Array.Copy(a, b, a.Length);
        return b;
    }
    public List<int> Members { get; private set; } = new();
    public List<double[,]> R { get; private set; } = new();   // rotation, aligned → this
    /// <summary>
    /// Until Alloc runs, the member dimension is zero. Grow keeps that dimension, so Alloc must
    /// come before Room.
    /// </summary>
    public double[,,] U { get; private set; } = new double[0, 0, 3];   // first row of R
    public double[,,] W { get; private set; } = new double[0, 0, 3];   // posed layouts
    public double[,,] O { get; private set; } = new double[0, 0, 3];   // posed sections
    public double[,,] H { get; private set; } = new double[0, 0, 4];   // per-slot geometry: 0..1 height, width;
                                               // 2 yield; 3 cross-section area, or NaN
    public Dictionary<int, double> CentreDistance { get; } = new();
    public (int, Dictionary<int, Record>)? Rec { get; set; }      // only while being built

    /// <summary>
    /// Resets the buffers and M but leaves Members, R, CentreDistance and Rec as they are.
    /// </summary>
    public void Alloc(int n, int cap = 8)
    {
        U = new double[cap, n, 3]; W = new double[cap, n, 3]; O = new double[cap, n, 3];
        H = new double[cap, n, 4];
        M = 0;
    }
    /// <summary>
    /// Buffers and the two lists are copied, but the rotations in R, F and J are shared.
    /// CentreDistance starts empty and Rec starts null.
    /// </summary>
    public Cluster Clone() => new()
    {
        F = F, J = J, Members = new(Members), R = new(R), M = M,
        U = (double[,,])U.Clone(), W = (double[,,])W.Clone(), O = (double[,,])O.Clone(),
        H = (double[,,])H.Clone(),
    };
}
