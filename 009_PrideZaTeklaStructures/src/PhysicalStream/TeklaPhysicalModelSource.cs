using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.PhysicalStream;
using PrideZa.BimLinkHub.PhysicalStream.BimApi;
using PrideZa.TeklaStructures.PhysicalReader;
using Grpc.Core;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Boolean = Tekla.Structures.Model.Boolean;

namespace PrideZa.TeklaStructures.PhysicalStream
{
    /// <summary>
    /// Physical-stream source backed by Tekla model objects: reads the active model, walks the
    /// selection, and converts each supported part to physical items.
    /// </summary>
    internal sealed class TeklaPhysicalModelSource : IPhysicalModelSource
    {
        private readonly Action<string> _log;

        public TeklaPhysicalModelSource(Action<string> log)
        {
            _log = log;
        }

        /// <summary>
        /// Exports the active Tekla selection, expanded through parts, assemblies, welds, bolt
        /// groups and cuts so that connection objects arrive with the parts they depend on.
        /// </summary>
        public IEnumerable<PhysicalItem> ReadActiveSelection(CountryCode country, System.Threading.CancellationToken ct)
        {
            // The time logged below covers only creating the selector and enumerating the
            // selection, not the conversion done in Read.
            var sw = Stopwatch.StartNew();
            var selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            var enumerator = selector.GetSelectedObjects();

            var selection = new List<ModelObject>();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current != null)
                {
                    selection.Add(enumerator.Current);
                }
            }

            _log($"physical stream: {selection.Count} objects selected, read in {sw.ElapsedMilliseconds} ms");

