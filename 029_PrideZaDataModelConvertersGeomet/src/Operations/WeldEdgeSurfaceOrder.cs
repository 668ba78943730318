using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;
using static PrideZa.DataModel.Converters.Geometric.Operations.Common.OperationConverterHelpers;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

internal static class WeldEdgeSurfaceOrder
{
	/// <summary>
	/// Greatest distance, in metres, between the named member's chord end and a candidate's chord
	/// end for the candidate to count as attaching there.
	/// </summary>
	private const double SpliceGapMetres = 0.05;

	/// <summary>
	/// A candidate's direction must be within about 10 degrees of the outward direction, since the
	/// arccosine of 0.985 is roughly 9.9 degrees.
	/// </summary>
	private const double CollinearCosine = 0.985;

	// Containment margin for the line parameter: an anchor whose parameter along a chord lies more than this outside that chord
	// lies outside the chord's body.
	private const double ChordEndMarginMetres = 0.02;

	/// <summary>
	/// Resolves the two operands of a converter weld into edge-then-surface order:
	/// a plate edge on a tube wall leads the member, a member the weld's plate does not cross or that is cut against the plate leads the plate,
	/// a surface plate follows, an edge plate leads, and between two members the one that is part of the connection or cut at the weld leads.
	/// Only the swap order is decided here — the original operands are put back, never a corrected copy.
	/// When neither rule discriminates, the operands keep the source order.
	/// </summary>
	internal static (Entity First, Entity Second) ResolveEdgeSurfaceOrder(Entity part0, Entity part1, Weld weld, ISourceCrossSectionGeometryFactory geometryFactory, IReadOnlyList<CutByWorkPlane> connectionCuts, IReadOnlyDictionary<Guid, Entity> memberGeometricEntities, IConnectionConverterLogger logger, string connectionName, IReadOnlySet<Guid> cutPlateIds, out TubeWallWeld.Reading tubeWall)
	{
		// The out value must be set on every path. It is only non-null when the plate-on-tube-wall
		// rule decides the order.
		tubeWall = null;
		Member member = part0 as Member ?? part1 as Member;
		Plate plate = part0 as Plate ?? part1 as Plate;

		if (member != null && plate != null)
		{
			TubeWallWeld.Reading reading = TubeWallWeld.Read(plate, member, weld, memberGeometricEntities, cutPlateIds);
			if (reading != null)
			{
				logger.WeldPlateEdgeOnTubeWall(connectionName, weld.Name, plate.Name, member.Name, reading.EdgeIndex, reading.SegmentCount, reading.PlateIsCut, reading.Measurement);
				// A cut plate's reading is logged but does not decide the order; the method falls
				// through to the rules below.
				if (!reading.PlateIsCut)
				{
					tubeWall = reading;
					return (plate, member);
				}
			}
		}

		// Evaluation short-circuits, so the cut is only classified and logged when the plate index
		// is non-negative.
		if (member != null && plate != null
			&& (ComputeWeldMemberPlateIndex(member, weld, geometryFactory, false) < 0
				|| ReadMemberCutAgainstPlate(member, plate, weld, connectionCuts, logger, connectionName) == WeldMemberCut.Bites))
		{
			return (member, plate);
		}

		// Surface checks run before Edge checks. Two surfaces, two edges, or two non-plates fall
		// through to the rules that follow.
		WeldPlateRole? role0 = PlateRole(part0, weld);
		WeldPlateRole? role1 = PlateRole(part1, weld);
		if (role0 == WeldPlateRole.Surface && role1 != WeldPlateRole.Surface)
		{
			return (part1, part0);
		}

		if (role1 == WeldPlateRole.Surface && role0 != WeldPlateRole.Surface)
		{
			return (part0, part1);
		}

		if (role0 == WeldPlateRole.Edge && role1 != WeldPlateRole.Edge)
		{
			return (part0, part1);
		}

		if (role1 == WeldPlateRole.Edge && role0 != WeldPlateRole.Edge)
		{
			return (part1, part0);
		}

		// A plate meeting another plate edge to edge at its outside face is the edge plate.
		if (part0 is Plate plate0 && part1 is Plate plate1)
		{
			switch (ResolvePlatePlateEdgeSurface(plate0, plate1))
			{
				case PlatePlateWeldOrder.Part0IsEdge:
					return (part0, part1);
				case PlatePlateWeldOrder.Part1IsEdge:
					return (part1, part0);
			}
		}

		// A member that is part of the connection, or else cut by a workplane at the weld, comes first.
		if (part0 is Member member0 && part1 is Member member1)
		{
			// Connection membership outranks a workplane cut, and the cut is only consulted when
			// both members agree on membership.
			bool part0IsPartOfConneciton = IsPartOfConnection(member0, memberGeometricEntities);
			bool part1IsPartOfConneciton = IsPartOfConnection(member1, memberGeometricEntities);
			if (part0IsPartOfConneciton != part1IsPartOfConneciton)
			{
				return part0IsPartOfConneciton ? (part0, part1) : (part1, part0);
			}

			bool part0IsCut = IsMemberCutAtWeld(member0, weld, connectionCuts);
			bool part1IsCut = IsMemberCutAtWeld(member1, weld, connectionCuts);
			if (part0IsCut != part1IsCut)
			{
				return part0IsCut ? (part0, part1) : (part1, part0);
			}
		}

		// A null role means the part is not a plate.
		logger.WeldOrderUnresolved(connectionName, weld.Name, $"role0={role0?.ToString() ?? "NotPlate"} role1={role1?.ToString() ?? "NotPlate"}; keeping input order");
		return (part0, part1);
	}

