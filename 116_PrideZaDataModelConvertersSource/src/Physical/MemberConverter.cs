/*
 * Builds an internal member from an imported 1D member and the connection beam that refers to it,
 * taking the connection role from the beam. Rotation comes from the first referenced element.
 * Segments are imported through the converter context, one for each 1D element. Errors propagate
 * to the caller and are not caught here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Helpers;
using OpenModelMember1D = SyneLin.OpenModel.Model.Member1D;

namespace PrideZa.DataModel.Converters.Source.Physical;

public class MemberConverter(
	ConnectedElementRoleConverter connectedElementRoleConverter,
	ISourceMemberConverterLogger logger)
	: ModelItemConverter<OpenModelMember1D, OpenElementId, PrideZa.DataModel.Source.Physical.Entities.Member, PrideZa.DataModel.Entity>
{
	private readonly ConnectedElementRoleConverter _connectedElementRoleConverter =
		connectedElementRoleConverter;

	private readonly ISourceMemberConverterLogger _logger = logger;

	protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = default)
	{
		// A null obj casts to null and is rejected below. An object of another type throws
		// InvalidCastException here.
		var member = (OpenModelMember1D)obj;
		if (member is null)
			throw new ArgumentNullException("source");

		// The beam must arrive as additional data, because both the connection role and MirrorY
		// depend on it.
		if (additionalData is null)
			throw new ArgumentNullException(nameof(additionalData));

		var beam = (global::SyneLin.OpenModel.Connection.BeamData)additionalData;
		if (beam is null)
			throw new ArgumentNullException(nameof(beam));

		var connectedMemberType = _connectedElementRoleConverter.Convert(beam);
		return Convert(ctx, member, connectedMemberType, beam);
	}

	public PrideZa.DataModel.Source.Physical.Entities.Member Convert(
		IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx,
		OpenModelMember1D member,
		PrideZa.DataModel.Source.Physical.Entities.ConnectedElementRole connectedMemberType,
		BeamData beam)
	{
		// The id is worked out before the null check, so the start log is written even for a null
		// member. A later throw leaves no success entry.
		string memberId = member is not null
			? DiagnosticIdHelper.GetDiagnosticId(member, "Unknown") ?? "Unknown"
			: "Unknown";
		_logger.MemberConversionStarted(memberId);

		if (member is null)
			throw new ArgumentNullException(nameof(member));

		// A blank name is replaced by M plus the source id, for example M12.
		var resultObject = new PrideZa.DataModel.Source.Physical.Entities.Member
		{
			SourceId = member.Id,
			ConnectedMemberType = connectedMemberType,
			RotationLcs = GetRotation(member.Elements1D),
			Name = string.IsNullOrWhiteSpace(member.Name) ? $"M{member.Id}" : member.Name,
			MirrorY = beam.MirrorY,
			MemberSegments = GetMemberSegments(ctx, member).ToEntityList()
		};

		_logger.MemberConversionSucceeded(memberId, resultObject.Id);
		return resultObject;
	}

	private IReadOnlyList<PrideZa.DataModel.Source.Physical.Entities.MemberSegment> GetMemberSegments(
		IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx,
		OpenModelMember1D member)
	{
		var memberSegments = new List<PrideZa.DataModel.Source.Physical.Entities.MemberSegment>();
		// Entries that are not Element1D are skipped, so the segment list can be shorter than
		// Elements1D. The member is passed as extra data to each import.
		foreach (var refElement in member.Elements1D)
		{
			if (refElement.Element is not Element1D el1D)
				continue;
			memberSegments.Add(ctx.Import<PrideZa.DataModel.Source.Physical.Entities.MemberSegment>(el1D, member));
		}

		return memberSegments;
	}

	private double GetRotation(List<ReferenceElement> elements1D)
	{
		// Only the first element's RotationRx is used. An empty list makes First throw, and a
		// first entry that is not an Element1D throws InvalidCastException.
		if (elements1D.First().Element is Element1D openElement)
		{
			return openElement.RotationRx;
		}
		else
		{
			throw new InvalidCastException($"ReferenceElement.Element is not a Element1D but {elements1D.First()?.Element?.GetType().Name ?? "null"}.");
		}
	}
}
