using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;

namespace PrideZa.BimLinkHub.PhysicalStream
{
    /// <summary>
    /// Writes a physical-model stream: entities, then <see cref="ScopeEnd"/>.
    /// </summary>
    /// <remarks>
    /// Sources never write a <see cref="ScopeEnd"/> themselves, so there is exactly one per scope.
    /// </remarks>
    public static class PhysicalModelStreamer
    {
        /*
         * <param name="request">
         * Which scope is being read: the active selection, or the given native ids.
         * </param>
         * <param name="ct">Cancels the stream.</param>
         * <returns>How many distinct entities were sent.</returns>
         */
        public static async Task<int> WriteAsync(
            IPhysicalModelSource source,
            GetPhysicalModelReq request,
            IAsyncStreamWriter<PhysicalItem> stream,
            CancellationToken ct)
        {
            IReadOnlyList<NativeRef> requested;
            IEnumerable<PhysicalItem> items;
            switch (request.ScopeCase)
            {
                case GetPhysicalModelReq.ScopeOneofCase.ActiveSelection:
                    // An empty request list keeps Missing empty for the active selection.
                    requested = new NativeRef[0];
                    items = source.ReadActiveSelection(request.CountryCode, ct);
                    break;
                case GetPhysicalModelReq.ScopeOneofCase.NativeIds:
                    // Duplicate ids are kept here. The Distinct call below removes them from the
                    // report.
                    requested = request.NativeIds.Items.ToList();
                    items = source.Read(requested, request.CountryCode, ct);
                    break;
                default:
                    throw new RpcException(new Status(StatusCode.InvalidArgument, "GetPhysicalModel needs a scope."));
            }

            // NativeRef is a protobuf message, so it compares by kind and id. Repeats collapse:
            // items M1, M1, P2 count as 2.
            var returned = new HashSet<NativeRef>();
            foreach (var item in items)
            {
                // After a cancel, no ScopeEnd is written. A stream without one did not finish its
                // scope.
                ct.ThrowIfCancellationRequested();
                if (item.ContentCase == PhysicalItem.ContentOneofCase.ScopeEnd)
                {
                    // Items already sent stay on the stream, and it ends with this error instead
                    // of a ScopeEnd.
                    throw new RpcException(new Status(StatusCode.Internal,
                        "A physical model source yielded a ScopeEnd; only the streamer writes it."));
                }

                var key = PhysicalItems.KeyOf(item);
                if (key != null)
                {
                    returned.Add(key);
                }
                await stream.WriteAsync(item).ConfigureAwait(false);
            }

            /*
             * Only entities asked for by id are reported: for the active selection the scope is defined
             * by what was returned, so absence is not something this side can report.
             */
            var end = new ScopeEnd();
            // Requested [M1, M1, P2] with M1 returned gives Missing [P2], in first-request order.
            end.Missing.AddRange(requested.Distinct().Where(r => !returned.Contains(r)));
            await stream.WriteAsync(new PhysicalItem { ScopeEnd = end }).ConfigureAwait(false);

            return returned.Count;
        }
    }
}
