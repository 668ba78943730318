using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A member of the physical source model, made of consecutive segments.
/// </summary>
public record Member : Entity, ISourceIdentified
{
	/// <inheritdoc />
	public string? SourceIdToken { get; init; }

	/// <summary>
	/// Gets the member's number in the source model.
	/// </summary>
	public int SourceId { get; init; }

	/// <summary>
	/// Gets the role of the member in the connection.
	/// </summary>
	public ConnectedElementRole ConnectedMemberType { get; init; }

	/// <summary>
	/// Gets the name of the member.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>
	/// Gets whether the cross-section is mirrored about the local y-axis.
	/// </summary>
	public bool MirrorY { get; init; }

	/// <summary>
	/// Gets the rotation of the member about its local x-axis [rad].
	/// </summary>
	public double RotationLcs { get; init; }

	/// <summary>
	/// Gets the segments of the member, from its start to its end.
	/// </summary>
	[Aggregate]
	public EntityList<MemberSegment> MemberSegments
	{
		get => GetRefList<MemberSegment>();
		init => SetRefList(value);
	}
}
