/*
 * Turns the eccentricities assigned to a member's start and end into two offset vectors, an
 * insertion point and the system those vectors are expressed in. GetEccentricity chooses a path by
 * which end ids are positive, and the end records are then fetched from the shared cache. Any
 * combination the mapping does not cover falls back to zero offsets at the middle centre in the
 * section local system. Insertion points pass through GetInsertionPoint, which mirrors them when
 * local z points down. Offsets given outside the member-local system pass through
 * ConvertGlobalVector, which follows the cache's global axes orientation.
 */
using System;
using Zennefen.Api.Rfem.TypesForMembers;
using SyneLin.OpenModel.Model;
using PrideZa.BimApi;

namespace PrideZa.ZennefenGrpcLink.Utils;

internal class EccentricityHelper : IEccentricityHelper
{
	/// <summary>
	/// Supplies eccentricity records by id and the import parameters that set axis orientation for
	/// insertion points and offsets.
	/// </summary>
	private readonly IZennefenCache _zennefenCache;

	public EccentricityHelper(IZennefenCache zennefenCache)
	{
		_zennefenCache = zennefenCache;
	}

	/// <summary>
	/// ecc1 belongs to the member start and ecc2 to its end; an id of zero or below counts as no
	/// eccentricity at that end.
	/// </summary>
	public (IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) GetEccentricity(
		Zennefen.Api.Rfem.StructureCore.Member member)
	{
		if (member.MemberEccentricityStart > 0 && member.MemberEccentricityEnd > 0)
		{
			return GetEccFromBothEnds(member.MemberEccentricityStart, member.MemberEccentricityEnd);
		}

		if (member.MemberEccentricityStart > 0)
		{
			return GetEccFromSingleEnd(member.MemberEccentricityStart, true);
		}

		if (member.MemberEccentricityEnd > 0)
		{
			return GetEccFromSingleEnd(member.MemberEccentricityEnd, false);
		}

		return DefaultEcc();
	}

	/// <summary>
	/// Fallback for every case that is not mapped: zero offsets at both ends, middle centre
	/// insertion and section local reference.
	/// </summary>
	private static (IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) DefaultEcc()
	{
		return (new IdeaVector3D(0, 0, 0), new IdeaVector3D(0, 0, 0), InsertionPoints.MiddleCenter, EccentricityReference.SectionLocalSystem);
	}

	/// <summary>
	/// Maps one end's eccentricity and leaves the other end's vector zero. Records with transverse
	/// or axial offset active, or specified by cross-section alignment, give the default instead.
	/// </summary>
	private (IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) GetEccFromSingleEnd(
		int eccId, bool isBegin)
	{
		var zennefenEccentricity = _zennefenCache.GetEccentricity(eccId);
		if (zennefenEccentricity == null)
		{
			return DefaultEcc();
		}

		if (zennefenEccentricity.TransverseOffsetActive || zennefenEccentricity.AxialOffsetActive)
		{
			return DefaultEcc();
		}

		if (zennefenEccentricity.SpecificationType == MemberEccentricity.Types.SpecificationType.Cross_Section)
		{
			return DefaultEcc();
		}

		// Only the Absolute_Offsets specification sets the insertion point; for other
		// specification types it keeps the enum's default value.
		InsertionPoints insertionPoint = default;
		IdeaVector3D noEcc = new IdeaVector3D(0, 0, 0);
		if (zennefenEccentricity.SpecificationType == MemberEccentricity.Types.SpecificationType.Absolute_Offsets)
		{
			insertionPoint = GetInsertionPoint(zennefenEccentricity);
			// An off-centre alignment at this single end drops the whole eccentricity, offsets
			// included.
			if (insertionPoint != InsertionPoints.MiddleCenter)
			{
				return DefaultEcc();
			}
		}

		var (ecc, eccRef) = ProcessAbsoluteEcc(zennefenEccentricity);
		// isBegin decides which slot gets the vector, so the start offset lands in ecc1 and the
		// end offset in ecc2.
		if (isBegin)
		{
			return (ecc, noEcc, insertionPoint, eccRef);
		}

		return (noEcc, ecc, insertionPoint, eccRef);
	}

