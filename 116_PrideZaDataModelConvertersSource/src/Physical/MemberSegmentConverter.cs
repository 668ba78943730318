/*
 * Converts a one-dimensional element of the open model, together with the member that owns it,
 * into a MemberSegment entity. ConvertInternal checks its inputs and asks SectionsAtEnds for the
 * cross-section references at both ends. SectionsAtEnds uses LaidSpan to decide whether a tapered
 * member's span can replace the plain sections; when it cannot, a warning is logged and a
 * conversion note is added to the context. Cross-sections are imported through the converter
 * context. Segment geometry, local coordinate system, insertion point, eccentricities and
 * eccentricity reference go through the injected converters, and the logger brackets the whole
 * conversion with start and success entries.
 */
using System;
using System.Collections.Generic;
using Diag = PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using MemberSegment = PrideZa.DataModel.Source.Physical.Entities.MemberSegment;
using OpenCrossSection = SyneLin.OpenModel.CrossSection.CrossSection;
using Segment3D = PrideZa.DataModel.Common.Geometry3D.Segment3D;
using OpenSegment3D = SyneLin.OpenModel.Geometry3D.Segment3D;
using Vector3D = PrideZa.DataModel.Common.Geometry3D.Vector3D;
using Modelegy = PrideZa.DataModel;
using static PrideZa.DataModel.Converters.Source.Helpers.DiagnosticIdHelper;


namespace PrideZa.DataModel.Converters.Source.Physical
{
	// Inside the namespace, so that it wins over the namespace ...Converters.Source.CrossSection.
	using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

	public class MemberSegmentConverter : ModelItemConverter<Element1D, OpenElementId, MemberSegment, Modelegy.Entity>
	{
		private readonly LocalCoordinateSystemConverter _lcsConverter;
		private readonly Segment3DConverter _segment3DConverter;
		private readonly InsertionPointsConverter _insertionPointsConverter;
		private readonly Vector3DConverter _vector3DConverter;
		private readonly EccentricityReferenceConverter _eccentricityReferenceConverter;
		private readonly Diag.ISourceMemberSegmentConverterLogger _logger;

		public MemberSegmentConverter(
			LocalCoordinateSystemConverter lcsConverter,
			Segment3DConverter segment3DConverter,
			InsertionPointsConverter insertionPointsConverter,
			Vector3DConverter vector3DConverter,
			EccentricityReferenceConverter eccentricityReferenceConverter,
			Diag.ISourceMemberSegmentConverterLogger logger)
		{
			_lcsConverter = lcsConverter;
			_segment3DConverter = segment3DConverter;
			_insertionPointsConverter = insertionPointsConverter;
			_vector3DConverter = vector3DConverter;
			_eccentricityReferenceConverter = eccentricityReferenceConverter;
			_logger = logger;
		}

