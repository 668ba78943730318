/*
 * Builds the keys and equality tests that decide when bolt grids or member cuts from different
 * connections are one component. A bolt grid's key comes from its original model id when it has
 * one; otherwise it is a pipe-joined string of its sorted connected-part names, assembly id, flags
 * and coordinates rounded to six decimals. The key is null when any connected part cannot be
 * named. Cuts are grouped by the member they modify through BucketOf and compared pairwise with
 * AreSame. Parts are found through ConnectedPartConverter.FindInConnection, the lookup that
 * conversion also uses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// The keys and comparisons by which source components from different connections are taken as one component.
/// </summary>
internal static class ComponentIdentity
{
	/// <summary>
	/// Absolute tolerance for offsets, weld thicknesses and plane components in AreSame; key
	/// building rounds to six decimals instead.
	/// </summary>
	private const double Tolerance = 1e-6;

	/// <summary>The member a cut works on.</summary>
	public static Guid BucketOf(CutBase cut) => cut.ModifiedObject.Id;

	/// <summary>
	/// What identifies a bolt grid, or null when the input names no part it can be tied to.
	/// </summary>
	/// <remarks>
	/// A grid that carries an original model id is identified by it. Otherwise two grids meet this test
	/// when they agree on the parts they connect, the bolt assembly, where the grid is, where it points
	/// and how long it is.
	/// </remarks>
	public static string? BoltGridKeyOf(ConnectionData connection, SyneLin.OpenModel.Connection.BoltGrid grid)
	{
		// A grid whose part list is null or empty gets no key, so it is never matched with another
		// grid.
		if (grid.ConnectedParts is not { Count: > 0 })
		{
			return null;
		}

		var parts = new List<string>();
		foreach (var reference in grid.ConnectedParts)
		{
			var part = ConnectedPartKey(connection, reference);
			// One part that cannot be named makes the whole key null, so a key is never built from
			// part of the list.
			if (part is null)
			{
				return null;
			}

			parts.Add(part);
		}

		// Parts are checked before the original id is used, so a grid with an original id still
		// gets null when one of its parts cannot be named.
		if (!string.IsNullOrEmpty(grid.OriginalModelId))
		{
			return "boltgrid@" + grid.OriginalModelId;
		}

		// Sorting makes the key independent of listing order: ["plate@P2","member@7"] and
		// ["member@7","plate@P2"] both join to "member@7,plate@P2", because 'm' sorts before 'p'
		// ordinally.
		parts.Sort(StringComparer.Ordinal);
		// Positions keep their listed order, so the same bolts listed in another order give a
		// different key.
		return string.Join("|", new object[]
		{
			"boltgrid",
			string.Join(",", parts),
			grid.BoltAssembly?.Id.ToString(CultureInfo.InvariantCulture) ?? "none",
			grid.ShearInThread,
			grid.BoltInteraction,
			Round(grid.Length),
			Place(grid.Origin),
			Direction(grid.AxisX),
			Direction(grid.AxisY),
			Direction(grid.AxisZ),
			string.Join(";", (grid.Positions ?? new List<SyneLin.OpenModel.Geometry3D.Point3D>()).Select(Place)),
		});
	}

	/// <remarks>
	/// What names the part a bolt grid connects. A reference carries its element once the connection
	/// has been read, and otherwise the part itself is found again in that connection by Id, which is
	/// how ConnectedPartConverter resolves it. Two references to one part give the same name.
	/// </remarks>
	private static string? ConnectedPartKey(ConnectionData connection, ReferenceElement reference)
	{
		// The element already on the reference is used when present; only a null one is searched
		// for by Id in this connection.
		var element = reference.Element ?? ConnectedPartConverter.FindInConnection(connection, reference);
		if (element is PlateData plate)
		{
			// A plate without an original model id has no name, which makes the whole grid key
			// null.
			return string.IsNullOrEmpty(plate.OriginalModelId) ? null : "plate@" + plate.OriginalModelId;
		}

		if (element is BeamData beam)
		{
			// An added beam is named by its AddedMember's id and gets null when that is missing;
			// any other beam is named by its own Id.
			return beam.IsAdded
				? beam.AddedMember == null ? null : "member@" + beam.AddedMember.Id.ToString(CultureInfo.InvariantCulture)
				: "member@" + beam.Id.ToString(CultureInfo.InvariantCulture);
		}

		// Any other element type, or a reference not found in the connection, gives null.
		return null;
	}

	/// <summary>
	/// Rounds to six decimals, then prints in round-trip form with invariant culture, so 1.23456749
	/// becomes "1.234567" on any machine.
	/// </summary>
	private static string Round(double value) => Math.Round(value, 6).ToString("R", CultureInfo.InvariantCulture);

	/// <summary>
	/// A missing point or vector writes "none", so it only matches another missing one.
	/// </summary>
	private static string Place(SyneLin.OpenModel.Geometry3D.Point3D? p) => p == null ? "none" : $"{Round(p.X)},{Round(p.Y)},{Round(p.Z)}";

	private static string Direction(SyneLin.OpenModel.Geometry3D.Vector3D? v) => v == null ? "none" : $"{Round(v.X)},{Round(v.Y)},{Round(v.Z)}";

	/// <summary>Whether two cuts on the same member are the same end treatment.</summary>
	public static bool AreSame(CutBase a, CutBase b)
	{
		// Two parts that both name themselves must name the same part.
		if (NameDifferentComponents(a, b))
		{
			// When either cut has no original model id, the decision falls to the field comparison
			// below.
			return false;
		}

		// Only cuts of the same kind are compared field by field; a pair of different kinds
		// reaches default and is not the same.
		switch (a)
		{
			case CutByWorkPlane front when b is CutByWorkPlane back:
				return SameModifiedObject(front, back) && SamePlane(front, back);
			case CutByPlate front when b is CutByPlate back:
				// Plate cuts must also share the cutting plate, an offset within tolerance,
				// method, orientation and both welds.
				return SameModifiedObject(front, back)
					&& front.CuttingObject.Id == back.CuttingObject.Id
					&& SameOffset(front, back)
					&& front.Method == back.Method
					&& front.Orientation == back.Orientation
					&& SameWeld(front.Weld, back.Weld)
					&& SameWeld(front.FlangeWeld, back.FlangeWeld);
			case CutByMember front when b is CutByMember back:
				// Member cuts must match on everything plate cuts do, plus the plane on the
				// cutting member and the cut part.
				return SameModifiedObject(front, back)
					&& front.CuttingObject.Id == back.CuttingObject.Id
					&& SameOffset(front, back)
					&& front.Method == back.Method
					&& front.Orientation == back.Orientation
					&& front.PlaneOnCuttingObject == back.PlaneOnCuttingObject
					&& front.CutPart == back.CutPart
					&& SameWeld(front.Weld, back.Weld)
					&& SameWeld(front.FlangeWeld, back.FlangeWeld);
			default:
				return false;
		}
	}

	/// <returns>
	/// True when both parts name themselves and the names do not agree. Ordinal, so two names that
	/// differ in case name two parts.
	/// </returns>
	private static bool NameDifferentComponents(SourceComponent a, SourceComponent b) =>
		!string.IsNullOrEmpty(a.OriginalModelId)
		&& !string.IsNullOrEmpty(b.OriginalModelId)
		&& !string.Equals(a.OriginalModelId, b.OriginalModelId, StringComparison.Ordinal);

	/// <summary>
	/// Member, direction and ExtendBeforeCut must match exactly; no tolerance applies here.
	/// </summary>
	private static bool SameModifiedObject(CutBase a, CutBase b) =>
		a.ModifiedObject.Id == b.ModifiedObject.Id
		&& a.Direction == b.Direction
		&& a.ExtendBeforeCut == b.ExtendBeforeCut;

	private static bool SameOffset(CutBase a, CutBase b) => Math.Abs(a.Offset - b.Offset) <= Tolerance;

	/// <summary>
	/// Two missing welds match, one missing weld does not, and two present welds need the same type
	/// and thicknesses within 1e-6.
	/// </summary>
	private static bool SameWeld(Weld? a, Weld? b) =>
		(a == null && b == null) || (a != null && b != null && a.WeldType == b.WeldType && Math.Abs(a.Thickness - b.Thickness) <= Tolerance);

	/// <remarks>
	/// The plane is compared after the cut's offset has been applied to it.
	/// </remarks>
	private static bool SamePlane(CutByWorkPlane a, CutByWorkPlane b)
	{
		// Each plane is shifted by its own offset first, so cuts with different plane points or
		// offsets can still match when they give the same plane.
		var (normalA, offsetA) = Canonicalise(a);
		var (normalB, offsetB) = Canonicalise(b);
		// Normals are compared component by component, with no sign flip applied here.
		return Math.Abs(normalA.X - normalB.X) <= Tolerance
			&& Math.Abs(normalA.Y - normalB.Y) <= Tolerance
			&& Math.Abs(normalA.Z - normalB.Z) <= Tolerance
			&& Math.Abs(offsetA - offsetB) <= Tolerance;
	}

	private static (PrideZa.DataModel.Common.Geometry3D.Vector3D Normal, double Offset) Canonicalise(CutByWorkPlane cut) =>
		PrideZa.DataModel.Common.Geometry3D.Geometry3DMath.OffsetPlane(cut.CuttingObject.PlanePoint, cut.CuttingObject.NormalVector, cut.Offset);
}