	/// <summary>
	/// Both ends must agree on specification type, insertion point and coordinate system; a missing
	/// record, any mismatch or any active transverse or axial offset returns the default.
	/// </summary>
	private (IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) GetEccFromBothEnds(
		int eccBeginId, int eccEndId)
	{
		var zennefenEccBegin = _zennefenCache.GetEccentricity(eccBeginId);
		var zennefenEccEnd = _zennefenCache.GetEccentricity(eccEndId);
		if (zennefenEccBegin == null || zennefenEccEnd == null)
		{
			return DefaultEcc();
		}

		if (zennefenEccBegin.SpecificationType != zennefenEccEnd.SpecificationType)
		{
			return DefaultEcc();
		}

		if (zennefenEccBegin.TransverseOffsetActive || zennefenEccBegin.AxialOffsetActive ||
		    zennefenEccEnd.TransverseOffsetActive || zennefenEccEnd.AxialOffsetActive)
		{
			return DefaultEcc();
		}

		IdeaVector3D noEcc = new IdeaVector3D(0, 0, 0);
		// The Cross_Section path returns with this member specification reference; for
		// specification types other than the two handled below, the insertion point stays middle
		// centre.
		EccentricityReference eccReference = EccentricityReference.MemberSpecificationSystem;
		InsertionPoints insertionPoint = InsertionPoints.MiddleCenter;

		// Cross-section alignment yields only an insertion point, with zero offset vectors at both
		// ends.
		if (zennefenEccBegin.SpecificationType == MemberEccentricity.Types.SpecificationType.Cross_Section)
		{
			var insertionPointBegin = GetInsertionPoint(zennefenEccBegin);
			var insertionPointEnd = GetInsertionPoint(zennefenEccEnd);
			if (insertionPointBegin != insertionPointEnd)
			{
				return DefaultEcc();
			}

			return (noEcc, noEcc, insertionPointBegin, eccReference);
		}

		if (zennefenEccBegin.SpecificationType == MemberEccentricity.Types.SpecificationType.Absolute_Offsets)
		{
			var insertionPointBegin = GetInsertionPoint(zennefenEccBegin);
			var insertionPointEnd = GetInsertionPoint(zennefenEccEnd);
			if (insertionPointBegin != insertionPointEnd)
			{
				return DefaultEcc();
			}

			insertionPoint = insertionPointBegin;
		}

		// Both ends' offsets are returned under one reference, so their coordinate systems must
		// map to the same one.
		var eccRefBegin = GetEccentricityReference(zennefenEccBegin.CoordinateSystem);
		var eccRefEnd = GetEccentricityReference(zennefenEccEnd.CoordinateSystem);
		if (eccRefBegin != eccRefEnd)
		{
			return DefaultEcc();
		}

		eccReference = eccRefBegin;

		var (ecc1, ecc2) = ProcessAbsoluteEcc(zennefenEccBegin, zennefenEccEnd, eccReference);

		return (ecc1, ecc2, insertionPoint, eccReference);
	}