	/// <summary>
	/// Reads how the member is cut against the weld's plate, logging the cut when it is resolved.
	/// </summary>
	private static WeldMemberCut ReadMemberCutAgainstPlate(Member member, Plate plate, Weld weld, IReadOnlyList<CutByWorkPlane> connectionCuts, IConnectionConverterLogger logger, string connectionName)
	{
		WeldMemberCutResult result = ClassifyWeldMemberCut(member, plate, weld, connectionCuts);
		if (result.Cut != WeldMemberCut.None)
		{
			logger.WeldMemberCutResolved(connectionName, weld.Name, result.Cut.ToString(), result.ToString());
		}

		return result.Cut;
	}

	/// <summary>
	/// A member is part of the connection when it carries the connected role, or when the geometry it resolves to is a stiffening member operation.
	/// </summary>
	internal static bool IsPartOfConnection(Member member, IReadOnlyDictionary<Guid, Entity> memberGeometricEntities)
	{
		return member.ConnectedMemberType == ConnectedElementRole.Connected || ResolveMember(member, memberGeometricEntities) is StiffeningMemberOperation;
	}

	internal static WeldPlateRole? PlateRole(Entity sourcePart, Weld weld)
	{
		return sourcePart is Plate plate ? ClassifyWeldPlateRole(plate, weld) : (WeldPlateRole?)null;
	}

	/// <summary>
	/// Replaces each operand of the weld that resolves to a plate the weld neither meets at a face nor at its edge by another plate of the connection
	/// that is not an operand of the weld and that the weld meets.
	/// A weld path names the plate by part index while the source content owns the join; where the path disagrees with the content the index can read a plate
	/// the weld does not touch, which only geometry can tell — no other reading of the source weld exists.
	/// A surface plate is preferred, then the plate with the smallest face gap; with none the operand is left as read, and a plate the weld meets stays as read.
	/// </summary>
	internal static (Entity First, Entity Second) CorrectPlateOperandsByGeometry(Weld weld, IReadOnlyList<Plate> connectionPlates, IConnectionConverterLogger logger, string connectionName)
	{
		// ElementAtOrDefault gives null for a weld with fewer parts, and a null operand is
		// returned unchanged.
		Entity first = CorrectPlateOperandByGeometry(weld.ConnectedParts.ElementAtOrDefault(0), otherOperand: null, weld, connectionPlates, logger, connectionName);
		// Passing the already corrected first operand stops the same replacement plate being
		// chosen for both operands.
		Entity second = CorrectPlateOperandByGeometry(weld.ConnectedParts.ElementAtOrDefault(1), first, weld, connectionPlates, logger, connectionName);
		return (first, second);
	}

