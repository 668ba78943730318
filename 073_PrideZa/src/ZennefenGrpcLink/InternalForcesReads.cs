using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.Diagnostics;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// The internal forces reads of one cached model and the per-project prefetch over them.
    /// </summary>
    internal sealed class InternalForcesReads
    {
        private static readonly IIdeaLogger _logger = Logger.Get("dlubalcache");

        /// <summary>
        /// Called each time a reader is wrapped, so every read goes to the model that is current at
        /// that moment rather than at construction.
        /// </summary>
        private readonly System.Func<ReadInternalForces> _readerOfCurrentModel;
        private PrideZa.ZennefenGrpcLink.PrefetchedInternalForces? _prefetched;
        private NextMembersFetch<InternalForcesRows>? _next;
        private int _readCount;
        private int _prefetchHitCount;

        /// <summary>
        /// Initializes over a source of the internal forces reads, which depends on the model which is current.
        /// </summary>
        /// <param name="readerOfCurrentModel">Gets the internal forces reads of the model which is current at the call.</param>
        public InternalForcesReads(System.Func<ReadInternalForces> readerOfCurrentModel)
            => _readerOfCurrentModel = readerOfCurrentModel;

        /// <summary>
        /// Reads, for one project, the internal forces of its members, taking the read started for the previous request when it serves them.
        /// </summary>
        /// <param name="memberNos">The members of the project.</param>
        /// <param name="sentMemberNos">The members whose results are sent at the export.</param>
        public void Prefetch(IReadOnlyCollection<int> memberNos, ISet<int> sentMemberNos)
        {
            // An empty project starts no read and leaves the prefetch without rows, so
            // PrefetchedLoadings is then empty.
            InternalForcesRows? rows = memberNos.Count > 0 ? TakeNextOrRead(memberNos) : null;
            // Replaces any earlier prefetch, so the previous project's rows are dropped here.
            _prefetched = new PrefetchedInternalForces(memberNos, rows, sentMemberNos);

            var withoutRows = _prefetched.MembersWithoutRows.ToList();
            _logger.LogInformation(
                "Prefetched internal forces members={Members} withoutRows={WithoutRowsCount} '{WithoutRows}' workingSetMB={WorkingSetMb} managedMB={ManagedMb}",
                memberNos.Count, withoutRows.Count, string.Join(",", withoutRows), ProcessMemory.WorkingSetMb, ProcessMemory.ManagedMb);
        }

        /// <summary>
        /// Starts the read of the next group of members, which the following prefetch can take.
        /// </summary>
        /// <param name="memberNos">The members of the next request, an empty group starts no read.</param>
        public void PrefetchNext(IReadOnlyCollection<int> memberNos)
        {
            // The reader is taken now, so the background read stays on the model that is current
            // at this call, even if another model becomes current before the read is taken.
            ReadInternalForces reader = CountedReader();
            // Overwrites any pending read that no prefetch has taken. This read passes false for
            // the stage flag, where the direct reads pass true.
            _next = memberNos.Count > 0
                ? new NextMembersFetch<InternalForcesRows>(memberNos, nos => reader(nos, false))
                : null;
        }

        /// <summary>
        /// Gets the loadings read with the prefetch, or an empty list when the project is not prefetched.
        /// </summary>
        public IReadOnlyList<LoadIdentifier> PrefetchedLoadings => _prefetched?.Rows?.Loadings ?? System.Array.Empty<LoadIdentifier>();

        /// <summary>
        /// Gets the members whose results are to be taken, from the prefetch when there is one, otherwise the members as given.
        /// </summary>
        public IReadOnlyCollection<int> TakeForResults(IReadOnlyCollection<int> memberNos)
            => _prefetched?.TakeForResults(memberNos) ?? memberNos;

        /// <summary>
        /// Gets the internal forces rows for the members, from the prefetched read when it covers them, otherwise fetched from RFEM.
        /// </summary>
        public InternalForcesRows Get(IReadOnlyCollection<int> memberNos)
        {
            if (_prefetched is not null && _prefetched.Covers(memberNos))
            {
                _prefetchHitCount++;
                _logger.LogDebug("Internal forces served from prefetch members='{Members}'", string.Join(",", memberNos));
                // The whole prefetched set is returned, which may hold more members than were
                // asked for. Callers pick theirs with RowsOf.
                return _prefetched.Rows;
            }

            _logger.LogDebug(
                "Internal forces not prefetched (prefetch={HasPrefetch}), fetching members='{Members}' from RFEM",
                _prefetched is not null, string.Join(",", memberNos));
            return CountedReader()(memberNos, true);
        }

        /// <summary>
        /// Logs the results summary and clears the prefetched results.
        /// </summary>
        public void ClearResults()
        {
            _logger.LogInformation(
                "Results summary get_results calls={Fetches} groups served from prefetch={PrefetchHits} peakWorkingSetMB={PeakWorkingSetMb}",
                _readCount, _prefetchHitCount, ProcessMemory.PeakWorkingSetMb);
            // The counters are kept here. Only Reset zeroes them.
            _prefetched = null;
        }

        /// <summary>
        /// Resets the counters and drops the pending and prefetched reads.
        /// </summary>
        public void Reset()
        {
            _readCount = 0;
            _prefetchHitCount = 0;
            _next = null;
            _prefetched = null;
        }

        /// <summary>
        /// Gets the rows from the read started for the previous request when it serves the members, otherwise reads them.
        /// </summary>
        private InternalForcesRows TakeNextOrRead(IReadOnlyCollection<int> memberNos)
        {
            var next = _next;
            // Cleared before use, so a pending read is taken at most once, even when it fails or
            // serves other members.
            _next = null;

            if (next is not null)
            {
                var stopwatch = Stopwatch.StartNew();
                // TryTake may wait for the pending read, and the stopwatch measures that wait. A
                // null result also falls back to a fresh read.
                if (next.TryTake(memberNos, out InternalForcesRows? rows, out System.Exception? failure) && rows is not null)
                {
                    _logger.LogInformation(
                        "Internal forces taken from the read of the previous request members={Members} rows={Rows} waitedMs={Ms}",
                        memberNos.Count, rows.Count, stopwatch.ElapsedMilliseconds);
                    return rows;
                }

                _logger.LogWarning("The read of the previous request for {ReadMembers} members does not serve the {Members} of this one, reading them", failure, next.Count, memberNos.Count);
            }

            return CountedReader()(memberNos, true);
        }

        /// <summary>
        /// Wraps the reader of the current model with the read count, which the results summary logs.
        /// </summary>
        private ReadInternalForces CountedReader()
        {
            ReadInternalForces read = _readerOfCurrentModel();
            return (memberNos, reportStage) =>
            {
                // Atomic, because reads started for the next request bump the same counter as the
                // direct reads.
                Interlocked.Increment(ref _readCount);
                return read(memberNos, reportStage);
            };
        }
    }
}