	/// <summary>
	/// Maps horizontal L, C, R and vertical T, C, B alignment onto the nine-point grid; a pair
	/// outside the switch leaves the enum's default value.
	/// </summary>
	private InsertionPoints GetInsertionPoint(MemberEccentricity zennefenEcc)
	{
		var insert = (zennefenEcc.HorizontalCrossSectionAlignment, zennefenEcc.VerticalCrossSectionAlignment);

		InsertionPoints insertionPoint = default;

		switch (insert)
		{
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.L,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.T):
				insertionPoint = InsertionPoints.TopLeft;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.L,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.C):
				insertionPoint = InsertionPoints.MiddleLeft;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.L,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.B):
				insertionPoint = InsertionPoints.BottomLeft;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.C,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.T):
				insertionPoint = InsertionPoints.TopCenter;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.C,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.C):
				insertionPoint = InsertionPoints.MiddleCenter;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.C,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.B):
				insertionPoint = InsertionPoints.BottomCenter;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.R,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.T):
				insertionPoint = InsertionPoints.TopRight;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.R,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.C):
				insertionPoint = InsertionPoints.MiddleRight;
				break;
			case (MemberEccentricity.Types.HorizontalCrossSectionAlignment.R,
				MemberEccentricity.Types.VerticalCrossSectionAlignment.B):
				insertionPoint = InsertionPoints.BottomRight;
				break;
		}

		// For ZDown the result is mirrored through the centre, for example TopLeft becomes
		// BottomRight.
		if (_zennefenCache.ImportParameters.LocalAxesOrientation == LocalAxesOrientation.ZDown)
		{
			return InvertInsertionPoint(insertionPoint);
		}

		return insertionPoint;
	}

	/// <summary>
	/// Only the member-local type maps to the section local system; every other coordinate system
	/// type counts as member specification.
	/// </summary>
	private static EccentricityReference GetEccentricityReference(Zennefen.Api.Common.CoordinateSystemRepresentation zennefenEccCoordSys)
	{
		EccentricityReference eccReference;
		if (zennefenEccCoordSys.Type == Zennefen.Api.Common.CoordinateSystemRepresentation.Types.CoordinateSystemType.MemberLocal)
		{
			eccReference = EccentricityReference.SectionLocalSystem;
		}
		else
		{
			eccReference = EccentricityReference.MemberSpecificationSystem;
		}

		return eccReference;
	}

	/// <summary>
	/// Single-end variant: the reference is derived from the record itself and returned together
	/// with the vector.
	/// </summary>
	private (IdeaVector3D ecc, EccentricityReference eccRef) ProcessAbsoluteEcc(MemberEccentricity zennefenEcc)
	{
		IdeaVector3D ecc = new IdeaVector3D(zennefenEcc.OffsetX, zennefenEcc.OffsetY, zennefenEcc.OffsetZ);
		var eccReference = GetEccentricityReference(zennefenEcc.CoordinateSystem);
		// Offsets in the member-local system are kept as entered; only the others follow the
		// global axes orientation.
		if (eccReference == EccentricityReference.MemberSpecificationSystem)
		{
			ecc = ConvertGlobalVector(_zennefenCache.ImportParameters.GlobalAxesOrientation, ecc.X, ecc.Y, ecc.Z);
		}

		return (ecc, eccReference);
	}

	/// <summary>
	/// Both-end variant: the caller has already checked that both ends share eccRef, so one
	/// conversion rule applies to both vectors.
	/// </summary>
	private (IdeaVector3D ecc1, IdeaVector3D ecc2) ProcessAbsoluteEcc(
		MemberEccentricity zennefenEccBegin,
		MemberEccentricity zennefenEccEnd,
		EccentricityReference eccRef)
	{
		IdeaVector3D ecc1 = new IdeaVector3D(zennefenEccBegin.OffsetX, zennefenEccBegin.OffsetY, zennefenEccBegin.OffsetZ);
		IdeaVector3D ecc2 = new IdeaVector3D(zennefenEccEnd.OffsetX, zennefenEccEnd.OffsetY, zennefenEccEnd.OffsetZ);

		if (eccRef == EccentricityReference.MemberSpecificationSystem)
		{
			ecc1 = ConvertGlobalVector(_zennefenCache.ImportParameters.GlobalAxesOrientation, ecc1.X, ecc1.Y, ecc1.Z);
			ecc2 = ConvertGlobalVector(_zennefenCache.ImportParameters.GlobalAxesOrientation, ecc2.X, ecc2.Y, ecc2.Z);
		}

		return (ecc1, ecc2);
	}

	/// <summary>
	/// ZDown flips y and z, so (1, 2, 3) becomes (1, -2, -3); any orientation other than ZUp and
	/// ZDown throws NotImplementedException.
	/// </summary>
	private static IdeaVector3D ConvertGlobalVector(GlobalAxesOrientation orientation, double x, double y, double z)
	{
		switch (orientation)
		{
			case GlobalAxesOrientation.ZUp:
				return new IdeaVector3D(x, y, z);
			case GlobalAxesOrientation.ZDown:
				return new IdeaVector3D(x, -y, -z);
			default:
				throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Point reflection through the section centre: corners swap diagonally, top and bottom centre
	/// swap, and middle left and right swap.
	/// </summary>
	private static InsertionPoints InvertInsertionPoint(InsertionPoints insertionPoint)
	{
		switch (insertionPoint)
		{
			case InsertionPoints.TopLeft:
				return InsertionPoints.BottomRight;
			case InsertionPoints.MiddleRight:
				return InsertionPoints.MiddleLeft;
			case InsertionPoints.BottomLeft:
				return InsertionPoints.TopRight;
			case InsertionPoints.TopCenter:
				return InsertionPoints.BottomCenter;
			case InsertionPoints.BottomCenter:
				return InsertionPoints.TopCenter;
			case InsertionPoints.TopRight:
				return InsertionPoints.BottomLeft;
			case InsertionPoints.MiddleLeft:
				return InsertionPoints.MiddleRight;
			case InsertionPoints.BottomRight:
				return InsertionPoints.TopLeft;
			// MiddleCenter maps to itself, as does any value not listed above.
			default:
				return InsertionPoints.MiddleCenter;
		}
	}
}