	private static Entity CorrectPlateOperandByGeometry(Entity operand, Entity otherOperand, Weld weld, IReadOnlyList<Plate> connectionPlates, IConnectionConverterLogger logger, string connectionName)
	{
		// Without connection plates, the operands are left as read.
		if (connectionPlates == null || operand is not Plate path)
		{
			return operand;
		}

		if (ClassifyWeldPlateRole(path, weld) != WeldPlateRole.Off)
		{
			return operand;
		}

		// Candidates exclude both original operands and the first operand's replacement. Because
		// orderby is stable, ties on role and gap keep the order of connectionPlates.
		Plate replacement = (from plate in connectionPlates
							 where plate.Id != otherOperand?.Id && weld.ConnectedParts.All(part => part.Id != plate.Id)
							 let role = ClassifyWeldPlateRole(plate, weld)
							 where role != WeldPlateRole.Off
							 orderby role == WeldPlateRole.Surface ? 0 : 1, WeldPlateFaceGap(plate, weld)
							 select plate).FirstOrDefault();
		if (replacement is null)
		{
			return operand;
		}

		logger.WeldPlateOperandCorrected(connectionName, weld.Name, path.Name, replacement.Name);
		return replacement;
	}

	/// <summary>
	/// Replaces each member operand of the weld that resolves to no held member by the held member continuing past its end.
	/// A path names the member by part index while the source content owns the join; where the path disagrees with the content the index can read a member
	/// that is no longer held, which only geometry can tell — no other reading of the source weld exists.
	/// The replacement is the member found from the weld's anchor (<see cref="ContinuationBeyondEnd"/>) only when the weld acts at one of its faces;
	/// with none the operand is left as read, and a held member stays as read.
	/// </summary>
	internal static Weld CorrectMemberOperandsByGeometry(Weld weld, IReadOnlyList<Member> heldMembers, ISourceCrossSectionGeometryFactory geometryFactory, IConnectionConverterLogger logger, string connectionName)
	{
		Point3D anchor = WeldAnchor(weld);
		// Replacements go into a copy, so the incoming weld is only replaced by a new record when
		// something changed.
		Entity[] parts = weld.ConnectedParts.ToArray();
		bool changed = false;
		for (int i = 0; i < parts.Length; i++)
		{
			if (parts[i] is not Member named)
			{
				continue;
			}

			if (heldMembers.Any(held => held.Id == named.Id))
			{
				// A member that resolves to a held member is kept as read: only a member no longer held is replaced by its held continuation.
				continue;
			}

			Member continuation = ContinuationBeyondEnd(named, anchor, heldMembers);
			// A continuation that is already an operand is skipped, so a member is never welded to
			// itself.
			if (continuation == null || parts.Any(part => part.Id == continuation.Id))
			{
				continue;
			}

			// A continuation is only taken when the weld acts at one of its faces; otherwise the
			// rejection is logged and the operand stays as read.
			if (ComputeWeldMemberPlateIndex(continuation, weld, geometryFactory, false) < 0)
			{
				logger.WeldMemberOperandNotCorrected(connectionName, weld.Name, named.Name, continuation.Name);
				continue;
			}

			logger.WeldMemberOperandCorrected(connectionName, weld.Name, named.Name, continuation.Name);
			parts[i] = continuation;
			changed = true;
		}

		return changed ? weld with { ConnectedParts = EntityList.Create(parts.ToArray()) } : weld;
	}

