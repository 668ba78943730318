using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.Physical;
using GeometricToAnalyticalMapping = PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PhysicalToAnalyticalMapping = PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;
using GeometricToPhysicalMapping = PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;
using Member = PrideZa.DataModel.Geometric.Entities.Member;
using ConnectedElementRole = PrideZa.DataModel.Source.Physical.Entities.ConnectedElementRole;
using AnalyticalElementReference = PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference;
using MemberToMember1D = PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.MemberToMember1D;
using MemberToMembers = PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.MemberToMembers;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
/// Creates the geometric-to-analytical and physical-to-analytical entity mappings
/// of a converted model.
/// </summary>
public class MappingGeomToAnalyticalFactory
{
    /// <summary>
    /// Derives the physical-to-analytical map from the geometric-to-physical map and the
    /// geometric-to-analytical map of the same converted model. For each geometric member mapped to
    /// the analytical model, every physical member whose effective role (from
    /// <paramref name="roleDecisions"/> and the geometric-to-physical map) is
    /// <see cref="ConnectedElementRole.Main"/> gets its segments paired with the geometric member's
    /// mapped segments. Returns null when no physical member was mapped.
    /// </summary>
    public static PhysicalToAnalyticalMapping.EntitiesMapping? BuildPhysicalToAnalytical(
        GeometricToPhysicalMapping.EntitiesMapping geomToPhysical,
        GeometricToAnalyticalMapping.EntitiesMapping geomToAnalytical,
        IReadOnlyList<MemberRoleDecision>? roleDecisions = null)
    {
        // A missing input map gives null, the same result as nothing mapped.
        if (geomToPhysical == null || geomToAnalytical == null)
            return null;

        var members = new Dictionary<PhysicalEntities.Member, MemberToMember1D>();
        var effectiveRole = MemberRoleDecisions.EffectiveRoles(roleDecisions, geomToPhysical);
        foreach (var entry in geomToPhysical.Members)
        {
            var geometricMember = entry.Value.GeometricMember;
            if (geometricMember == null || !geomToAnalytical.Members.TryGetValue(geometricMember, out var targetRaw))
                continue;
            // Mapping kinds other than MemberMapping have no segments to pair and are skipped.
            if (targetRaw is not GeometricToAnalyticalMapping.MemberMapping target)
                continue;
            if (entry.Value is not MemberToMembers perMemberEntry)
                continue;
            // With no mapped segments, ordered pairing yields nothing, and nearness matching finds
            // no part for any segment.
            var geometricSegments = target.SegmentsToElements?.ToList() ?? new List<GeometricToAnalyticalMapping.MemberSegmentToElements>();
            // Counted over all physical members, including non-Main ones. So one Main member
            // beside one non-Main member still gets matched by end nearness rather than by order.
            bool severalPhysicalMembers = perMemberEntry.PhysicalMembers.Count > 1;
            foreach (var physicalMember in perMemberEntry.PhysicalMembers)
            {
                // Only members whose effective role is Main get a part of their own.
                if (effectiveRole(physicalMember) != ConnectedElementRole.Main)
                    continue;
                var segmentsToElements = PairedPhysicalSegments(geometricSegments, physicalMember, severalPhysicalMembers)
                    .Select(pair => new PhysicalToAnalyticalMapping.MemberSegmentToElements
                    {
                        Segment = pair.Item1,
                        Elements = pair.Item2.ToEntityList(),
                    })
                    .ToList();
                // A physical member reached from several geometric members keeps only the last
                // mapping.
                members[physicalMember] = new MemberToMember1D
                {
                    PhysicalMember = physicalMember,
                    SegmentsToElements = segmentsToElements.ToEntityList(),
                };
            }
        }

        // No mapped Main member gives null rather than an empty map.
        if (members.Count == 0)
            return null;

        return new PhysicalToAnalyticalMapping.EntitiesMapping
        {
            Members = members.ToEntityDictionary(),
        };
    }

