/*
 * Builds the geometric-to-analytical and physical-to-analytical member mappings by walking the
 * geometric-to-physical mapping one geometric member at a time. For each member, the key of its
 * first physical member in the physical model is used to look up a design member in the structural
 * model's container. That design member's IMember1D members are resolved by Id to analytical
 * Member1D entries, and their elements are flattened into one ordered list. Segments of the
 * geometric and physical members are then paired with those elements by index, so all three counts
 * must agree. A missing record raises InvalidOperationException, while a count mismatch is logged
 * and that member is left out of both mappings.
 */
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.Physical.Entities;
using CI.StructModel;
using CI.StructModel.Structure;
using CI.DataModel;
using CI.Common.CheckMember;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using GeometricEntities = PrideZa.DataModel.Geometric.Entities;
using GeometricToPhysical = PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using GeometricToAnalytical = PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PhysicalToAnalytical = PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;

namespace PrideZa.DataModel.Converters.StructuralModel
{
	/// <summary>
	/// Derives the geometric-to-analytical and physical-to-analytical mappings from
	/// the analytical model held by the consumed structural model: the key of each
	/// physical member maps to a design member, whose members reach their analytical
	/// members and elements through the model's containers.
	/// </summary>
	internal class MappingGeomToAnalyticalFactory
	{
		/// <summary>
		/// Derives the mapping from the geometric mapping and the consumed structural
		/// model, keeping the given mapping when there is nothing to derive from.
		/// </summary>
		internal static (GeometricToAnalytical.EntitiesMapping geometricToAnalytical, PhysicalToAnalytical.EntitiesMapping physicalToAnalytical) Create(IStructuralModel structuralModel, SourceModelAnalytical analyticalModel, SourceModelPhysical physicalModel, GeometricToPhysical.EntitiesMapping geometricToPhysicalMapping, GeometricToAnalytical.EntitiesMapping geometricToAnalytical, IIdeaExporterLogger logger)
		{
			// With no geometric-to-physical mapping there is nothing to walk, so the passed
			// geometricToAnalytical comes back unchanged and no physical mapping is produced.
			if (geometricToPhysicalMapping == null)
			{
				return (geometricToAnalytical, null);
			}

			var geometricMembers = new Dictionary<GeometricEntities.Member, GeometricToAnalytical.MemberMappingBase>();
			var physicalMembers = new Dictionary<Source.Physical.Entities.Member, Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D>();

			// Inverts the physical model's key-to-member dictionary so a member's key can be found
			// from the member object; ToDictionary throws if one member object sits under two
			// keys.
			Dictionary<Source.Physical.Entities.Member, int> memberKeys = physicalModel.Members
				.ToDictionary(item => item.Value, item => item.Key);
			// The physical member's key is reused as the design member's key, so both containers
			// must be keyed alike.
			IContainer<IDesignMember> designMembers = structuralModel.ContainerStorage.GetContainer<IDesignMember>();

			foreach (KeyValuePair<GeometricEntities.Member, GeometricToPhysical.MemberMappingBase> geometricMapping in geometricToPhysicalMapping.Members)
			{
				var geometricMemberMappings = new List<GeometricToAnalytical.MemberMapping>();
				GeometricEntities.Member geometricMember = geometricMapping.Value.GeometricMember;
				if (!(geometricMapping.Value is GeometricToPhysical.MemberToMembers memberToMembers) || memberToMembers.PhysicalMembers == null)
				{
					throw new InvalidOperationException($"Geometric member '{geometricMember?.Name}' has no member-to-members record in the geometric-to-physical map.");
				}

				// Only the first physical member of the record is used and any others are ignored;
				// First throws on an empty list.
				Source.Physical.Entities.Member structuralMember = memberToMembers.PhysicalMembers.First();
				if (!memberKeys.TryGetValue(structuralMember, out int structuralMemberKey))
				{
					throw new InvalidOperationException($"Physical member '{structuralMember.Name}' of geometric member '{geometricMember.Name}' is not in the physical model's members.");
				}

				if (!designMembers.TryGetValue(structuralMemberKey, out IDesignMember designMember))
				{
					throw new InvalidOperationException($"No design member under key {structuralMemberKey}, the key of physical member '{structuralMember.Name}' of geometric member '{geometricMember.Name}'.");
				}

				var analyticalElements = new List<(Element1D element, Member1D member1D)>();
				// The order of the design member's members, and of each member's elements, fixes
				// the order of the flattened list, and that order decides which segment pairs with
				// which element.
				for (int i = 0; i < designMember.Members.Count; i++)
				{
					if (!(designMember.Members[i] is IMember1D analyticalMemberKey))
					{
						throw new InvalidOperationException($"Design member '{designMember.Name}' holds a {designMember.Members[i]?.GetType().Name ?? "null"} at index {i}; only IMember1D is supported.");
					}

					if (!analyticalModel.Members1D.TryGetValue(analyticalMemberKey.Id, out Member1D analyticalMem1D))
					{
						throw new InvalidOperationException($"No analytical Member1D under key {analyticalMemberKey.Id}, the key of member '{analyticalMemberKey.Name}' in design member '{designMember.Name}' (geometric member '{geometricMember.Name}').");
					}

					// Each element keeps its owning Member1D so the reference built later can name
					// both.
					analyticalElements.AddRange(analyticalMem1D.Elements.Select(el => (el, analyticalMem1D)));
				}
				
				var structuralMemberSegments = structuralMember.MemberSegments.ToList();

				// When the segment counts differ from the element count, the whole
				// member is skipped and logged.
				if (geometricMember.Segments.Count != analyticalElements.Count || structuralMemberSegments.Count != analyticalElements.Count)
				{
					// For example, 3 geometric segments and 3 physical segments against 4 elements
					// is logged here, and the member gets no entry in either mapping.
					logger.MemberMappingSkipped(geometricMember.Name, designMember.Name, geometricMember.Segments.Count, structuralMemberSegments.Count, analyticalElements.Count);
					continue;
				}

				var geometricMemberMapping = new List<GeometricToAnalytical.MemberSegmentToElements>();
				// Pairs segment j with element j, each as a one-element list; segments [s0, s1]
				// with elements [e0 of m1, e1 of m2] give s0→e0 and s1→e1.
				for (int j = 0; j < geometricMember.Segments.Count; j++)
				{
					geometricMemberMapping.Add(new GeometricToAnalytical.MemberSegmentToElements
					{
						Segment = geometricMember.Segments[j],
						Elements = new GeometricToAnalytical.AnalyticalElementReference[] { ElementReference(analyticalElements[j]) }.ToEntityList()
					});
				}

				// The entry's key, not Value.GeometricMember, becomes both the mapping's
				// GeometricMember and its dictionary key.
				var geometricMemberMap = new GeometricToAnalytical.MemberMapping
				{
					GeometricMember = geometricMapping.Key, 
					SegmentsToElements = geometricMemberMapping.ToEntityList(),
					Category = GeometricToAnalytical.MappingCategory.Explicit
				};

				geometricMemberMappings.Add(geometricMemberMap);
				// Dictionary.Add throws if the same geometric member is added a second time.
				foreach (GeometricToAnalytical.MemberMapping mapping in geometricMemberMappings)
				{
					geometricMembers.Add(mapping.GeometricMember, mapping);
				}

				var physicalMemberMapping = new List<PhysicalToAnalytical.MemberSegmentToElements>();
				for (int j = 0; j < structuralMemberSegments.Count; j++)
				{
					physicalMemberMapping.Add(new PhysicalToAnalytical.MemberSegmentToElements
					{
						Segment = structuralMemberSegments[j],
						Elements = new GeometricToAnalytical.AnalyticalElementReference[] { ElementReference(analyticalElements[j]) }.ToEntityList()
					});
				}

				// The indexer overwrites, so if two geometric members share the same first
				// physical member, the later one's mapping replaces the earlier one.
				physicalMembers[structuralMember] = new Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D
				{
					PhysicalMember = structuralMember,
					SegmentsToElements = physicalMemberMapping.ToEntityList()
				};
			}

			// Replaces the incoming geometricToAnalytical entirely; entries it held before are not
			// merged in.
			geometricToAnalytical = new GeometricToAnalytical.EntitiesMapping
			{
				Members = geometricMembers.ToEntityDictionary()
			};

			var structuralToAnalytical = new PhysicalToAnalytical.EntitiesMapping
			{
				Members = physicalMembers.ToEntityDictionary()
			};

			return (geometricToAnalytical, structuralToAnalytical);
		}

		/// <summary>
		/// Wraps an element and its Member1D in the reference type that both mappings' segment
		/// entries use.
		/// </summary>
		private static GeometricToAnalytical.AnalyticalElementReference ElementReference((Element1D element, Member1D member) element)
		{
			return new GeometricToAnalytical.AnalyticalElementReference { Element = element.element, Member = element.member };
		}
	}
}