		/// <summary>
		/// The owning Member1D must arrive as additionalData. A null value throws
		/// ArgumentNullException, and an object of another type makes the cast below throw
		/// InvalidCastException.
		/// </summary>
		protected override Modelegy.Entity ConvertInternal(IConverterContext<OpenElementId, Modelegy.Entity> ctx, OpenElementId obj, object? additionalData = null)
		{
			var originalId = obj.GetDiagnosticId();
			_logger.MemberSegmentConversionStarted(originalId);

			// The id is cast to Element1D through object, so an id of any other open-model type
			// throws InvalidCastException here rather than returning null.
			Element1D source = (Element1D)(object)obj;
			if ((object)source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			if (additionalData == null)
			{
				throw new ArgumentNullException(nameof(additionalData));
			}

			Member1D sourceMember = (Member1D)additionalData;
			if ((object)sourceMember == null)
			{
				throw new ArgumentNullException(nameof(sourceMember));
			}

			// Both end references are settled before the entity is built, so a taper that cannot
			// be laid is already logged and noted by the time the cross-sections are imported.
			var (startReference, endReference) = SectionsAtEnds(ctx, originalId, source, sourceMember);

			// Each helper used here throws InvalidCastException when its reference does not point
			// to the expected open-model type, so a MemberSegment is returned only when every part
			// converts.
			MemberSegment memberSegment = new MemberSegment()
			{
				StartCrossSection = ConvertCrossSection(ctx, startReference),
				EndCrossSection = ConvertCrossSection(ctx, endReference),
				Lcs = ConvertLCS(source.Segment, source.RotationRx),
				Segment = ConvertSegment(source.Segment),
				InsertionPoint = _insertionPointsConverter.Convert(sourceMember.InsertionPoint),
				EccentricityBegin = _vector3DConverter.Convert(sourceMember.EccentricityBegin),
				EccentricityEnd = _vector3DConverter.Convert(sourceMember.EccentricityEnd),
				EccentricityReference = _eccentricityReferenceConverter.Convert(sourceMember.EccentricityReference)
			};

			// Success is logged with the id of the newly built entity next to the diagnostic id of
			// the source element.
			_logger.MemberSegmentConversionSucceeded(originalId, memberSegment.Id);

			return memberSegment;
		}

		/// <summary>The cross-sections at the two ends of the segment. Usually the member's own
		/// cross-section (or, without one, the segment's begin and end sections). For a tapered member
		/// the start and end sections of the taper's span are used instead. When the taper cannot be laid
		/// onto the segment, a warning and a conversion note are recorded and the plain sections are used.</summary>
		private (ReferenceElement StartCrossSection, ReferenceElement EndCrossSection) SectionsAtEnds(
			IConverterContext<OpenElementId, Modelegy.Entity> ctx,
			string segmentId,
			Element1D source,
			Member1D sourceMember)
		{
			// A member-level cross-section overrides both ends of the segment. For example, a
			// member without a section on a segment with begin A and end B gives (A, B), while a
			// member with section C gives (C, C) whatever the segment holds.
			var plain = (sourceMember.CrossSection ?? source.CrossSectionBegin,
				sourceMember.CrossSection ?? source.CrossSectionEnd);

			// Without a taper the plain pair is final and LaidSpan is never consulted.
			if (sourceMember.Taper == null)
			{
				return plain;
			}

			// LaidSpan returns either a usable span or a reason text, never both.
			var (span, reason) = LaidSpan(sourceMember);
			if (span == null)
			{
				_logger.MemberSegmentConversionWarning(segmentId,
					$"The member's taper cannot be laid onto its segment because {reason}; its own cross-section is used at both ends.");
				// The note identifies the member by name and id and carries the name of the
				// member's cross-section if that reference resolves to an open cross-section;
				// otherwise it carries null.
				ConversionNotesContextExtensions.AddConversionNote(ctx, new ConversionNote(ConversionNoteKind.TaperNotLaid,
					ConversionNote.ItemOf(sourceMember.Name, sourceMember.Id), (sourceMember.CrossSection?.Element as OpenCrossSection)?.Name));
				return plain;
			}

			// A span without an end cross-section is treated as constant. For example, start S
			// with no end gives (S, S).
			return (span.StartCrossSection, span.EndCrossSection ?? span.StartCrossSection);
		}

		/// <summary>The span of a tapered member's taper that applies to this segment, or the reason
		/// there is none (taper not resolved, the taper's spans and the member's segments not agreeing
		/// in count, the span not resolved, carrying no well-defined range or no start cross-section,
		/// its end cross-section not resolved).</summary>
		private static (Span? Span, string Reason) LaidSpan(Member1D sourceMember)
		{
			// The taper reference must resolve to a Taper object; an unresolved reference is
			// reported rather than thrown.
			if (!(sourceMember.Taper.Element is Taper taper))
			{
				return (null, "the taper is not resolved");
			}

			// Null spans are treated as an empty list so the count check can report a reason
			// instead of failing on null.
			var spans = taper.Spans ?? new List<ReferenceElement>();
			// The member's segment count (0 when it has no segment list) and the span count go to
			// TaperLaying.CountsReason; any non-null string it returns rejects the taper with that
			// text.
			if (TaperLaying.CountsReason(sourceMember.Elements1D?.Count ?? 0, spans.Count) is { } counts)
			{
				return (null, counts);
			}

			// Only the first span is read, and only after the count check has passed.
			if (!(spans[0].Element is Span span))
			{
				return (null, "its span is not resolved");
			}

			// A non-null text from TaperLaying.RangeReason for the span's start and end positions
			// rejects the span.
			if (TaperLaying.RangeReason(span.StartPosition, span.EndPosition) is { } range)
			{
				return (null, range);
			}

			// The start cross-section is required; a null reference, a null element or another
			// type all fail this check.
			if (!(span.StartCrossSection?.Element is OpenCrossSection))
			{
				return (null, "its span has no start cross-section");
			}

			// The end cross-section is optional, but when a reference is present it must resolve
			// to an open cross-section.
			if (span.EndCrossSection != null && span.EndCrossSection.Element is not OpenCrossSection)
			{
				return (null, "its span's end cross-section is not resolved");
			}

			return (span, null);
		}

		/// <summary>
		/// Imports the referenced open cross-section through the context. Any other element, or
		/// none, throws with the actual type name or "null" in the message.
		/// </summary>
		private CrossSection ConvertCrossSection(IConverterContext<OpenElementId, Modelegy.Entity> ctx, ReferenceElement reference)
		{
			if (reference.Element is OpenCrossSection source)
			{
				return ctx.Import<CrossSection>(source);
			}

			throw new InvalidCastException("ReferenceElement.Element is not a CrossSection but " + ((reference.Element?.GetType().Name) ?? "null") + ".");
		}

		private Segment3D ConvertSegment(ReferenceElement reference)
		{
			if (reference.Element is OpenSegment3D source)
			{
				return _segment3DConverter.Convert(source);
			}

			throw new InvalidCastException("ReferenceElement.Element is not a Segment3D but " + ((reference.Element?.GetType().Name) ?? "null") + ".");
		}

		/// <summary>
		/// The coordinate system is taken from the LocalCoordinateSystem of the referenced
		/// Segment3D. A reference to anything else throws InvalidCastException.
		/// </summary>
		private LocalCoordinateSystem ConvertLCS(ReferenceElement reference, double rotationRx)
		{
			if (reference.Element is OpenSegment3D source)
			{
				return _lcsConverter.Convert(source.LocalCoordinateSystem);
			}

			throw new InvalidCastException("ReferenceElement.Element is not a Segment3D but " + ((reference.Element?.GetType().Name) ?? "null") + ".");
		}

		//---------------------------------------------------------------------------------
		/// <summary>
		/// Rotation of vector around axis by an angle given by its cosine and sine
		/// Rodrigues' rotation formula
		/// </summary>
		private Vector3D RotateAroundAxis(Vector3D vector, Vector3D axis, double cosAngle, double sinAngle)
		{
			// The axis is assumed to be unit length; otherwise the projection below is scaled by
			// the square of its length.
			double dotProduct = vector.X * axis.X + vector.Y * axis.Y + vector.Z * axis.Z;

			Vector3D projectionVector = new Vector3D(
				dotProduct * axis.X,
				dotProduct * axis.Y,
				dotProduct * axis.Z);

			Vector3D verticalComponents = new Vector3D(
				vector.X - projectionVector.X,
				vector.Y - projectionVector.Y,
				vector.Z - projectionVector.Z);

			Vector3D crossProduct = new Vector3D(
				axis.Y * verticalComponents.Z - axis.Z * verticalComponents.Y,
				axis.Z * verticalComponents.X - axis.X * verticalComponents.Z,
				axis.X * verticalComponents.Y - axis.Y * verticalComponents.X);

			// Worked case: rotating (1,0,0) about (0,0,1) with cos 0 and sin 1. The projection is
			// (0,0,0), the perpendicular part is (1,0,0), and the cross product is (0,1,0), so the
			// result is (0,1,0).
			return new Vector3D(
				verticalComponents.X * cosAngle + crossProduct.X * sinAngle + projectionVector.X,
				verticalComponents.Y * cosAngle + crossProduct.Y * sinAngle + projectionVector.Y,
				verticalComponents.Z * cosAngle + crossProduct.Z * sinAngle + projectionVector.Z);
		}
	}
}