    /// <summary>
    /// Pairs a physical member's own segments with the member's geometric parts. With one physical
    /// member per part the two sequences are paired in order, front to back. With several physical
    /// members per part each segment is paired with the part it lies along instead; a segment with
    /// no such part is left unmapped.
    /// </summary>
    public static IEnumerable<(PhysicalEntities.MemberSegment, List<AnalyticalElementReference>)> PairedPhysicalSegments(
        IReadOnlyList<GeometricToAnalyticalMapping.MemberSegmentToElements> geometricSegments,
        PhysicalEntities.Member physicalMember,
        bool severalPhysicalMembers)
    {
        // A member without segments yields no pairs.
        var physicalSegments = physicalMember.MemberSegments?.ToList() ?? new List<PhysicalEntities.MemberSegment>();
        // In ordered pairing, surplus segments on either side are dropped. With 3 physical and 2
        // geometric segments, only the first two physical segments are paired.
        int count = severalPhysicalMembers
            ? physicalSegments.Count
            : Math.Min(physicalSegments.Count, geometricSegments.Count);
        for (int i = 0; i < count; i++)
        {
            // Nearness matching lets several physical segments pair with the same geometric part.
            var targeted = severalPhysicalMembers
                ? GeometricSegmentAt(geometricSegments, physicalSegments[i])
                : geometricSegments[i];
            // Null only in nearness matching, when no geometric part has a segment.
            if (targeted == null)
                continue;
            // New reference objects are built, so the physical map holds no reference instances of
            // the geometric map.
            yield return (physicalSegments[i], targeted.Elements.Select(r => new AnalyticalElementReference
            {
                Element = r.Element,
                Member = r.Member,
            }).ToList());
        }
    }

    /// <summary>
    /// The geometric part a physical member's own segment lies along, matched by the nearness of its
    /// ends. Null when no part has a segment.
    /// </summary>
    private static GeometricToAnalyticalMapping.MemberSegmentToElements? GeometricSegmentAt(
        IReadOnlyList<GeometricToAnalyticalMapping.MemberSegmentToElements> geometricSegments,
        PhysicalEntities.MemberSegment physicalSegment)
        => geometricSegments
            .Where(candidate => candidate.Segment != null)
            .MinBy(candidate => EndGap(candidate.Segment!.ReferenceLine, physicalSegment.Segment));

    /// <summary>
    /// The smaller of the two end matchings of two segments, so a segment pairs with a part running
    /// along it whatever its orientation.
    /// </summary>
    private static double EndGap(Segment3D a, Segment3D b)
        => Math.Min(
            Geometry3DMath.Distance(a.StartPoint, b.StartPoint) + Geometry3DMath.Distance(a.EndPoint, b.EndPoint),
            Geometry3DMath.Distance(a.StartPoint, b.EndPoint) + Geometry3DMath.Distance(a.EndPoint, b.StartPoint));

