using System;
using System.Collections.Generic;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Geometry;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;

/// <summary>
/// Family canonicalization (§7.9.1/§7.9.2): the table with the canonical LCS roll ρ_F, the
/// canonicalization at preparation and the section frame and mirror of a member.
/// </summary>
internal static class Families
{
    /// <summary>
    /// A null roll means no canonical roll, so handedness is kept. Unknown names get (1, null), the
    /// same as Lu.
    /// </summary>
    static readonly Dictionary<string, (int Domain, double? Rho)> Table = new()
    {
        ["O"] = (0, 0.0), ["I"] = (2, 0.0), ["R"] = (2, 0.0), ["S"] = (4, 0.0),
        ["U"] = (1, 0.0), ["Ob"] = (0, 0.0), ["B"] = (2, 0.0), ["Q"] = (4, 0.0),
        ["Im"] = (1, Math.PI / 2.0), ["T"] = (1, Math.PI / 2.0),
        ["L"] = (1, Math.PI / 4.0), ["Lu"] = (1, null)
    };

    /// <summary>The family with the canonical roll ρ_F — (1, none) for the unknown ones.</summary>
    public static (int Domain, double? Rho) Of(string family) =>
        Table.TryGetValue(family, out var f) ? f : (1, null);

    /// <summary>The canonicalization at preparation (§7.9.1): when h != 0 and the family has a
    /// canonical roll, z ← R_d(−2ρ_F)z and h ← 0; otherwise z and h are kept.</summary>
    public static (double[] U, int V) Canonical(double[] d, double[] z, int h, string family)
    {
        var rho = Of(family).Rho;
        // After canonicalization h is 0. With ρ = 0 the rotation is the identity, and the same z
        // array is returned.
        if (h != 0 && rho.HasValue)
            // z rotated about d by −2ρ.
            return (rho.Value != 0.0 ? Vec.Rotate(d, z, -2.0 * rho.Value) : z, 0);
        return (z, h);
    }

    /// <summary>Canonical section frame (D, (S, f)) of a bar by its axis (spec §7.2): roll
    /// direction projected off D and normalized, f by handedness (reversed LCS →
    /// flip); then the canonicalization at preparation.</summary>
    public static (double[] D, double[] S, int F) SectionFrame(
        double[] d, double[] rollY, double[] rollZ, string family, bool lcsReversed)
    {
        var n = Vec.Norm(d);
        // A zero-length axis is copied unnormalized.
        var dn = n > 0.0 ? Vec.Scale(d, 1.0 / n) : Vec.Copy(d);
        var sy = Vec.Dot(rollY, dn);
        var sz = Vec.Dot(rollZ, dn);
        // Both roll vectors are projected off the axis so they are perpendicular to it. A roll
        // vector parallel to the axis leaves a zero projection that stays zero.
        var proj = Vec.Sub(rollY, Vec.Scale(dn, sy));
        var projZ = Vec.Sub(rollZ, Vec.Scale(dn, sz));
        var pn = Vec.Norm(proj);
        var zn = Vec.Norm(projZ);
        for (var q = 0; q < 3; q++)
        {
            if (pn > 0.0) proj[q] /= pn;
            if (zn > 0.0) projZ[q] /= zn;
        }
        // f = 1 when dn × proj points against the projected z axis.
        var cr = Vec.Cross(dn, proj);
        var f = 0;
        if (Vec.Dot(cr, projZ) < 0.0)
        {
            cr = Vec.Neg(cr);
            f = 1;
        }
        var crn = Vec.Norm(cr);
        // S is the cross product dn × proj, turned to agree with the projected z, not the roll
        // vector itself.
        var s = crn > 0.0 ? Vec.Scale(cr, 1.0 / crn) : cr;
        // A reversed LCS toggles f after the geometric test.
        if (lcsReversed) f = 1 - f;
        var cf = Canonical(dn, s, f, family);
        return (dn, cf.U, cf.V);
    }

    /// <summary>The (x,y)-mirror of a member (spec §7.2): Mx = M·d, Mz = −M·z
    /// (diag(−1,1,1)); then canonical with f ← 1 − f.</summary>
    public static (double[] Mx, double[] Mz, int Mf) MirrorMember(
        double[] d, double[] z, int h, string family)
    {
        var bx = Vec.Mul(M, d);
        // The mirror reverses handedness, so z is negated and h toggled before canonicalization,
        // which may reset it to 0.
        var bz = Vec.Neg(Vec.Mul(M, z));
        var cf = Canonical(bx, bz, 1 - h, family);
        return (bx, cf.U, cf.V);
    }

    /// <summary>The (x,y)-mirror matrix diag(−1,1,1), row-major.</summary>
    public static readonly double[,] M = new[,]
    {
        { -1.0, 0.0, 0.0 }, { 0.0, 1.0, 0.0 }, { 0.0, 0.0, 1.0 }
    };
}
