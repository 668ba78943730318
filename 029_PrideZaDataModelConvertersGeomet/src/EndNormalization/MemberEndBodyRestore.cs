/*
 * Decides whether the member end nearest a connection point still needs a work-plane cut, and
 * builds that cut. For picks the end and its outward axis direction through MemberEndNormalizer.
 * If normalization moved that end, it compares the move with the hold's growth or retreat limit.
 * If not, it measures the modelled end against the connection point along the outward direction.
 * The resulting Needed record is passed to BuildCut, which anchors a plane at the unchanged
 * modelled end. AtStartFor repeats the same end choice without working out a cut.
 */
using System;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Detects member ends that still need a cut and builds the cut that puts them back on the body.
/// </summary>
public static class MemberEndBodyRestore
{
	/// <summary>
	/// Smallest remaining offset that is worth a cut.
	/// </summary>
	private const double MinOffBy = 0.01;

	/// <summary>
	/// A normalization move below this counts as no move; the end is then measured against the
	/// connection point directly.
	/// </summary>
	private const double MinMove = 1.0 / 1000.0;

	/// <summary>
	/// The cut the end still needs, or <c>null</c> when it does not.
	/// </summary>
	public static Needed? For(
		Member member,
		global::PrideZa.DataModel.Geometric.Entities.MemberEndNormalization? startNormalization,
		global::PrideZa.DataModel.Geometric.Entities.MemberEndNormalization? endNormalization,
		FabricationHold hold,
		Point3D connectionPoint)
	{
		// A member without a usable axis never gets a cut.
		if (!MemberEndNormalizer.TryGetAxis(member, out var axis))
		{
			return null;
		}

		bool atStart = MemberEndNormalizer.IsStartNearer(axis, connectionPoint);
		Point3D modelled = atStart ? axis.StartPoint : axis.EndPoint;
		Vector3D outward = axis.Outward(atStart);

		// Each end has its own normalization record, chosen by the same nearest-end test.
		var normalization = atStart ? startNormalization : endNormalization;
		// A missing record, an unapplied one, or a move under MinMove in either direction all take
		// the unmoved path.
		if (normalization == null || !normalization.Applied || Math.Abs(normalization.Move) < MinMove)
		{
			// The end did not move: measure it against the connection point itself.
			return ForUnmovedEnd(member, hold, connectionPoint, atStart, modelled, outward);
		}

		// How far the move goes past what the hold allows for this end.
		bool grew = normalization.Move > 0.0;
		// For example, a growth of 0.5 against a growth limit of 0.3 leaves 0.2 to cut, flagged
		// with OffJoint false.
		double offBy = grew
			? normalization.Move - hold.GrowthLimitFor(member.Id, modelled, outward)
			: hold.RetreatLimitFor(member.Id, modelled, outward) - normalization.Move;

		// Anything under 0.01 means no cut, including a negative offBy when the move stays inside
		// the limit.
		return offBy < MinOffBy
			? null
			: new Needed(atStart, modelled, outward, grew, offBy, OffJoint: false);
	}

	private static Needed? ForUnmovedEnd(
		Member member,
		FabricationHold hold,
		Point3D connectionPoint,
		bool atStart,
		Point3D modelledEnd,
		Vector3D outward)
	{
		// An end that already has an imported cut is left alone.
		if (hold.HasImportedCut(member.Id, atStart))
		{
			return null;
		}

		// Positive when the modelled end already sits beyond the connection point.
		double beyond = Geometry3DMath.Dot(Geometry3DMath.Subtract(modelledEnd, connectionPoint), outward);
		// For example, beyond -0.05 gives OffBy 0.05 with Grew true, while beyond 0.005 falls
		// under MinOffBy and gives no cut.
		double offBy = Math.Abs(beyond);
		bool grew = beyond < 0.0;

		return offBy < MinOffBy
			? null
			: new Needed(atStart, modelledEnd, outward, grew, offBy, OffJoint: true);
	}

	/// <summary>
	/// The end <see cref="For"/> is interested in: the one closer to the connection point.
	/// <c>null</c> when the member is not analysable.
	/// </summary>
	public static bool? AtStartFor(Member member, Point3D connectionPoint)
	{
		// Uses the same axis test and nearest-end rule as For, so both always agree on which end
		// is meant.
		return !MemberEndNormalizer.TryGetAxis(member, out var axis)
			? (bool?)null
			: MemberEndNormalizer.IsStartNearer(axis, connectionPoint);
	}

	/// <summary>
	/// The cut that restores the end: a work-plane cut through the modelled end, its normal
	/// pointing outward along the member axis.
	/// </summary>
	internal static CutByWorkPlane BuildCut(Member member, Needed restore)
	{
		var end = restore.AtStart ? "start" : "end";
		// Grew selects "Trim" and its absence selects "Extend"; the text only appears in the
		// names.
		var action = restore.Grew ? "Trim" : "Extend";
		// The plane passes through the modelled end with the outward normal; OffBy is not used to
		// place it.
		return new CutByWorkPlane
		{
			Name = $"{action} {member.Name} {end}",
			ModifiedObject = member,
			Direction = CutOrientation.SameAsElementAxis,
			ExtendBeforeCut = true,
			CuttingObject = new WorkPlane
			{
				Name = $"{action} {member.Name} {end} plane",
				PlanePoint = restore.ModelledEnd,
				NormalVector = restore.Outward
			}
		};
	}

	/// <summary>
	/// What an end needs and where the cut is anchored.
	/// </summary>
	/// <param name="AtStart">Which end of the member.</param>
	/// <param name="ModelledEnd">The unchanged end; the cut starts from its current place.</param>
	/// <param name="Outward">Outward along the member axis.</param>
	/// <param name="Grew">True when the cut trims the body, false when it extends it.</param>
	/// <param name="OffBy">How far the end is off, the length of the cut.</param>
	/// <param name="OffJoint">True when the end was not moved by normalization.</param>
	public readonly record struct Needed(
		bool AtStart,
		Point3D ModelledEnd,
		Vector3D Outward,
		bool Grew,
		double OffBy,
		bool OffJoint);
}