	/// <summary>
	/// The held member continuing past the end of the weld's member named by the weld — the collinear sibling whose chord begins at that end.
	/// A spliced bar keeps one identity on each side of its seam, so only a continuation with a collinear chord counts; the null cases are the weld ending inside its member's
	/// body, a continuation that lies off the member's end axis even though attaching at its tip, and two distinct continuations where neither can be preferred.
	/// </summary>
	private static Member ContinuationBeyondEnd(Member named, Point3D anchor, IReadOnlyList<Member> heldMembers)
	{
		var chord = MemberChordEnds(named);
		if (chord == null)
		{
			return null;
		}

		var (chordEnd0, chordEnd1) = chord.Value;
		var along = Along(anchor, chordEnd0, chordEnd1);
		// A zero-length chord, or an anchor within 0.02 m of the chord's body, means the weld does
		// not lie past an end, so there is nothing to continue.
		if (along == null || along.Value.Param >= -ChordEndMarginMetres && along.Value.Param <= along.Value.Length + ChordEndMarginMetres)
		{
			return null;
		}

		// The weld lies past the chord end nearest the anchor.
		(Point3D end, Vector3D outward) = along.Value.Param < 0 ? (chordEnd0, Geometry3DMath.Subtract(chordEnd0, chordEnd1)) : (chordEnd1, Geometry3DMath.Subtract(chordEnd1, chordEnd0));
		Member continuation = null;
		foreach (Member candidate in heldMembers)
		{
			var candidateChord = MemberChordEnds(candidate);
			if (candidateChord == null)
			{
				continue;
			}

			(Point3D Other, Point3D Attach) candidateEnd = Geometry3DMath.Distance(candidateChord.Value.Begin, end) <= SpliceGapMetres ? (candidateChord.Value.End, candidateChord.Value.Begin) : (candidateChord.Value.Begin, candidateChord.Value.End);
			if (Geometry3DMath.Distance(candidateEnd.Attach, end) > SpliceGapMetres)
			{
				continue;
			}

			var candidateAlong = Along(anchor, candidateEnd.Attach, candidateEnd.Other);
			// The anchor must lie on the candidate's chord, within the margin. Because
			// candidateAlong.Length equals |Other - Attach|, the dot test reads cos(angle) >=
			// 0.985 against the outward direction.
			if (candidateAlong == null
				|| candidateAlong.Value.Param < -ChordEndMarginMetres || candidateAlong.Value.Param > candidateAlong.Value.Length + ChordEndMarginMetres
				|| Geometry3DMath.Dot(Geometry3DMath.Subtract(candidateEnd.Other, candidateEnd.Attach), outward) < CollinearCosine * candidateAlong.Value.Length * Geometry3DMath.Magnitude(outward))
			{
				continue;
			}

			// A second match makes the choice ambiguous, so the method returns at once without
			// looking at further candidates.
			if (continuation != null)
			{
				return null;
			}

			continuation = candidate;
		}

		return continuation;
	}

	/// <summary>Parameter of <paramref name="point"/> along the segment, in the segment's units, and the segment's length.</summary>
	private static (double Param, double Length)? Along(Point3D point, Point3D from, Point3D to)
	{
		var delta = Geometry3DMath.Subtract(to, from);
		var length = Geometry3DMath.Magnitude(delta);
		// The tolerance guards the division. For example, from (0,0,0) to (2,0,0) with point
		// (3,1,0) gives Param 3 and Length 2, so the point lies 1 m past the end.
		return length < 1e-9 ? null : (Geometry3DMath.Dot(Geometry3DMath.Subtract(point, from), delta) / length, length);
	}

	/// <summary>The transfer-geometry entity the weld's member resolves to, or null when no mapping exists.</summary>
	internal static Entity ResolveMember(Member member, IReadOnlyDictionary<Guid, Entity> memberGeometricEntities)
	{
		// A null map yields null, the same as a missing entry.
		return memberGeometricEntities?.GetValueOrDefault(member.Id);
	}
}
