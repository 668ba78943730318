using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Analytical.Entities;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical
{
	/// <summary>
	/// Links one physical member to the analytical elements generated for each of its segments.
	/// </summary>
	public record class MemberToMember1D : Entity
	{
		/// <summary>
		/// Physical member.
		/// </summary>
		[Reference]
		public required Member PhysicalMember
		{
			get => GetRef<Member>();
			init => SetRef(value);
		}

		/// <summary>
		/// Segment-to-element mapping for the physical member.
		/// </summary>
		[Aggregate]
		public EntityList<MemberSegmentToElements> SegmentsToElements
		{
			get => GetRefList<MemberSegmentToElements>();
			init => SetRefList(value);
		}
	}

	/// <summary>
	/// Helpers for reading a physical member's analytical mapping.
	/// </summary>
	public static class MemberToMember1DExtensions
	{
		/// <summary>
		/// Returns the primary analytical member generated from the physical member,
		/// taken from the first segment that carries an analytical element reference.
		/// Returns <c>null</c> when the mapping has no elements.
		/// </summary>
		public static Member1D? PrimaryAnalyticalMember(this MemberToMember1D mapping)
		{
			// Flattens elements across all segments in order and skips those without a member, so
			// the result may come from a later segment. Null when no element has a member.
			return mapping.SegmentsToElements.SelectMany(s => s.Elements).Select(r => r.Member).FirstOrDefault(m => m != null);
		}
	}
}