    /// <summary>
    /// Builds the geometric-to-analytical and the physical-to-analytical maps from the converted
    /// analytical model and the geometric-to-physical map. Each physical member maps to the analytical
    /// <see cref="Member1D"/> under its key, segment by segment; each geometric member whose first
    /// physical member is <see cref="ConnectedElementRole.Main"/> maps its segments, in order, to the
    /// elements of its physical members' <see cref="Member1D"/>s. Without a geometric-to-physical map
    /// the given geometric-to-analytical map is returned unchanged with no physical-to-analytical map.
    /// </summary>
    public static (GeometricToAnalyticalMapping.EntitiesMapping GeometricToAnalytical, PhysicalToAnalyticalMapping.EntitiesMapping? PhysicalToAnalytical) Create(
        SourceModelAnalytical analyticalModel,
        SourceModelPhysical physicalModel,
        GeometricToPhysicalMapping.EntitiesMapping? geometricToPhysicalMapping,
        GeometricToAnalyticalMapping.EntitiesMapping geometricToAnalytical)
    {
        // Without this map, physical members cannot be reached, so the given map is returned as
        // is.
        if (geometricToPhysicalMapping == null)
            return (geometricToAnalytical, null);

        var geometricMembers = new Dictionary<Member, GeometricToAnalyticalMapping.MemberMappingBase>();
        var physicalMembers = new Dictionary<PhysicalEntities.Member, MemberToMember1D>();
        // If one member instance sits under two keys, the later key wins here.
        var keyOfPhysicalMember = new Dictionary<PhysicalEntities.Member, int>();
        foreach (var kvp in physicalModel.Members)
            keyOfPhysicalMember[kvp.Value] = kvp.Key;
        foreach (var entry in geometricToPhysicalMapping.Members)
        {
            var elements = new List<GeometricToAnalyticalMapping.MemberSegmentToElements>();
            var geometricMember = entry.Value.GeometricMember;
            // A malformed record is an error here, while BuildPhysicalToAnalytical skips it.
            if (entry.Value is not MemberToMembers perMemberEntry || perMemberEntry.PhysicalMembers == null)
                throw new InvalidOperationException(
                    $"Geometric member '{geometricMember?.Name}' has no member-to-members record in the geometric-to-physical map.");
            // First() throws on an empty member list. Only the first physical member's own
            // ConnectedMemberType is checked here, not role decisions. A skipped geometric member
            // and its physical members appear in neither returned map.
            if (perMemberEntry.PhysicalMembers.First().ConnectedMemberType != ConnectedElementRole.Main)
                continue;
            // Geometric segments pair by index with the elements of all physical members laid end
            // to end, in list order. With Member1Ds of 2 and 3 elements, the geometric member
            // needs 5 segments, and its third segment goes to the first element of the second
            // Member1D.
            var parts = new List<(Element1D Element, Member1D Member1D)>();
            foreach (var physicalMember in perMemberEntry.PhysicalMembers)
            {
                var (keyOfPhysical, analyticalMem1D) = Member1DOf(analyticalModel, keyOfPhysicalMember, physicalMember, geometricMember);
                var member1DElements = analyticalMem1D.Elements.ToList();
                var physicalSegments = physicalMember.MemberSegments.ToList();
                // Segments pair with elements by index, so the counts must match.
                if (physicalSegments.Count != member1DElements.Count)
                    throw new InvalidOperationException(
                        $"Physical member '{physicalMember.Name}' has {physicalSegments.Count} segments but " +
                        $"analytical Member1D {keyOfPhysical} ('{analyticalMem1D.Name}') has {member1DElements.Count} elements.");
                var segmentsToElements = new List<PhysicalToAnalyticalMapping.MemberSegmentToElements>();
                for (int i = 0; i < physicalSegments.Count; i++)
                {
                    var element = new AnalyticalElementReference
                    {
                        Element = member1DElements[i],
                        Member = analyticalMem1D,
                    };
                    segmentsToElements.Add(new PhysicalToAnalyticalMapping.MemberSegmentToElements
                    {
                        Segment = physicalSegments[i],
                        Elements = new[] { element }.ToEntityList(),
                    });
                }

                // A physical member shared by several geometric members keeps the last mapping
                // written.
                physicalMembers[physicalMember] = new MemberToMember1D
                {
                    PhysicalMember = physicalMember,
                    SegmentsToElements = segmentsToElements.ToEntityList(),
                };
                parts.AddRange(member1DElements.Select(element => (element, analyticalMem1D)));
            }

            // The total element count across all physical members has to equal the geometric
            // segment count for index pairing.
            if (geometricMember!.Segments.Count != parts.Count)
                throw new InvalidOperationException(
                    $"Geometric member '{geometricMember.Name}' has {geometricMember.Segments.Count} segments but the analytical Member1Ds of its physical members have {parts.Count} elements.");
            for (int i = 0; i < geometricMember.Segments.Count; i++)
            {
                var element = new AnalyticalElementReference { Element = parts[i].Element, Member = parts[i].Member1D };
                elements.Add(new GeometricToAnalyticalMapping.MemberSegmentToElements
                {
                    Segment = geometricMember.Segments[i],
                    Elements = new[] { element }.ToEntityList(),
                });
            }

            // Keyed on the map's own key for the geometric member.
            var memberMapping = new GeometricToAnalyticalMapping.MemberMapping
            {
                GeometricMember = entry.Key,
                SegmentsToElements = elements.ToEntityList(),
                Category = GeometricToAnalyticalMapping.MappingCategory.Element,
            };
            // Add throws if two entries carry the same geometric member key.
            geometricMembers.Add(memberMapping.GeometricMember, memberMapping);
        }

        // Once a geometric-to-physical map is given, the incoming geometric-to-analytical map is
        // discarded, not merged.
        geometricToAnalytical = new GeometricToAnalyticalMapping.EntitiesMapping
        {
            Members = geometricMembers.ToEntityDictionary(),
        };
        // Always non-null on this path, even when empty, whereas BuildPhysicalToAnalytical returns
        // null for no members.
        PhysicalToAnalyticalMapping.EntitiesMapping physicalToAnalytical = new PhysicalToAnalyticalMapping.EntitiesMapping
        {
            Members = physicalMembers.ToEntityDictionary(),
        };
        return (geometricToAnalytical, physicalToAnalytical);
    }

