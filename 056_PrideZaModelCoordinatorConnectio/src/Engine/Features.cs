using System;
using System.Collections.Generic;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;
using System.Linq;
using System.Text.RegularExpressions;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>Everything that describes one reading, computed once.</summary>
sealed class Features
{
    public required int N { get; init; }
    public required double[,] D { get; init; }          // N×3 unit tangent
    public required double[,] S { get; init; } // N×3 section frame
    public required int[]    K { get; init; }      // family code
    public required bool[]   Cont { get; init; }     // continuous (null→false)
    public required int[]    Hand { get; init; }     // chirality
    public required string[] Family { get; init; }    // arrangement family
    public required double[] H { get; init; }       // height
    public required double[] W { get; init; }       // width
    public required double[] A { get; init; }       // area
    public required double[] Fy { get; init; }        // steel-grade yield (parsed from the material name, NaN if unstated)
    public required string[] Sec { get; init; }        // exact section identity
    public required string[] Mat { get; init; }         // exact material identity
    public required double[,] P { get; init; }      // N×3 reference point
    public bool Virtual { get; init; }    // part of an imported group
    public Features? MirrorOf { get; init; }

    /// <summary>
    /// Built fresh on every access. Each label joins the family, 1 or 0 for continuous, and the
    /// hand with '|'.
    /// </summary>
    public string[] Labels => Enumerable.Range(0, N)
        .Select(i => $"{Family[i]}|{(Cont[i] ? 1 : 0)}|{Hand[i]}").ToArray();

    // Token codes and content key, computed once here.  These must not allocate
    // on every pair the matcher visits.
    public int[] LabelCodes { get; private set; } = Array.Empty<int>();
    public double[] SecCodes { get; private set; } = Array.Empty<double>();
    public double[] MatCodes { get; private set; } = Array.Empty<double>();
    public string Key { get; private set; } = "";

    static readonly Regex GradeRx = new(
        @"^\s*([A-Za-z]+)\s*(\d+)", RegexOptions.CultureInvariant);
    static readonly Regex YieldRx = new(
        @"^\D*(\d+)", RegexOptions.CultureInvariant);

    // The yield of a steel grade.  "S355", "St355" and "S 355" are all 355.
    // NaN when the name carries no numeric grade.
    public static double YieldOf(string name)
    {
        // A leading letter run and digit run are rejoined without the gap and with the letters
        // upper-cased, so "s 355" and "S355" give the same grade text.
        var m = GradeRx.Match(name);
        var grade = m.Success ? m.Groups[1].Value.ToUpperInvariant() + m.Groups[2].Value : name;
        // When the name does not start with letters, the whole name is searched for its first
        // digit run, so a bare "355" still gives 355. A name with no digits gives NaN.
        var y = YieldRx.Match(grade);
        return y.Success
            ? double.Parse(y.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture)
            : double.NaN;
    }

    // The per-member quantities.
    public static Features Of(IReadOnlyList<MemberReading> members)
    {
        int n = members.Count;
        var D = new double[n, 3];
        var S = new double[n, 3];
        var K = new int[n];
        var Hand = new int[n];
        var P = new double[n, 3];
        var Cont = new bool[n];
        var H = new double[n];
        var W = new double[n];
        var A = new double[n];
        var Fy = new double[n];
        var Family = new string[n];
        var Sec = new string[n];
        var Mat = new string[n];

        for (int i = 0; i < n; i++)
        {
            var m = members[i];
            double norm = Vec.Norm(m.Direction);
            // A zero-length direction is copied as it is rather than divided by zero. That leaves
            // a zero tangent, and the point below is then kept unchanged.
            var d = norm > 0
                ? Vec.Scale(m.Direction, 1.0 / norm)
                : Vec.Copy(m.Direction);
            int fam = Families.Of(m.Shape.Family).Domain;

            K[i] = fam;
            var (_, sOrth, chi) = Families.SectionFrame(
                d, m.RollY, m.RollZ, m.Shape.Family, m.LcsReversed);

            // Removing the axial part makes P the same for any point taken along the member's
            // line. For example, point (3, 4, 0) on axis (1, 0, 0) gives (0, 4, 0).
            double along = Vec.Dot(m.Point, d);
            for (int k = 0; k < 3; k++)
            {
                D[i, k] = d[k];
                if (fam > 0) S[i, k] = sOrth[k];   // no section frame for a freeform member
                P[i, k] = m.Point[k] - along * d[k];  // point with its part along the axis removed
            }
            Cont[i] = m.Continuous;
            Hand[i] = chi;
            H[i] = m.Shape.Height;
            W[i] = m.Shape.Width;
            A[i] = m.Shape.Area;
            Fy[i] = YieldOf(m.Material);
            Family[i] = m.Shape.Family;
            Sec[i] = m.Section;
            Mat[i] = m.Material;
        }

        var f = new Features
        {
            N = n, D = D, S = S, K = K, Cont = Cont, Hand = Hand, Family = Family,
            H = H, W = W, A = A, Fy = Fy, Sec = Sec, Mat = Mat, P = P,
        };
        // The codes and key read the labels, so they are filled only after every row array is set.
        return f.WithCodes();
    }