            return Read(selection, ct);
        }

        /// <summary>
        /// Exports the objects asked for by GUID. A reference that holds no Tekla GUID, an object
        /// that exists but could not be read, or a library that no read part uses is refused
        /// rather than reported missing.
        /// </summary>
        public IEnumerable<PhysicalItem> Read(IReadOnlyList<NativeRef> requested, CountryCode country, System.Threading.CancellationToken ct)
        {
            var modelSelect = new Model();
            if (!modelSelect.GetConnectionStatus())
            {
                // Someone asked to read a model and there is no Tekla model to read: that is a
                // refusal, not an empty answer -- an empty answer reads as every requested object
                // missing.
                throw new RpcException(new Status(StatusCode.Unavailable,
                    "No Tekla model is open; refused rather than report every requested object missing."));
            }

            var selection = new List<ModelObject>();
            var sent = new List<NativeRef>();

            // A library is asked for as the entity it is (Material, Profile, ...) and cannot be
            // fetched on its own here: it becomes part of the read part whenever a part that uses
            // it is read.
            var libraryAsked = new List<NativeRef>();

            foreach (var reference in requested)
            {
                if (IsLibrary(reference.Kind))
                {
                    libraryAsked.Add(reference);
                    continue;
                }

                // One reference without a Tekla GUID refuses the whole request, including
                // references that were already found.
                if (!PrideZa.TeklaStructures.PhysicalReader.TeklaIds.TryGuidOf(reference.NativeId, out var guid))
                {
                    _log($"physical stream: {reference.Kind} '{reference.NativeId}' holds no Tekla GUID");
                    throw new RpcException(new Status(StatusCode.InvalidArgument,
                        $"{reference.Kind} '{reference.NativeId}' holds no Tekla GUID; refused rather than report it missing."));
                }

                // An object not found in the model is neither added nor refused. It is simply
                // absent from the answer, which is how the caller learns it is missing.
                var found = modelSelect.SelectModelObject(new Tekla.Structures.Identifier(guid.ToString()));
                if (found != null)
                {
                    selection.Add(found);
                    sent.Add(reference);
                }
            }

            // Example: 10 requested, 3 of them library entities, 5 found gives "5 of 7 requested
            // parts found; 3 library entities".
            _log($"physical stream: {selection.Count} of {requested.Count - libraryAsked.Count} requested parts found; {libraryAsked.Count} library entities come with the parts that use them");
            // Conversion runs in full before the checks below, so a request that is then refused
            // still pays for the whole read.
            var items = Read(selection, ct);

            // Compare by the physical keys of the items that were produced: an object requested
            // that exists in Tekla but produced no physical shape is reported rather than left
            // silently missing from the answer.
            var readKeys = new HashSet<NativeRef>(items.Select(PhysicalItems.KeyOf).Where(key => key != null));

            // A reference counts as produced only if an item's key is equal to it, so the key must
            // match the requested Kind and NativeId exactly.
            var unproduced = sent.Where(reference => !readKeys.Contains(reference)).ToList();
            if (unproduced.Count > 0)
            {
                _log($"physical stream: {unproduced.Count} requested objects exist but were not read: " +
                     string.Join(", ", unproduced.Select(r => $"{r.Kind} '{r.NativeId}'")));
                // This check runs before the library check, so when both fail the caller sees
                // Unimplemented.
                throw new RpcException(new Status(StatusCode.Unimplemented,
                    $"{unproduced.Count} requested objects exist in Tekla but the physical stream cannot read them yet (first: {unproduced[0].Kind} '{unproduced[0].NativeId}'); refused rather than report them missing."));
            }

            // A library asked for but used by nothing that was read is unresolvable.
            var libraryUnread = libraryAsked.Where(reference => !readKeys.Contains(reference)).ToList();
            if (libraryUnread.Count > 0)
            {
                _log($"physical stream: {libraryUnread.Count} requested library entities are used by no read part: " +
                     string.Join(", ", libraryUnread.Select(r => $"{r.Kind} '{r.NativeId}'")));
                throw new RpcException(new Status(StatusCode.FailedPrecondition,
                    $"{libraryUnread.Count} requested library entities are used by no requested part that was read (first: {libraryUnread[0].Kind} '{libraryUnread[0].NativeId}'); refused rather than report them missing."));
            }

            return items;
        }

        private static bool IsLibrary(PhysicalKind kind)
        {
            return kind == PhysicalKind.Material || kind == PhysicalKind.CrossSection
                || kind == PhysicalKind.BoltAssembly;
        }

        private List<PhysicalItem> Read(IEnumerable<ModelObject> roots, System.Threading.CancellationToken ct)
        {
            var timings = new StageTimings();
            var all = timings.Measure("walk", () => TeklaSelectionWalk.Walk(roots));

            var objects = new List<IIdeaObject>();
            var partsByGuid = new Dictionary<Guid, IIdeaObjectConnectable>();

            // Parts are converted before welds, bolt groups and cuts because those later loops
            // look parts up in partsByGuid. Reordering would leave them without their parts.
            foreach (var item in all.Where(item => item is not BaseWeld && item is not BoltGroup && item is not Boolean))
            {
                ct.ThrowIfCancellationRequested();
                var partWatch = Stopwatch.StartNew();
                List<IIdeaObject> converted;
                try
                {
                    // ToList forces the whole conversion inside the try, so a failure partway
                    // through is caught here rather than during later enumeration.
                    converted = TeklaBimApi.From(item, _log).ToList();
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    _log($"physical stream: {item.GetType().Name} '{item.Identifier.GUID}' could not be read ({ex.GetType().Name}: {ex.Message}); left out");
                    continue;
                }

                // The timing bucket is chosen by the first converted object only. A part that
                // converts to nothing is timed as "other parts".
                timings.Add(converted.Count == 0 ? "other parts"
                    : converted[0] is IIdeaPlate || converted[0] is IIdeaFoldedPlate ? "plates" : "members", partWatch.Elapsed);
                foreach (var idea in converted)
                {
                    objects.Add(idea);
                    // If one Tekla part converts to several connectable objects, the last one is
                    // what welds, bolts and cuts attach to.
                    if (idea is IIdeaObjectConnectable connectable)
                    {
                        // Keyed by the Tekla GUID, which is what welds, bolts and cuts name a part by.
                        partsByGuid[item.Identifier.GUID] = connectable;
                    }
                }
            }

            // Solid faces are cached per part so a weld marking several faces does not derive
            // the same solid once per face. The cache lives only for this read.
            var wIds = new WeldTimings();
            var faces = new Dictionary<Guid, IReadOnlyList<WeldSolidFace>>();

            // One catch per object, so a failing object is left out without discarding the
            // objects already read.
            foreach (var weld in all.OfType<BaseWeld>())
            {
                ct.ThrowIfCancellationRequested();
                IIdeaWeld converted;
                try
                {
                    converted = timings.Measure("welds", () => TeklaBimApi.Weld(weld, partsByGuid,
                        wIds, part => WeldSolidFaces(part, faces, wIds), _log));
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    _log($"physical stream: weld '{weld.Identifier.GUID}' could not be read ({ex.GetType().Name}: {ex.Message}); left out");
                    continue;
                }

                // A weld the converter returns as null is dropped without a log line.
                if (converted != null)
                {
                    objects.Add(converted);
                }
            }

            foreach (var boltGroup in all.OfType<BoltGroup>())
            {
                ct.ThrowIfCancellationRequested();
                try
                {
                    objects.Add(timings.Measure("bolt groups", () => TeklaBimApi.BoltGrid(boltGroup, partsByGuid)));
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    _log($"physical stream: bolt group '{boltGroup.Identifier.GUID}' could not be read ({ex.GetType().Name}: {ex.Message}); left out");
                }
            }

            foreach (var boolean in all.OfType<Boolean>())
            {
                ct.ThrowIfCancellationRequested();
                try
                {
                    // ToList runs inside Measure so the cut conversion is both timed under "cuts"
                    // and covered by the catch.
                    objects.AddRange(timings.Measure("cuts", () => TeklaBimApi.Cut(boolean, partsByGuid, _log).ToList()));
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    _log($"physical stream: boolean '{boolean.Identifier.GUID}' could not be read ({ex.GetType().Name}: {ex.Message}); left out");
                }
            }

            _log($"physical stream: the walk reached {all.Count} Tekla objects, {objects.Count} read");

            // The weld summary is logged only when at least one weld was measured.
            if (wIds.Welds > 0)
            {
                _log("physical stream: " + wIds.Describe("of this read"));
            }

            var items = timings.Measure("convert", () => BimApiPhysicalConverter.Convert(objects, _log).ToList());
            _log("physical stream: stage timing " + timings.Describe());
            return items;
        }

        /// <summary>Returns the solid faces of a part, reading them once per read.</summary>
        private static IReadOnlyList<WeldSolidFace> WeldSolidFaces(Part part, Dictionary<Guid, IReadOnlyList<WeldSolidFace>> faces, WeldTimings timings)
        {
            // A part whose faces failed to read is not stored, so each later weld on that part
            // tries again.
            if (!faces.TryGetValue(part.Identifier.GUID, out var partFaces))
            {
                partFaces = timings.MeasureSolids(() => WeldGeometryReader.ReadFaces(part.GetSolid(Solid.SolidCreationTypeEnum.HIGH_ACCURACY)));
                faces[part.Identifier.GUID] = partFaces;
            }

            return partFaces;
        }

        /// <summary>Wall time spent inside each named stage of one read, in first-seen order.</summary>
        private sealed class StageTimings
        {
            /// <summary>
            /// If read throws, Add is skipped, so failed calls count neither time nor occurrences
            /// for their stage.
            /// </summary>
            public T Measure<T>(string stage, System.Func<T> read)
            {
                var watch = Stopwatch.StartNew();
                var value = read();
                Add(stage, watch.Elapsed);
                return value;
            }

            public void Add(string stage, TimeSpan elapsed)
            {
                // A new stage is appended to _order only on its first sighting, which keeps
                // Describe in first-seen order.
                if (!_stages.TryGetValue(stage, out var entry))
                {
                    _order.Add(stage);
                    entry = (TimeSpan.Zero, 0);
                }

                // Count is the number of measurements. For example, three welds of 10, 12 and 8 ms
                // give "welds 30 ms (3)".
                _stages[stage] = (entry.Total + elapsed, entry.Count + 1);
            }

            public string Describe()
            {
                // Milliseconds are rounded to whole numbers, so very short stages show as 0 ms.
                return string.Join("; ", _order.Select(stage => $"{stage} {_stages[stage].Total.TotalMilliseconds:F0} ms ({_stages[stage].Count})"));
            }

            private readonly List<string> _order = new();
            private readonly Dictionary<string, (TimeSpan Total, int Count)> _stages = new();
        }
    }
}
