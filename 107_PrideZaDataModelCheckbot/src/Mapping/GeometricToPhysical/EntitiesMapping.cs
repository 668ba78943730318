using PrideZa.DataModel.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric.Entities;
using PhysicalMember = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical
{
	/// <summary>
	/// Mapping of generated entities to source entities.
	/// </summary>
	public record class EntitiesMapping : Entity
	{
		/// <summary>
		/// Map between geometric member and physical members
		/// </summary>
		[Aggregate]
		public required EntityDictionary<Member, MemberMappingBase> Members
		{
			get { return GetRefDictionary<Member, MemberMappingBase>(); }
			init { SetRefDictionary(value); }
		}

		/// <summary>
		/// Map between connection and used connections
		/// </summary>
		[Aggregate]
		public required EntityDictionary<Geometric.Entities.Connection, ConnectionToConnections> Connections
		{
			get { return GetRefDictionary<Geometric.Entities.Connection, ConnectionToConnections>(); }
			init { SetRefDictionary(value); }
		}
	}

	/// <summary>
	/// Helpers for resolving the geometric-member mapping of a physical member.
	///
	/// Several physical members may be merged into a single geometric member, and a
	/// physical member can map to more than one geometric member.
	/// </summary>
	public static class MemberMap
	{
		/// <summary>
		/// Single-match convenience: the first geometric member the given physical member maps to, or <c>null</c>.
		/// </summary>
		public static Member? GeometricMemberOf(CheckModel checkModel, PhysicalMember physicalMember)
		{
			// Which match comes first follows the order the map yields its entries; other matches
			// are dropped.
			return GeometricMembersOf(checkModel, physicalMember).FirstOrDefault();
		}

		/// <summary>
		/// All geometric members that the given physical member maps to, or an empty list.
		/// </summary>
		public static IReadOnlyList<Member> GeometricMembersOf(CheckModel checkModel, PhysicalMember physicalMember)
		{
			ArgumentNullException.ThrowIfNull(checkModel, nameof(checkModel));
			ArgumentNullException.ThrowIfNull(physicalMember, nameof(physicalMember));

			// Matches by Id, so a different instance with the same Id still matches. Yields one
			// geometric member per mapping that lists it.
			return [.. Entries(checkModel)
				.Where(m => m.PhysicalMembers.Any(p => p.Id == physicalMember.Id))
				.Select(m => m.GeometricMember)];
		}

		/// <summary>
		/// Physical-member Id -> geometric member lookup built over all mappings (each physical Id maps to its first match).
		/// </summary>
		public static IReadOnlyDictionary<Guid, Member> GeometricMembersByPhysicalId(CheckModel checkModel)
		{
			ArgumentNullException.ThrowIfNull(checkModel, nameof(checkModel));
			var result = new Dictionary<Guid, Member>();
			foreach (MemberToMembers entry in Entries(checkModel))
			{
				Member geometric = entry.GeometricMember;
				foreach (PhysicalMember physical in entry.PhysicalMembers)
				{
					// TryAdd keeps the first geometric member seen for a physical Id; later
					// mappings listing the same Id are ignored instead of throwing.
					result.TryAdd(physical.Id, geometric);
				}
			}
			return result;
		}

		/// <summary>
		/// Physical member Id to geometric member candidates, taken only from mappings that hold exactly one physical member.
		/// Mappings that merged several physical members into one geometric member are ambiguous and excluded.
		/// </summary>
		/// <param name="map">The geometric→physical map to read.</param>
		public static IReadOnlyDictionary<Guid, IReadOnlyList<Member>> SoleGeometricMembersByPhysicalId(EntitiesMapping map)
		{
			ArgumentNullException.ThrowIfNull(map, nameof(map));

			// Count == 1 drops merged mappings only; a physical member split over several
			// geometric members still gets more than one candidate.
			return ByPhysicalId(map.Members.Values.OfType<MemberToMembers>().Where(entry => entry.PhysicalMembers.Count == 1));
		}

		/// <summary>
		/// Physical member Id to geometric member candidates across all mappings, including ambiguous ones
		/// where several physical members were merged into one geometric member.
		/// Callers that need a strict one-to-one mapping should use <see cref="SoleGeometricMembersByPhysicalId"/>.
		/// </summary>
		/// <param name="map">The geometric→physical map to read.</param>
		/// <returns>Physical member Id to geometric member candidates, keyed by the physical member Id.</returns>
		public static IReadOnlyDictionary<Guid, IReadOnlyList<Member>> GeometricMembersListingPhysicalId(EntitiesMapping map)
		{
			ArgumentNullException.ThrowIfNull(map, nameof(map));

			return ByPhysicalId(map.Members.Values.OfType<MemberToMembers>());
		}

		private static IReadOnlyDictionary<Guid, IReadOnlyList<Member>> ByPhysicalId(IEnumerable<MemberToMembers> entries)
		{
			// Pairs are not de-duplicated, so a mapping listing the same physical member twice
			// adds its geometric member twice to that list.
			return entries
				.SelectMany(entry => entry.PhysicalMembers.Select(physical => (Id: physical.Id, Geometric: entry.GeometricMember)))
				.GroupBy(pair => pair.Id, pair => pair.Geometric)
				.ToDictionary(group => group.Key, group => (IReadOnlyList<Member>)group.ToList().AsReadOnly());
		}

		/// <summary>
		/// Source id for a geometric member: the first non-zero source id of the physical members it maps to. <c>0</c> when none is available.
		/// </summary>
		public static int StableSourceId(CheckModel checkModel, Member geometricMember)
		{
			// Example: source ids [0, 17, 42] give 17. All zero or no physical members gives 0,
			// the int default.
			return PhysicalMembersOf(checkModel, geometricMember)
				.Select(p => p.SourceId)
				.FirstOrDefault(id => id != 0);
		}

		/// <summary>
		/// All physical members that the geometric member <paramref name="geometricMemberId"/> maps to, exactly as listed by its mapping's
		/// <see cref="MemberToMembers.PhysicalMembers"/>. Empty when no mapping exists for <paramref name="geometricMemberId"/>.
		/// </summary>
		public static IReadOnlyList<PhysicalMember> PhysicalMembersOf(CheckModel checkModel, System.Guid geometricMemberId)
		{
			ArgumentNullException.ThrowIfNull(checkModel, nameof(checkModel));

			// Linear scan by Id, unlike the overload taking a Member, which looks up by dictionary
			// key.
			MemberToMembers? entry = Entries(checkModel).FirstOrDefault(m => m.GeometricMember.Id == geometricMemberId);
			return entry is null ? [] : [.. entry.PhysicalMembers];
		}

		/// <summary>
		/// All physical members the geometric member <paramref name="geometricMember"/> maps to, exactly as listed by its mapping's
		/// <see cref="MemberToMembers.PhysicalMembers"/>. Empty when the member has no recorded mapping.
		/// </summary>
		public static IReadOnlyList<PhysicalMember> PhysicalMembersOf(CheckModel checkModel, Member geometricMember)
		{
			ArgumentNullException.ThrowIfNull(checkModel, nameof(checkModel));
			ArgumentNullException.ThrowIfNull(geometricMember, nameof(geometricMember));

			EntitiesMapping? map = checkModel.GeometricToPhysicalMap;
			if (map != null && map.Members.TryGetValue(geometricMember, out MemberMappingBase? mapping) && mapping is MemberToMembers entry)
			{
				return [.. entry.PhysicalMembers];
			}

			return Array.Empty<PhysicalMember>();
		}

		private static IEnumerable<MemberToMembers> Entries(CheckModel checkModel)
		{
			// A missing map counts as no entries, and mappings of other MemberMappingBase types
			// are skipped, so every helper here ignores them.
			return checkModel.GeometricToPhysicalMap?.Members.Values.OfType<MemberToMembers>() ?? Array.Empty<MemberToMembers>();
		}
	}
}
