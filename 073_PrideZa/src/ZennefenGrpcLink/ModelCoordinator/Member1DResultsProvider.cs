/*
 * Streams the internal forces of the requested members, one result item per member, as a lazy
 * iterator: nothing runs, including the storage load, until the caller starts enumerating.
 * Requested BIM items are mapped to cached member numbers, the forces of all of them are read in a
 * single call, and each member's rows are then grouped by load, matched to the loads' ids in the
 * imported project, sorted and split into element results. Lookups that fail, loads missing from
 * the project and read errors are logged and skipped rather than thrown. The cache's result data
 * is cleared once enumeration of the read results ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zennefen.Api.Rfem.StructureCore;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.ZennefenGrpcLink.Importers;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Diagnostics;
using PrideZa.Plugin;

namespace PrideZa.ZennefenGrpcLink.ModelCoordinator;

/// <summary>
/// Streams the internal forces of the selected members under the load cases of the imported model.
/// </summary>
/// <param name="zennefenCache"> Source of the model with its results. </param>
/// <param name="projectStorageReader"> Restored with the ids given to the model elements. </param>
/// <param name="project"> The imported project, used to map the requested items and the loads to their ids. </param>
internal sealed class Member1DResultsProvider(
    IZennefenCache zennefenCache,
    IProjectStorageReader projectStorageReader,
    IProject project)
    : IMember1DResultsSource
{
    private static readonly IIdeaLogger _logger = Logger.Get("member1dresultsprovider");

    /// <inheritdoc />
    public IEnumerable<Member1DResultsItem> StreamResults(List<BIMItemsGroup> requestedItems)
    {
        projectStorageReader.Load();
        // This return comes before the try block, so a model without results leaves
        // ClearResultsData uncalled.
        if (!zennefenCache.HasResults)
        {
            _logger.LogInformation("The model has no results");
            yield break;
        }

        var items = MembersOf(requestedItems);
        _logger.LogInformation("Streaming the internal forces of {Members} members", items.Count);

        try
        {
            // One read covers all members; with no members nothing is read, and a null from Read
            // means it has already logged why.
            var rows = items.Count == 0 ? null : Read(items.Select((m) => m.No).ToList());
            if (rows is null)
            {
                yield break;
            }

            // Shared across members so each load is looked up and logged only once per stream;
            // loads missing from the project are kept as null to avoid asking again.
            var loadIomIds = new Dictionary<LoadIdentifier, int?>();
            foreach (var (iomId, no) in items)
            {
                // Each member gets fresh sections built only from its own rows; Complete must run
                // before ByMember is read.
                var sections = new MemberSections();
                foreach (var row in rows.RowsOf([no]))
                {
                    sections.Add(row);
                }

                sections.Complete();
                if (!sections.ByMember.TryGetValue(no, out var sectionsByLoad))
                {
                    _logger.LogDebug("Member {MemberNo} has no results", no);
                    continue;
                }

                var item = ItemOf(iomId, no, sectionsByLoad, loadIomIds);
                if (item is not null)
                {
                    yield return item;
                }
            }
        }
        finally
        {
            // Runs when the loop finishes, when Read fails, or when the caller stops early and
            // disposes the enumerator.
            zennefenCache.ClearResultsData();
        }
    }

    /// <summary>
    /// Items whose persistence token is missing or not a member identifier, members the cache does
    /// not hold, and repeats of a member number are skipped. Order follows the request, and a
    /// member listed in two groups keeps the first item's id.
    /// </summary>
    private List<(int IomId, int No)> MembersOf(List<BIMItemsGroup> requestedItems)
    {
        var members = new List<(int IomId, int No)>();
        var seenNos = new HashSet<int>();
        foreach (var item in requestedItems.SelectMany(@group => @group.Items))
        {
            if (TryGet(() => project.GetPersistenceToken(item.Id))
                    is not IntIdentifier<IIdeaMember1D> member
                || zennefenCache.GetMember(member.Id) is null || !seenNos.Add(member.Id))
            {
                continue;
            }

            members.Add((item.Id, member.Id));
        }

        return members;
    }

    /// <summary>
    /// Returns null when the table is missing or holds no forces, and turns any exception into a
    /// logged null, so the stream ends quietly instead of throwing.
    /// </summary>
    private InternalForcesRows? Read(IReadOnlyCollection<int> memberNos)
    {
        try
        {
            var rows = zennefenCache.GetMembersInternalForcesData(memberNos);
            if (rows is null || !rows.HasForces)
            {
                _logger.LogInformation(
                    "The results table has no forces for members '{Members}'",
                    string.Join(",", memberNos));
                return null;
            }

            return rows;
        }
        catch (Exception ex)
        {
            _logger.LogError(
                "Reading the internal forces of {Members} members failed", ex, memberNos.Count);
            return null;
        }
    }

    /// <summary>
    /// Returns null when none of the member's loads exist in the imported project or when building
    /// the item throws.
    /// </summary>
    private Member1DResultsItem? ItemOf(
        int memberIomId, int memberNo, Dictionary<LoadIdentifier,
            List<SectionForces>> sectionsByLoad, Dictionary<LoadIdentifier, int?> loadIomIds)
    {
        try
        {
            List<(LoadIdentifier Load, int IomId)> loads = [];
            foreach (var load in sectionsByLoad.Keys)
            {
                if (!loadIomIds.TryGetValue(load, out var lcIomId))
                {
                    lcIomId = TryGet<int?>(() =>
                        project.GetIomId(LoadImporter.ObjectIdOf(load)));
                    loadIomIds.Add(load, lcIomId);
                    if (lcIomId == null)
                    {
                        _logger.LogInformation(
                            "{LoadType} {Load} is not in the imported model, its results are left out",
                            load.LoadCaseType, load.Id);
                    }
                }

                // Loads without an id in the project are dropped here, so their forces never reach
                // Split.
                if (lcIomId is { } iomId)
                {
                    loads.Add((load, iomId));
                }
            }

            if (loads.Count == 0)
            {
                return null;
            }

            // Loads are ordered by their project ids, and this same order feeds Split and the
            // Loadings list of every element. Sections are sorted by relative location along the
            // member, in ascending order.
            loads.Sort((a, b) => a.IomId.CompareTo(b.IomId));
            foreach (var sections in sectionsByLoad.Values)
            {
                sections.Sort((a,
                           b) =>
                       a.RelativeLocation.CompareTo(b.RelativeLocation));
            }

            var segment = MemberSegment.Of(zennefenCache.GetMember(memberNo), []);
            List<OnElement> elements = ElementForces.Split(
                segment, loads.Select((l) => l.Load).ToList(), sectionsByLoad);

            Member1DResultsItem item = new() { MemberId = memberIomId };
            foreach (var element in elements)
            {
                Element1DResultsItem result = new()
                {
                    ElementId = ElementIomId(element.Segment, memberNo),
                    SectionCount = element.Positions.Length,
                    ValueCountInSection = 6
                };
                result.Loadings.AddRange(loads.Select((l)
                    => new LoadingRef { Type = LoadingType.LoadCase, Id = l.IomId }));
                result.PositionsOnElement.AddRange(element.Positions);
                result.Values.AddRange(element.Values);
                item.Elements.Add(result);
            }

            return item;
        }
        catch (Exception ex)
        {
            _logger.LogError(
                "The internal forces of member {MemberNo} could not be streamed", ex, memberNo);
            return null;
        }
    }

    private int ElementIomId(MemberSegment segment, int memberNo) =>
        TryGet<int?>(() => project.GetIomId(segment.ElementObjectId(memberNo))) ?? 0;

    /// <summary>
    /// Only KeyNotFoundException is caught, giving default (null for the nullable and reference
    /// types used here); any other exception still propagates to the caller.
    /// </summary>
    private static T? TryGet<T>(Func<T> get)
    {
        try
        {
            return get();
        }
        catch (KeyNotFoundException)
        {
            return default;
        }
    }
}

/// <param name="Segment"> The consecutive part of the member the element is made of. </param>
/// <param name="Positions"> The element-local positions of the sections. </param>
/// <param name="Values"> The forces and moments of the sections, six per section. </param>
internal sealed record OnElement(MemberSegment Segment, double[] Positions, float[] Values);
