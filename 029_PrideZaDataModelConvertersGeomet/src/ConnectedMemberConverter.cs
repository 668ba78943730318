/*
 * Turns one source member, already classified by connection detection, into the geometric entity
 * that represents it in a connection. Convert dispatches on the detected role. Structural members
 * become a ConnectedMember wrapping the imported geometric member. Stiffening and negative-volume
 * members become operations positioned relative to the connection point. Both operation paths take
 * the cross-section from the first segment's start, derive placement through AddedMemberPlacement
 * using the injected segment position source, and share BuildAddedMemberPositioning.
 */
namespace PrideZa.DataModel.Converters.Geometric;

using System;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

public class ConnectedMemberConverter
{
	private readonly IConnectedMemberConverterLogger _connectedLogger;
	private readonly IStiffeningMemberConverterLogger _stiffeningLogger;
	private readonly INegativeVolumeMemberConverterLogger _negativeLogger;
	private readonly SegmentPositionSource _positions;

	/// <summary>
	/// The one loggers object is stored under three interfaces, so it must implement all three.
	/// When no position source is passed, a new SegmentPositionSource is created.
	/// </summary>
	public ConnectedMemberConverter(
		IGeomModelConvertersLoggers loggers, SegmentPositionSource positions = null)
	{
		_connectedLogger = loggers;
		_stiffeningLogger = loggers;
		_negativeLogger = loggers;
		_positions = positions ?? new SegmentPositionSource();
	}

	/// <summary>
	/// The structural and stiffening flags are tested before the exact role match, so a member
	/// flagged both structural and stiffening becomes a ConnectedMember.
	/// </summary>
	public Entity Convert(IConverterContext<Entity, Entity> ctx,
		Member member,
		DetectedMember detectedMember,
		Point3D connectionPoint)
	{
		// Any role outside these three kinds throws, so new roles need a branch here.
		return detectedMember.Role switch
		{
			_ when detectedMember.IsStructural
				=> ConvertToConnectedMember(ctx, member, detectedMember),
			_ when detectedMember.IsStiffening
				=> ConvertToStiffeningMemberOperation(ctx, member, connectionPoint),
			ConnectedElementRole.NegativeVolumeMember
				=> ConvertToNegativeVolumeMemberOperation(ctx, member, connectionPoint),
			_
				=> throw new InvalidOperationException($"Unknown role: {detectedMember.Role}"),
		};
	}

	/// <summary>
	/// Geometry comes from the member imported through the context. The continuity and bearing
	/// flags are copied straight from detection.
	/// </summary>
	private ConnectedMember ConvertToConnectedMember(IConverterContext<Entity, Entity> ctx,
		Member member,
		DetectedMember detectedMember)
	{
		_connectedLogger.ConnectedMemberStarted(member.Id);

		var geomMember = ctx.Import<PrideZa.DataModel.Geometric.Entities.Member>(member);

		var connectedMemberGeom = new ConnectedMember()
		{
			IsContinuous = detectedMember.IsContinuous,
			IsBearing = detectedMember.IsBearing,
			OrderInTopology = -1,
			Member = geomMember
		};

		_connectedLogger.ConnectedMemberProps(detectedMember.IsContinuous);
		_connectedLogger.ConnectedMemberSucceeded(connectedMemberGeom.Id);

		return connectedMemberGeom;
	}

	private StiffeningMemberOperation ConvertToStiffeningMemberOperation(
		IConverterContext<Entity, Entity> ctx,
		Member member,
		Point3D connectionPoint)
	{
		string opName = $"StiffeningMember {member.Id}";
		_stiffeningLogger.StiffeningMemberStarted(opName);

		// Only the first segment is read. An empty segment list, or a null first entry, stops
		// conversion with an exception.
		var startingSegment = member.MemberSegments.Count > 0 ? member.MemberSegments[0] : null;
		if (startingSegment == null)
			throw new InvalidOperationException($"Member {member.Name} has no segments.");

		var crosssection = ctx.Import<CrossSections.CrossSection>(startingSegment.StartCrossSection);
		// ShapeOf yields null for anything but a single-component cross-section, so placement then
		// runs without a resolved shape.
		var placement = AddedMemberPlacement.Of(member, _positions.Current.Of, resolvedShape: ShapeOf(crosssection));

		// Only MirrorY follows the source member. Length2 and MirrorZ are fixed, and the weld is
		// explicitly set to none.
		var operation = new StiffeningMemberOperation
		{
			Name = member.Name,
			IsActive = true,
			CrossSection = crosssection,
			Length1 = placement.Length,
			Length2 = 0,
			MirrorY = member.MirrorY,
			MirrorZ = false,
			Positioning = BuildAddedMemberPositioning(member, placement, connectionPoint),
			Weld = OperationConverterHelpers.CreateNoWeld(),
		};

		_stiffeningLogger.StiffeningMemberSucceeded(operation.Id, opName);
		return operation;
	}

	private NegativeVolumeMemberOperation ConvertToNegativeVolumeMemberOperation(
		IConverterContext<Entity, Entity> ctx,
		Member member,
		Point3D connectionPoint)
	{
		string opName = $"NegativeVolumeMember {member.Id}";
		_negativeLogger.NegativeVolumeMemberStarted(opName);

		var startingSegment = member.MemberSegments.Count > 0 ? member.MemberSegments[0] : null;
		if (startingSegment == null)
			throw new InvalidOperationException($"Member {member.Name} has no segments.");

		var crosssection = ctx.Import<CrossSections.CrossSection>(startingSegment.StartCrossSection);
		var placement = AddedMemberPlacement.Of(member, _positions.Current.Of, resolvedShape: ShapeOf(crosssection));

		// Unlike the stiffening path, MirrorY is forced off whatever the member's setting, and no
		// weld is assigned.
		var operation = new NegativeVolumeMemberOperation
		{
			Name = member.Name,
			IsActive = true,
			CrossSection = crosssection,
			Length1 = placement.Length,
			Length2 = 0,
			MirrorY = false,
			MirrorZ = false,
			Positioning = BuildAddedMemberPositioning(member, placement, connectionPoint),
		};

		_negativeLogger.NegativeVolumeMemberSucceeded(operation.Id, opName);
		return operation;
	}

	private static Shape ShapeOf(CrossSections.CrossSection crossSection)
		=> (crossSection as SingleComponentCrossSection)?.Shape;

	/// <summary>
	/// Both angles stay zero because orientation is carried by the three placement axes plus the
	/// member's LCS rotation.
	/// </summary>
	private static AddedMemberJointPositioning BuildAddedMemberPositioning(Member source,
		AddedMemberPlacement placement,
		Point3D connectionPoint)
	{
		// The insert point is the placement end taken relative to the connection point. For
		// example, end (5, 2, 0) with connection (3, 2, 0) gives (2, 0, 0).
		Point3D insertPoint = new(
			placement.End.X - connectionPoint.X,
			placement.End.Y - connectionPoint.Y,
			placement.End.Z - connectionPoint.Z);

		return new AddedMemberJointPositioning
		{
			AngleAlpha = 0,
			AngleBeta = 0,
			RotationRx = source.RotationLcs,
			InsertPoint = insertPoint,
			Eccentricity = placement.Eccentricity,
			PlacementDefinition = StiffeningMemberPlacement.BeginAtPoint_InsertPoint,
			AxisX = placement.Axes.XAxis,
			AxisY = placement.Axes.YAxis,
			AxisZ = placement.Axes.ZAxis,
		};
	}
}