    /// <summary>
    /// Derives geometric-to-analytical member mappings from the converter-built parts alone: each
    /// geometric member maps to the elements of the analytical <see cref="Member1D"/>s of its
    /// physical members, found by their keys in the physical model.
    /// </summary>
    public static IReadOnlyList<GeometricToAnalyticalMapping.MemberMapping> CreateParts(
        SourceModelAnalytical analyticalModel,
        SourceModelPhysical physicalModel,
        IEnumerable<(Member GeometricMember, IReadOnlyList<PhysicalEntities.Member> CheckbotMembers)> parts)
    {
        // ToDictionary throws on a member instance listed under two keys.
        var keyOf = physicalModel.Members.ToDictionary(kvp => kvp.Value, kvp => kvp.Key);
        var result = new List<GeometricToAnalyticalMapping.MemberMapping>();
        // A geometric member with no segments keeps none of the elements.
        result.AddRange(parts.Select(entry =>
        {
            // Elements follow the order of the checkbot members, then each Member1D's own element
            // order.
            var elements = entry.CheckbotMembers
                .Select(physicalMember => Member1DOf(analyticalModel, keyOf, physicalMember, entry.GeometricMember).Member1D)
                .SelectMany(member1D => member1D.Elements.Select(element => new AnalyticalElementReference
                {
                    Element = element,
                    Member = member1D,
                }))
                .ToList();
            // All elements go to the first segment; the other segments get none.
            return new GeometricToAnalyticalMapping.MemberMapping
            {
                GeometricMember = entry.GeometricMember,
                SegmentsToElements = entry.GeometricMember.Segments.Select((segment, i) =>
                    new GeometricToAnalyticalMapping.MemberSegmentToElements
                    {
                        Segment = segment,
                        Elements = (i == 0 ? elements : new List<AnalyticalElementReference>()).ToEntityList(),
                    }).ToEntityList(),
                Category = GeometricToAnalyticalMapping.MappingCategory.Element,
            };
        }));
        return result.AsReadOnly();
    }

    /// <summary>
    /// Resolves a checkbot member to the analytical <see cref="Member1D"/> it targets, through its key
    /// in the physical model, failing when either step has no record: the physical member has
    /// to belong to the physical model, and the key has to lead to an analytical member.
    /// </summary>
    private static (int Key, Member1D Member1D) Member1DOf(
        SourceModelAnalytical analyticalModel,
        IReadOnlyDictionary<PhysicalEntities.Member, int> keyOf,
        PhysicalEntities.Member physicalMember,
        Member geometricMember)
    {
        if (!keyOf.TryGetValue(physicalMember, out int key))
            throw new InvalidOperationException(
                $"Physical member '{physicalMember.Name}' of geometric member '{geometricMember.Name}' is not in the physical model's members.");
        if (!analyticalModel.Members1D.TryGetValue(key, out var member1D))
            throw new InvalidOperationException(
                $"No analytical Member1D under key {key}, the key of physical member '{physicalMember.Name}' (geometric member '{geometricMember.Name}').");
        return (key, member1D);
    }
}
