/*
 * Keeps an in-memory Zennefen cache in step with the host's import lifecycle.
 * EnterSynchronizationRequest only stores the requested members, the synchronization id and the
 * next request's members, so it must come before the EnterImport that uses them. EnterImport takes
 * these values, rebuilds the cache when the id is null or differs from the cached one, and
 * prefetches internal forces for requested members found in the model, skipping members already
 * sent in the same synchronization. Within a known synchronization it also prefetches the next
 * request's members ahead. ExitImport drops result data and forces a compacting full collection
 * unless internal forces are kept.
 */
using PrideZa.Plugin;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApi;
using SyneLin.OpenModel;
using PrideZa.Diagnostics;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// Implements <see cref="IPluginHook"/> interface to handle cache data
    /// </summary>
    /// <remarks>
    /// Initializes a new instance of the <see cref="CacheHook"/> class.
    /// </remarks>
    /// <param name="zennefenCache">The Zennefen cache instance.</param>
    internal class CacheHook(IZennefenCache zennefenCache, bool keepsInternalForces = false) : IPluginHook, IImporterHook, ISynchronizationRequestHook
    {
        /// <summary>
        /// The Zennefen cache instance, cache is used to download data from Zennefen RFEM6 or RFEM7 and store it in memory for fast access.
        /// </summary>
        readonly private IZennefenCache _zennefenCache = zennefenCache;

        /// <summary>
        /// When true, ExitImport keeps result data, and EnterImport prefetches even when no
        /// requested member is found in the model.
        /// </summary>
        private readonly bool _keepsInternalForces = keepsInternalForces;

        /// <summary>
        /// Pending request state, written by EnterSynchronizationRequest and consumed once by the
        /// next EnterImport.
        /// </summary>
        private IReadOnlyCollection<Identifier<IIdeaMember1D>>? _synchronizedMembers;

        private IReadOnlyCollection<Identifier<IIdeaMember1D>>? _nextMembers;

        private System.Guid? _synchronizationId;

        /// <summary>
        /// Synchronization whose data the cache currently holds; null makes the next import rebuild
        /// the cache.
        /// </summary>
        private System.Guid? _cachedSynchronizationId;

        private readonly IIdeaLogger _logger = Logger.Get("cachehook");

        /// <summary>
        /// Member numbers already sent during the current synchronization.
        /// </summary>
        private HashSet<int> _sentMemberNos = [];

        /// <inheritdoc/>
        public void EnterCreate(IIdentifier identifier)
        {
        }

        /// <inheritdoc/>
        public void EnterImport(CountryCode countryCode)
        {
            // Take the pending request and clear the fields, so a later import without a new
            // request runs with a null id and no member list.
            System.Guid? synchronizationId = _synchronizationId;
            IReadOnlyCollection<Identifier<IIdeaMember1D>>? members = _synchronizedMembers;
            IReadOnlyCollection<Identifier<IIdeaMember1D>>? nextMembers = _nextMembers;
            _synchronizationId = null;
            _synchronizedMembers = null;
            _nextMembers = null;

            _logger.LogInformation("Import started synchronization={SynchronizationId} " +
                "workingSetMB={WorkingSetMb} peakWorkingSetMB={PeakWorkingSetMb}",
                synchronizationId, ProcessMemory.WorkingSetMb, ProcessMemory.PeakWorkingSetMb);

            // A null id always rebuilds; two imports with the same id reuse the cache and the
            // sent-member set, while a new id clears both.
            if (synchronizationId is null || synchronizationId != _cachedSynchronizationId)
            {
                // Reset before clearing, so a throw from ClearCache or InitializeCache leaves no
                // stale cached id.
                _cachedSynchronizationId = null;
                _zennefenCache.ClearCache();
                _zennefenCache.InitializeCache();
                _cachedSynchronizationId = synchronizationId;
                _sentMemberNos = [];
            }
            if (members is not null)
            {
                // Incremental synchronization resends already transferred members without
                // fresh internal forces: keep the internal forces cached for those members.
                ISet<int>? sentMemberNos = synchronizationId is null ? null : _sentMemberNos;
                // Keeps only integer identifiers of members present in the cache; duplicates are
                // not removed here.
                List<int> requestedNos = [.. members.OfType<IntIdentifier<IIdeaMember1D>>().Select(x => x.Id).Where(no => _zennefenCache.GetMember(no) is not null)];
                // For example, requested {1, 2, 3} with {2} already sent fetches {1, 3}; without
                // an id, every requested member is fetched and a null set is passed.
                List<int> membersToFetch = sentMemberNos is null
                    ? requestedNos
                    : [.. requestedNos.Where(no => !sentMemberNos.Contains(no))];
                _logger.LogInformation("Synchronization started members={Members} inModel={InModel} " +
                    "toFetch={ToFetch} hasResults={HasResults}",
                    members.Count, requestedNos.Count, membersToFetch.Count, _zennefenCache.HasResults);
                // Nothing is fetched without results; with _keepsInternalForces the prefetch runs
                // even if no requested member is in the model.
                if (_zennefenCache.HasResults && (requestedNos.Count > 0 || _keepsInternalForces))
                {
                    _zennefenCache.PrefetchMembersInternalForcesData(membersToFetch, sentMemberNos);
                }
                // Look-ahead needs a known synchronization, because the sent-member set is only
                // tracked within one.
                if (sentMemberNos is not null && _zennefenCache.HasResults && nextMembers is not null)
                {
                    // Read the members of the next request ahead so that it arrives already cached.
                    HashSet<int> inThisRequest = [.. requestedNos];
                    // Distinct next-request members that are neither in this request, already
                    // sent, nor missing from the model.
                    List<int> nextNos = [.. nextMembers.OfType<IntIdentifier<IIdeaMember1D>>()
                        .Select(x => x.Id)
                        .Distinct()
                        .Where(no => !inThisRequest.Contains(no) && !sentMemberNos.Contains(no) && _zennefenCache.GetMember(no) is not null)];
                    if (nextNos.Count > 0)
                    {
                        _logger.LogInformation("Reading the next request members={Members} toFetch={ToFetch}",
                            nextMembers.Count, nextNos.Count);
                        _zennefenCache.PrefetchNextMembersInternalForcesData(nextNos);
                    }
                }
            }
        }

        /// <inheritdoc/>
        public void EnterImportSelection(RequestedItemsType requestedType)
        {
        }

        /// <inheritdoc/>
        public void EnterSynchronizationRequest(IReadOnlyCollection<Identifier<IIdeaMember1D>> members, System.Guid? synchronizationId, IReadOnlyCollection<Identifier<IIdeaMember1D>>? nextMembers)
        {
            // Only stored here; the next EnterImport reads and clears these values.
            _synchronizedMembers = members;
            _synchronizationId = synchronizationId;
            _nextMembers = nextMembers;
        }

        /// <inheritdoc/>
        public void ExitCreate(IIdentifier identifier, IIdeaObject ideaObject)
        {
        }

        /// <inheritdoc/>
        public void ExitImport(CountryCode countryCode)
        {
            // Kept internal forces stay cached for later imports, so no clearing or collection
            // happens.
            if (_keepsInternalForces)
            {
                return;
            }

            _logger.LogInformation("Clearing results from cache started workingSetMB={WorkingSetMb} managedMB={ManagedMb}",
                ProcessMemory.WorkingSetMb, ProcessMemory.ManagedMb);

            _zennefenCache.ClearResultsData();

            // Compacts the large object heap on the next full collection only, so large result
            // buffers freed just before can return their memory.
            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            System.GC.Collect(2, System.GCCollectionMode.Forced, blocking: true);

            // Logged again so the memory released by clearing can be compared with the earlier
            // figures.
            _logger.LogInformation("Clearing results from cache finished workingSetMB={WorkingSetMb} managedMB={ManagedMb}",
                ProcessMemory.WorkingSetMb, ProcessMemory.ManagedMb);
        }

        /// <inheritdoc/>
        public void ExitImportSelection(RequestedItemsType requestedType)
        {
        }
    }
}