    /// <summary>
    /// The mirror image of the layout: points map X → M·X, and each member's
    /// direction, section frame and hand are mirrored.
    /// </summary>
    public Features Mirror()
    {
        var Dm = new double[N, 3];
        var Sm = new double[N, 3];
        var Hm = new int[N];
        var Pm = new double[N, 3];
        for (int i = 0; i < N; i++)
        {
            var di = Row(D, i);
            var oi = K[i] > 0 ? Row(S, i) : Vec.AnyNormal(di);  // a freeform member has no roll either side of the mirror
            var (dm, sOrth, h) = Families.MirrorMember(di, oi, Hand[i], Family[i]);
            Hm[i] = h;
            // P goes through the same matrix for every member. K, Cont, family, sizes and
            // identities stay shared with this instance, because mirroring does not change them.
            var pm = Vec.Mul(Families.M, Row(P, i));
            for (int k = 0; k < 3; k++)
            {
                Dm[i, k] = dm[k];
                if (K[i] > 0) Sm[i, k] = sOrth[k];
                Pm[i, k] = pm[k];
            }
        }
        // The result starts with empty symmetry, achirality and floor caches, since those depend
        // on the geometry that has just changed. MirrorOf points to the first instance in the
        // chain with none, so mirroring a mirror refers back to that instance, not to the mirror.
        return new Features
        {
            N = N, D = Dm, S = Sm, K = K, Cont = Cont, Hand = Hm, Family = Family,
            H = H, W = W, A = A, Fy = Fy, Sec = Sec, Mat = Mat, P = Pm,
            Virtual = Virtual, MirrorOf = MirrorOf ?? this,
        }.WithCodes();
    }

    /// <summary>
    /// Returns a fresh three-element copy, so callers may change it without touching the table.
    /// </summary>
    public static double[] Row(double[,] m, int i) => new[] { m[i, 0], m[i, 1], m[i, 2] };

    /// <summary>One-off, when the features are built: turn every label into a
    /// number the matcher can compare without a string.</summary>
    public Features WithCodes()
    {
        var lab = Labels;
        // The prefixes keep a label, a section and a material with identical text from being the
        // same input to Codes.Of.
        LabelCodes = lab.Select(x => Codes.Of("label:" + x)).ToArray();
        SecCodes = Sec.Select<string, double>(x => Codes.Of("sec:" + x)).ToArray();
        MatCodes = Mat.Select<string, double>(x => Codes.Of("mat:" + x)).ToArray();
        // The key is the member count, then the labels in ordinal order, so it ignores member
        // order. For example, labels "B|0|1" and "A|1|0" give "2;A|1|0;B|0|1".
        Key = N + ";" + string.Join(";",
            lab.OrderBy(x => x, StringComparer.Ordinal));
        return this;
    }

    /// <summary>
    /// Clone with row arrays swapped out.
    /// </summary>
    public Features With(double[,]? d = null, double[,]? s = null, int[]? hand = null,
        double[,]? p = null, double[]? w = null, double[]? h = null, double[]? a = null,
        double[]? fy = null,
        bool? isVirtual = null) => new Features
        {
            N = N, D = d ?? D, S = s ?? S, K = K, Cont = Cont, Hand = hand ?? Hand, Family = Family,
            H = h ?? H, W = w ?? W, A = a ?? A, Fy = fy ?? Fy, Sec = Sec, Mat = Mat,
            P = p ?? P, Virtual = isVirtual ?? Virtual, MirrorOf = MirrorOf,
            SymCache = d == null && s == null && p == null && hand == null ? SymCache : new(),
            AchiralCache = d == null && s == null && p == null && hand == null ? AchiralCache : new(),
            FloorCache = d == null && s == null && p == null && hand == null ? FloorCache : new(),
            LabelCodes = LabelCodes, SecCodes = SecCodes, MatCodes = MatCodes, Key = Key,
        }.WithCodes();

    // The finest candidate symmetries for a layout, so they are not rebuilded
    // once per pair.
    public Dictionary<(bool, bool, bool), double[,,]> SymCache { get; init; } = new();
    /// <summary>
    /// When no geometry changes, With passes these dictionaries to its clone by reference, so an
    /// entry filled through one instance is seen by the other.
    /// </summary>
    public Dictionary<(bool, bool, bool), bool> AchiralCache { get; init; } = new();

    // A floor's aligned copy of the layout, memoised per orientation.
    public Dictionary<(bool, bool, bool), Prepared> FloorCache { get; init; } = new();
}
