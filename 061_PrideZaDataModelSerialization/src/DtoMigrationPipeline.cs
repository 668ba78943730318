using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using PrideZa.DataModel;

namespace PrideZa.DataModel.Serialization
{
    /// <summary>
    /// Brings a document decoded at any version to the version this build
    /// writes.
    ///
    /// The walk finds every serialized DTO in the document together with the
    /// member that will hold the replacement, hands each one that is behind to
    /// its step, and writes the result back: a versioned child is replaced in
    /// its owner, a child of a mutable list in the list.
    ///
    /// A step landing on a version that is itself behind makes the walk take
    /// another pass over the document.
    /// </summary>
    public sealed class DtoMigrationPipeline
    {
        // Stops a step that keeps reporting progress without advancing.
        private const int MaxPasses = 256;

        // How far we may follow nesting before declaring the payload
        // unwalkable by a single migration. The collect/migrate graph
        // walk recurses once per nested versioned object (or per nested
        // IList), so a hostile or corrupted file can otherwise blow the
        // stack. Hitting the cap throws instead of crashing.
        private const int MaxNesting = 1024;

        private readonly DtoTypeRegistry _types;
        private readonly Dictionary<(string TypeId, int Version), IDtoMigration> _steps;

        /// <summary>
        /// Steps are keyed by (type id, from version), so each version of a type has at most one
        /// step. An empty sequence is allowed and makes UpgradeAll only verify.
        /// </summary>
        public DtoMigrationPipeline(DtoTypeRegistry types, IEnumerable<IDtoMigration> steps)
        {
            _types = types;
            _steps = new Dictionary<(string TypeId, int Version), IDtoMigration>();
            foreach (IDtoMigration step in steps)
            {
                if (!_steps.TryAdd((step.TypeId, step.FromVersion), step))
                {
                    throw new InvalidOperationException(
                        $"Two migrations are registered for type id '{step.TypeId}' from version {step.FromVersion}.");
                }
            }
        }

        /// <summary>
        /// Walks a decoded document and applies every migration its contents
        /// require, in as many passes as the deepest version skew needs.
        ///
        /// A step advances exactly one hop, so a pass that moved an instance
        /// runs the walk again; the walk stops when a pass finds nothing left
        /// to do. The guard below only catches a step that reports progress
        /// without actually advancing.
        /// </summary>
        public IReadOnlyList<EntityDto> UpgradeAll(IReadOnlyList<EntityDto> documents, CancellationToken cancellationToken = default)
        {
            // On this path the caller's own list is returned, not a copy.
            if (_steps.Count == 0)
            {
                // Nothing to migrate: a file that is already current is only
                // verified, each document walking its own graph once.
                foreach (EntityDto document in documents)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Each document gets a fresh ancestor set, so a subgraph shared between
                    // documents is allowed. Only a cycle within one path is refused.
                    VerifyCurrent(document, new HashSet<object>(ReferenceEqualityComparer.Instance));
                }

                return documents;
            }

            // The walk works on a copy, so the caller's list is never written. Replaced roots and
            // added documents land in this array, and the array is what a settled walk returns.
            EntityDto[] roots = documents.ToArray();

            // Every instance a step replaced, mapped by identity to its
            // replacement.
            Dictionary<IVersionedDto, IVersionedDto> advanced = new(ReferenceEqualityComparer.Instance);

            // The decoded documents as the first pass found them.
            DecodedOriginals? originals = null;

            // Every document a step added, kept as a list beside the id set.
            List<EntityDto> added = new();
            HashSet<Guid> addedIds = new();

            // Each hop takes a pass, and a child waits for its owner to become current. Take an
            // owner three hops behind holding a child two hops behind, with steps that carry the
            // child over. That takes 3 + 2 passes that make progress plus one that finds nothing:
            // six in all.
            for (int pass = 0; pass < MaxPasses; pass++)
            {
                cancellationToken.ThrowIfCancellationRequested();

                List<Slot> slots = CollectSlots(roots);
                // This is captured only once, from the first pass's slots, before any step has
                // run, so the fingerprints hold decoded values. Only an EntityDto that was behind
                // at that point gets an original; a document that turns up in a later pass never
                // does.
                originals ??= DecodedOriginals.Capture(slots, _types);

                // An instance an earlier pass already replaced but that is still
                // held somewhere in the graph is handed its replacement first,
                // and the graph is collected again until nothing is left to hand
                // over.
                HashSet<IVersionedDto> takenOver = new(ReferenceEqualityComparer.Instance);
                // takenOver lets each instance be handed over only once per pass. An instance that
                // is still in the graph after its hand-over cannot keep this loop going.
                while (HandOverAdvanced(slots, advanced, takenOver))
                {
                    slots = CollectSlots(roots);
                }

                MigrationSet migrations = new(this, slots, originals, addedIds);

                HashSet<IVersionedDto> deferredThisPass = DeferredThisPass(slots);

                // No step runs during the hand-over above, so it alone cannot
                // report progress; the flag is the work the walk is about.
                bool progress = takenOver.Count > 0;
                foreach (Slot slot in slots)
                {
                    IVersionedDto? advancedAlready;
                    // One instance reached through two members yields two slots. The first slot
                    // runs the step. The second finds the instance here and takes the same
                    // replacement, so no step ever runs twice on one instance.
                    if (advanced.TryGetValue(slot.Instance, out advancedAlready))
                    {
                        IVersionedDto migrated = Reached(advancedAlready, advanced);
                        slot.Replace(migrated);
                        migrations.Advanced(slot.Instance, migrated);
                        progress = true;
                        continue;
                    }
                    if (deferredThisPass.Contains(slot.Instance))
                    {
                        continue;
                    }

                    if (!TryAdvance(slot, migrations, out IVersionedDto? migratedNow))
                    {
                        continue;
                    }

                    // Replacements are keyed by identity, and Reached follows them as chains. If
                    // a1 became a2 in pass 0 and a2 became a3 in pass 1, a stale reference to a1
                    // is handed a3.
                    advanced.Add(slot.Instance, migratedNow);
                    migrations.Advanced(slot.Instance, migratedNow);
                    progress = true;
                }
                // An original a step read must still hold what the file did.
                originals.RefuseChangedHandedOut();

                if (migrations.Added.Count > 0)
                {
                    // An added document becomes a root from the next pass on. It is not migrated
                    // this pass, and EntityOrNull does not find it until that pass collects it.
                    roots = [.. roots, .. migrations.Added];
                    added.AddRange(migrations.Added);
                    foreach (EntityDto document in migrations.Added)
                    {
                        addedIds.Add(document.Id);
                    }
                }

                // Unreferenced added documents are refused only once the walk has settled, because
                // a later hop may be the one that writes the reference.
                if (!progress)
                {
                    RefuseUnreferenced(roots, added, addedIds);
                    return roots;
                }
            }

            throw new InvalidOperationException(
                $"Migration did not settle within {MaxPasses} passes: a step is reporting progress without " +
                $"advancing a version, steps keep adding documents that add more, or the hops down one nesting " +
                $"path sum to {MaxPasses} or more.");
        }

        /// <summary>
        /// Hands each instance an earlier pass already replaced to its
        /// replacement, once. Returns whether any instance was handed over.
        /// </summary>
        private static bool HandOverAdvanced(
            List<Slot> slots,
            Dictionary<IVersionedDto, IVersionedDto> advanced,
            HashSet<IVersionedDto> handedOver)
        {
            bool progress = false;
            foreach (Slot slot in slots)
            {
                if (!advanced.TryGetValue(slot.Instance, out IVersionedDto? replacement) ||
                    !handedOver.Add(slot.Instance))
                {
                    continue;
                }

                IVersionedDto migrated = Reached(replacement, advanced);
                slot.Replace(migrated);
                progress = true;
            }

            return progress;
        }

        /// <summary>
        /// The instances whose owner is behind, or is itself deferred this
        /// pass: the owner's step runs first, and they are walked again under
        /// its replacement in a later pass.
        /// </summary>
        private HashSet<IVersionedDto> DeferredThisPass(List<Slot> slots)
        {
            HashSet<IVersionedDto> deferred = new(ReferenceEqualityComparer.Instance);
            foreach (Slot slot in slots)
            {
                if (slot.Owner == null)
                {
                    continue;
                }

                // Collect records an instance before walking its members, so a slot always comes
                // after its owner's slot. When a child's slot is reached, its owner's deferral is
                // already decided, and one pass skips the whole subtree under a behind owner.
                if (deferred.Contains(slot.Owner) || IsBehind(_types, slot.Owner))
                {
                    deferred.Add(slot.Instance);
                }
            }

            return deferred;
        }

        // An unknown type id is never behind.
        private static bool IsBehind(DtoTypeRegistry types, IVersionedDto instance) =>
            types.IsKnownTypeId(instance.TypeId) ? instance.Version < types.CurrentVersion(instance.TypeId) : false;

        /// <summary>
        /// Refuses any document a step added that the settled load does not
        /// reference anywhere: no Guid in a decoded document, or in an added
        /// document something references, holds its id.
        /// </summary>
        private static void RefuseUnreferenced(EntityDto[] roots, List<EntityDto> added, HashSet<Guid> addedIds)
        {
            if (added.Count == 0)
            {
                return;
            }

            // This loop finds a fixed point. Say a decoded document holds the id of added B, and B
            // holds the id of added C. The first walk strikes B. The loop then walks B, which
            // strikes C. Then it walks C, strikes nothing new, and stops.
            HashSet<Guid> unreferenced = new(addedIds);
            HashSet<IVersionedDto> visited = new(ReferenceEqualityComparer.Instance);
            List<EntityDto> queue = new();
            foreach (EntityDto root in roots)
            {
                if (addedIds.Contains(root.Id))
                {
                    queue.Add(root);
                    continue;
                }

                StrikeReferenced(root, unreferenced, visited);
            }

            // An added document's referents are only visible through it, so the
            // walk continues into one once something reachable holds its id.
            bool struck = true;
            while (struck)
            {
                struck = false;
                // The queue is walked backwards so that RemoveAt does not skip the next entry.
                for (int i = queue.Count - 1; i >= 0; i--)
                {
                    EntityDto document = queue[i];
                    if (!unreferenced.Contains(document.Id))
                    {
                        queue.RemoveAt(i);
                        StrikeReferenced(document, unreferenced, visited);
                        struck = true;
                    }
                }
            }

            foreach (EntityDto document in added)
            {
                if (unreferenced.Contains(document.Id))
                {
                    throw new InvalidOperationException(
                        $"A migration step added the '{document.TypeId}' document '{document.Id}', but nothing in the " +
                        $"settled load references it: no Guid in a decoded document, or in an added document something " +
                        $"references, holds its id. A step that adds a document must also make the member that owns it " +
                        $"point at it.");
                }
            }
        }

        /// <summary>
        /// Removes from the unreferenced set every id <paramref name="instance"/>
        /// holds: its Guid-typed members directly, plus every member of every
        /// versioned DTO or collection it holds.
        /// </summary>
        private static void StrikeReferenced(
            IVersionedDto instance,
            HashSet<Guid> unreferenced,
            HashSet<IVersionedDto> visited)
        {
            // visited is shared across every document, so each instance is walked once for the
            // whole check. The walk stops early once every added id has been struck.
            if (unreferenced.Count == 0 || !visited.Add(instance))
            {
                return;
            }

            foreach (PropertyInfo property in ReferencePropertiesOf(instance.GetType()))
            {
                StrikeReferencedIn(property.GetValue(instance), unreferenced, visited);
            }
        }

        private static void StrikeReferencedIn(object? value, HashSet<Guid> unreferenced, HashSet<IVersionedDto> visited)
        {
            switch (value)
            {
                case null:
                    return;
                case Guid id:
                    unreferenced.Remove(id);
                    return;
                case IVersionedDto nested:
                    StrikeReferenced(nested, unreferenced, visited);
                    return;
                case IDictionary dict:
                    foreach (DictionaryEntry entry in dict)
                    {
                        // Keys are walked too, so a Guid used as a dictionary key counts as a
                        // reference.
                        StrikeReferencedIn(entry.Key, unreferenced, visited);
                        StrikeReferencedIn(entry.Value, unreferenced, visited);
                    }
                    return;
                // A string is skipped rather than walked char by char.
                case IEnumerable enumerable when value is not string:
                    foreach (object? item in enumerable)
                    {
                        StrikeReferencedIn(item, unreferenced, visited);
                    }
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// The public members that could hold an id, minus <c>EntityDto.Id</c>
        /// — an instance's own id does not make the instance referenced by
        /// others.
        /// </summary>
        private static PropertyInfo[] ReferencePropertiesOf(Type dtoType) =>
            ReferencePropertyCache.GetOrAdd(dtoType, static (type) =>
            {
                List<PropertyInfo> referencing = new();
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (property.GetMethod == null || property.GetIndexParameters().Length > 0)
                    {
                        continue; // not a member value
                    }

                    // Only the Id declared on EntityDto itself is left out, so an added document
                    // does not count as referencing itself.
                    if (property.DeclaringType == typeof(EntityDto) && property.Name == nameof(EntityDto.Id))
                    {
                        continue; // an instance's own id is not a reference to it
                    }

                    if (!CanHoldReference(property.PropertyType))
                    {
                        continue; // a type whose every instance holds no Guid of its own
                    }

                    referencing.Add(property);
                }

                return referencing.ToArray();
            });

        /// <summary>
        /// Whether any instance a declared type admits could hold an entity id:
        /// <see langword="object"/> may hold anything; a generic collection is
        /// judged by its type arguments and the elements it enumerates; an
        /// array or other collection by its declared element, and one whose
        /// element is unknown may hold anything.
        /// </summary>
        private static bool CanHoldReference(Type declared)
        {
            // The only types that count are Guid, Guid?, a versioned DTO, object, and collections
            // that could hold one of these. Any other type counts as holding no id.
            if (declared == typeof(Guid) || declared == typeof(Guid?) || typeof(IVersionedDto).IsAssignableFrom(declared))
            {
                return true;
            }

            if (declared == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(declared))
            {
                return declared == typeof(object);
            }

            // Dictionary<string, int> is false: neither argument nor the enumerated
            // KeyValuePair<string, int> qualifies. Dictionary<string, Guid> is true through its
            // Guid argument.
            if (declared.IsGenericType)
            {
                foreach (Type argument in declared.GetGenericArguments())
                {
                    if (argument == typeof(object) || argument.IsInterface || CanHoldReference(argument))
                    {
                        return true;
                    }
                }

                // The enumerated element types catch a generic collection whose arguments are
                // unrelated but which implements IEnumerable<Guid>.
                foreach (Type enumerated in EnumeratedElementsOf(declared))
                {
                    if (enumerated == typeof(object) || enumerated.IsInterface || CanHoldReference(enumerated))
                    {
                        return true;
                    }
                }

                return false;
            }

            Type? element = DeclaredElementOf(declared);
            // A non-generic collection such as ArrayList, or one with several type arguments,
            // names no single element type, so it is assumed to hold anything.
            if (element == null || element == typeof(object) || element.IsInterface)
            {
                return true;
            }

            return CanHoldReference(element);
        }

        /// <summary>
        /// Returns recorded itself when it has no replacement.
        /// </summary>
        private static IVersionedDto Reached(IVersionedDto recorded, Dictionary<IVersionedDto, IVersionedDto> advanced)
        {
            IVersionedDto current = recorded;
            while (advanced.TryGetValue(current, out IVersionedDto? next))
            {
                current = next;
            }

            return current;
        }

        private bool TryAdvance(Slot slot, MigrationSet set, [NotNullWhen(true)] out IVersionedDto? migrated)
        {
            IVersionedDto instance = slot.Instance;
            int current = VerifyKnownAndNotNewer(instance);

            if (instance.Version == current)
            {
                migrated = null;
                return false;
            }

            if (!_steps.TryGetValue((instance.TypeId, instance.Version), out IDtoMigration? step))
            {
                throw ChainGap(instance, current);
            }

            migrated = step.Apply(instance, set);
            // The hop is verified before the result is written back, so a result with the wrong
            // type id or version never enters the graph.
            VerifyAdvanced(migrated, step);
            // The replacement is written into its owner, list or root before the pipeline records
            // it.
            slot.Replace(migrated);
            return true;
        }

        private int VerifyKnownAndNotNewer(IVersionedDto instance)
        {
            DtoFormatCause cause = _types.CauseOf(instance.TypeId, instance.Version);
            if (cause == DtoFormatCause.UnknownTypeId)
            {
                throw DtoFormatException.Refusing(cause, $"The payload carries type id '{instance.TypeId}', which this build does not know.");
            }

            int current = _types.CurrentVersion(instance.TypeId);
            if (cause == DtoFormatCause.VersionAboveCurrent)
            {
                throw DtoFormatException.Refusing(
                    cause,
                    $"The payload has type id '{instance.TypeId}' at version {instance.Version}, but this build writes version {current} — it was written by a newer build.");
            }

            return current;
        }

        private static DtoFormatException ChainGap(IVersionedDto instance, int current)
        {
            return new DtoFormatException(
                $"No migration for type id '{instance.TypeId}' from version {instance.Version}; this build writes version " +
                $"{current}, so the chain has a gap.");
        }

        // With no steps registered, every instance in the tree must already
        // be at the current version; one behind is a gap in the chain.
        private void VerifyCurrent(IVersionedDto instance, HashSet<object> ancestors)
        {
            int current = VerifyKnownAndNotNewer(instance);
            if (instance.Version < current)
            {
                throw ChainGap(instance, current);
            }

            RefuseIfUnwalkable(instance, ancestors);
            Type declared = instance.GetType();
            foreach (PropertyInfo property in SlotPropertiesOf(declared))
            {
                switch (property.GetValue(instance))
                {
                    case null:
                        continue;
                    case IVersionedDto nested:
                        VerifyCurrent(nested, ancestors);
                        break;
                    case IVersionedDto[] nestedArray:
                        RefuseIfUnreadable(nestedArray, instance, property.Name);
                        VerifyCurrentList(nestedArray, instance, property.Name, ancestors);
                        break;
                    case IList nestedList:
                        RefuseIfUnreadable(nestedList, instance, property.Name);
                        VerifyCurrentList(nestedList, instance, property.Name, ancestors);
                        break;
                }
            }

            ancestors.Remove(instance);
        }

        private void VerifyCurrentList(IList list, IVersionedDto owner, string propertyName, HashSet<object> ancestors)
        {
            RefuseIfUnwalkable(list, owner, propertyName, ancestors);
            for (int i = 0; i < list.Count; i++)
            {
                switch (list[i])
                {
                    case null:
                        break;
                    case IVersionedDto nested:
                        VerifyCurrent(nested, ancestors);
                        break;
                    case IList nestedList:
                        RefuseIfUnreadable(nestedList, owner, propertyName);
                        VerifyCurrentList(nestedList, owner, propertyName, ancestors);
                        break;
                    default:
                        RefuseIfItHidesAValue(list[i], owner, propertyName);
                        break;
                }
            }

            ancestors.Remove(list);
        }

        private static void RefuseIfUnwalkable(IVersionedDto instance, HashSet<object> ancestors)
        {
            if (!ancestors.Add(instance))
            {
                throw Cycle($"The payload leads back to the '{instance.TypeId}' instance the walk is already inside");
            }

            // The count covers DTOs and lists together, so nesting a DTO inside a list inside a
            // DTO uses three of the 1024.
            if (ancestors.Count > MaxNesting)
            {
                throw TooDeep($"nests '{instance.TypeId}'");
            }
        }

        private static void RefuseIfUnwalkable(IList list, IVersionedDto owner, string propertyName, HashSet<object> ancestors)
        {
            if (!ancestors.Add(list))
            {
                throw Cycle($"'{owner.GetType().FullName}.{propertyName}' holds a list the walk is already inside");
            }

            if (ancestors.Count > MaxNesting)
            {
                throw TooDeep($"nests '{owner.GetType().FullName}.{propertyName}'");
            }
        }

        private static InvalidOperationException Cycle(string reachedAgain) =>
            new(
                $"{reachedAgain}, so the graph has a cycle and the load could not finish. A serialized graph has " +
                $"to be a tree of owners, with a shared value reached from each owner rather than a node reaching itself.");

        private static InvalidOperationException TooDeep(string what) =>
            new(
                $"The payload {what} more than {MaxNesting} deep, which is past what the migration walk can descend. " +
                $"A serialized graph this deep is a generated structure rather than a model, and reading it would " +
                $"exhaust the stack.");

        // A step must keep the type id and advance exactly one version.
        private static void VerifyAdvanced(IVersionedDto migrated, IDtoMigration step)
        {
            if (migrated.TypeId != step.TypeId)
            {
                throw new InvalidOperationException(
                    $"The migration for '{step.TypeId}' from version {step.FromVersion} returned type id '{migrated.TypeId}'. " +
                    $"A step may not change a type id.");
            }

            if (migrated.Version != step.FromVersion + 1)
            {
                throw new InvalidOperationException(
                    $"The migration for '{step.TypeId}' from version {step.FromVersion} returned version {migrated.Version}, " +
                    $"not {step.FromVersion + 1}. A step advances exactly one hop.");
            }
        }

        private List<Slot> CollectSlots(EntityDto[] roots)
        {
            List<Slot> slots = new();
            for (int i = 0; i < roots.Length; i++)
            {
                // A for loop shares one variable i across all iterations. Without this copy every
                // closure would see i == roots.Length once the loop ends and write past the end of
                // the array.
                int rootIndex = i;
                Collect(roots[rootIndex], owner: null, replace: (r) => { roots[rootIndex] = (EntityDto)r; }, slots, new HashSet<object>(ReferenceEqualityComparer.Instance));
            }

            return slots;
        }

        private void Collect(
            IVersionedDto instance,
            IVersionedDto? owner,
            Action<IVersionedDto> replace,
            List<Slot> slots,
            HashSet<object> ancestors)
        {
            // The ancestors set holds only the current path, because each instance and list is
            // removed on the way out. A value shared by two sibling branches is walked twice, and
            // only a node that reaches itself is refused.
            RefuseIfUnwalkable(instance, ancestors);
            slots.Add(new Slot(instance, owner, replace));
            PropertyInfo[] properties = SlotPropertiesOf(instance.GetType());
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo property = properties[i];
                object? value = property.GetValue(instance);
                if (value == null)
                {
                    continue;
                }

                if (value is IVersionedDto child)
                {
                    // A getter that returns the same object on a second read gets a guarded write,
                    // which leaves alone a member a step has already reassigned. A getter that
                    // returns a different object on a second read is set unconditionally.
                    Action<IVersionedDto> childReplace = property.GetValue(instance) == child
                        ? (r) => ReplaceInMember(instance, property, child, r)
                        : (r) => property.SetValue(instance, r);
                    Collect(child, instance, childReplace, slots, ancestors);
                    continue;
                }

                switch (value)
                {
                    case IVersionedDto[] array:
                        RefuseIfUnreadable(array, instance, property.Name);
                        // The member keeps the list only if a second read returns the same list.
                        // Only then does a write into the list persist in the DTO.
                        bool ownMemberA = property.GetValue(instance) == array;
                        CollectList(array, ownMemberA, instance, property.Name, slots, ancestors);
                        break;
                    case IList nested:
                        RefuseIfUnreadable(nested, instance, property.Name);
                        // Same test as for arrays: a list built anew on every read would drop any
                        // element written into it.
                        bool ownMember = property.GetValue(instance) == nested;
                        CollectList(nested, ownMember, instance, property.Name, slots, ancestors);
                        break;
                }
            }

            ancestors.Remove(instance);
        }

        private void CollectList(IList list, bool memberKeepsList, IVersionedDto owner, string propertyName, List<Slot> slots, HashSet<object> ancestors)
        {
            RefuseIfUnwalkable(list, owner, propertyName, ancestors);

            for (int i = 0; i < list.Count; i++)
            {
                object? item = list[i];
                if (item == null)
                {
                    continue;
                }

                if (item is IVersionedDto child)
                {
                    // This runs per element. A read-only or rebuilt list whose elements are all
                    // current is accepted, and it is refused only once one of its elements has to
                    // advance.
                    RefuseIfUnwritable(list, memberKeepsList, owner, propertyName, child);
                    // Each closure needs its own copy of i. Without it every closure sees the
                    // final count, and ReplaceInList always falls through to the search.
                    int itemIndex = i;
                    Collect(child, owner, (r) => ReplaceInList(list, child, itemIndex, r), slots, ancestors);
                    continue;
                }

                switch (item)
                {
                    case IList nested:
                        RefuseIfUnreadable(nested, owner, propertyName);
                        CollectList(nested, memberKeepsList, owner, propertyName, slots, ancestors);
                        break;
                    default:
                        RefuseIfItHidesAValue(item, owner, propertyName);
                        break;
                }
            }

            ancestors.Remove(list);
        }

        // The walk descends a list element only when it is a DTO or a list;
        // any other element that could carry a serialized DTO is refused
        // rather than passed through at its serialized version.
        private static void RefuseIfItHidesAValue(object item, IVersionedDto owner, string propertyName)
        {
            // Only an element type that could lead to a DTO is refused. An int or string element
            // passes.
            if (!CanReachVersionedDtoCached(item.GetType()))
            {
                return;
            }

            throw new InvalidOperationException(
                $"'{owner.GetType().FullName}.{propertyName}' holds a '{item.GetType().Name}', which can carry a serialized " +
                $"DTO the migration walk does not reach — it descends an element only when the element is itself a DTO or a " +
                $"list of them. Declare the member as a mutable list of serialized DTOs.");
        }

        // The walk reads every nested list as IList and indexes it; an array
        // of rank 2 or more cannot be indexed that way, so it is refused.
        private static void RefuseIfUnreadable(IList nested, IVersionedDto owner, string propertyName)
        {
            // A rank-2 or higher array is an IList, but its IList indexer throws, so it must be
            // caught here.
            if (nested is not Array array || array.Rank <= 1)
            {
                return;
            }

            throw UnreadableRank($"{owner.GetType().FullName}.{propertyName}", array.Rank);
        }

        private static InvalidOperationException UnreadableRank(string memberName, int rank) =>
            new(
                $"'{memberName}' holds a rank-{rank} array, which the migration walk reads as a list and cannot index, " +
                $"so the load would fault on it. Declare the member as a mutable list, nesting one per dimension.");

        // A replacement for an element that must advance has to be written
        // back into the list the member holds; a read-only list, or one the
        // member builds anew on every read, could not keep it.
        void RefuseIfUnwritable(IList list, bool memberKeepsList, IVersionedDto owner, string propertyName, IVersionedDto element)
        {
            if (!list.IsReadOnly && memberKeepsList)
            {
                return;
            }

            if (!IsBehind(_types, element))
            {
                return;
            }

            if (!memberKeepsList)
            {
                throw new InvalidOperationException(
                    $"'{owner.GetType().FullName}.{propertyName}' returns a new list on every read, but " +
                    $"'{element.TypeId}' in it is at version {element.Version} and must advance, so the replacement " +
                    $"could not be written back. Declare the member as a mutable list the DTO holds.");
            }

            string listKind = list.GetType().Name;
            // Drops the generic arity suffix, so "List`1" reads as "List".
            int tick = listKind.IndexOf('`');
            throw new InvalidOperationException(
                $"'{owner.GetType().FullName}.{propertyName}' holds a read-only {(tick < 0 ? listKind : listKind[..tick])}, but " +
                $"'{element.TypeId}' in it is at version {element.Version} and must advance, so the replacement " +
                $"could not be written back. Declare the member as a mutable list.");
        }

        private static void ReplaceInMember(IVersionedDto owner, PropertyInfo property, IVersionedDto collected, IVersionedDto replacement)
        {
            // A member a step has already pointed elsewhere is left as the step set it.
            if (property.GetValue(owner) == collected)
            {
                property.SetValue(owner, replacement);
            }
        }

        // The element is written back where it was collected; if it has moved,
        // the list is searched for it.
        private static void ReplaceInList(IList list, IVersionedDto collected, int collectedIndex, IVersionedDto replacement)
        {
            // A step may have inserted or removed items and shifted the index, so the list is
            // searched. If the element is no longer in the list, nothing is written.
            if (collectedIndex < list.Count && list[collectedIndex] == collected)
            {
                list[collectedIndex] = replacement;
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == collected)
                {
                    list[i] = replacement;
                    return;
                }
            }
        }

        // Whether a declared type can lead to a serialized DTO, cached per
        // type across instances.
        private static bool CanReachVersionedDtoCached(Type declared) =>
            ReachabilityCache.GetOrAdd(declared, static (type) => CanReachVersionedDto(type, new HashSet<Type>()));

        private static bool CanReachVersionedDto(Type declared, HashSet<Type> seen)
        {
            if (typeof(IVersionedDto).IsAssignableFrom(declared))
            {
                return true;
            }

            if (declared.IsPrimitive || declared.IsEnum || declared == typeof(string) || declared == typeof(Guid))
            {
                return false;
            }

            if (declared.IsArray)
            {
                return CanReachVersionedDto(declared.GetElementType()!, seen);
            }

            if (Nullable.GetUnderlyingType(declared) is { } underlying)
            {
                return CanReachVersionedDto(underlying, seen);
            }

            if (declared.IsGenericType)
            {
                foreach (Type argument in declared.GetGenericArguments())
                {
                    if (CanReachVersionedDto(argument, seen))
                    {
                        return true;
                    }
                }

                // A generic interface is judged by its arguments alone.
                if (declared.IsInterface)
                {
                    return false;
                }
            }

            // A non-generic interface or object could hold anything. A generic interface has
            // already been answered by its arguments above.
            if (declared == typeof(object) || declared.IsInterface)
            {
                return true;
            }

            // A type from the core library is not descended into; only the
            // items a collection of it hands out can matter.
            if (!IsCallerDeclared(declared))
            {
                return HandsOutUntypedItems(declared);
            }

            // Memos are keyed by generic definition, so a type that refers to itself ends the
            // recursion. A revisit answers false, and the first visit's other members decide the
            // result.
            Type memoKey = declared.IsGenericType ? declared.GetGenericTypeDefinition() : declared;
            if (!seen.Add(memoKey))
            {
                return false;
            }

            foreach (PropertyInfo property in declared.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetMethod != null
                    && property.GetIndexParameters().Length == 0
                    && CanReachVersionedDto(property.PropertyType, seen))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any type outside the assembly that declares object is descended through its public
        /// properties.
        /// </summary>
        private static bool IsCallerDeclared(Type type) =>
            type.Assembly != typeof(object).Assembly;

        // A core-library collection that names no element type could hand
        // out anything.
        private static bool HandsOutUntypedItems(Type declared)
        {
            // BitArray implements only the non-generic IEnumerable but hands out bools, so it
            // cannot carry a DTO. List<int> is false here because it names IEnumerable<int>.
            // ArrayList names no element type and so is true.
            if (!typeof(IEnumerable).IsAssignableFrom(declared) || declared == typeof(BitArray))
            {
                return false;
            }

            return EnumeratedElementsOf(declared).Count == 0;
        }

        // A list member is followed through its nested list element types;
        // an element that is neither a DTO nor a list but could carry one is
        // refused, since the walk would not descend it.
        private static void RefuseUndescendableList(Type declaringType, PropertyInfo property)
        {
            Type listType = property.PropertyType;
            while (true)
            {
                if (listType.IsArray && listType.GetArrayRank() > 1)
                {
                    throw UnreadableRank($"{declaringType.FullName}.{property.Name}", listType.GetArrayRank());
                }

                Type? element = DeclaredElementOf(listType);
                if (element == null || typeof(IVersionedDto).IsAssignableFrom(element))
                {
                    return;
                }

                if (!typeof(IList).IsAssignableFrom(element))
                {
                    break;
                }

                listType = element;
            }

            // The loop broke on a non-null element that is neither a DTO nor a list, so this
            // element is that innermost element type. List<List<int>> passes. List<List<object>>
            // is refused, because object could carry a DTO.
            Type innerList = DeclaredElementOf(listType)!;
            if (CanReachVersionedDtoCached(innerList))
            {
                throw new InvalidOperationException(
                    $"'{declaringType.FullName}.{property.Name}' holds '{innerList.Name}' elements, which can carry a " +
                    $"serialized DTO the migration walk does not reach — it descends an element only when the element " +
                    $"is itself a DTO or a list of them. Declare the member as a mutable list of serialized DTOs.");
            }
        }

        // The element types a declared collection enumerates: an array's own
        // element, and every IEnumerable<T> the declaration's interfaces name.
        private static List<Type> EnumeratedElementsOf(Type collectionType)
        {
            List<Type> elements = new();
            if (collectionType.IsArray)
            {
                elements.Add(collectionType.GetElementType()!);
                return elements;
            }

            IEnumerable<Type> interfaces = collectionType.IsInterface
                ? collectionType.GetInterfaces().Append(collectionType)
                : collectionType.GetInterfaces();
            foreach (Type contract in interfaces)
            {
                if (contract.IsGenericType && contract.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    elements.Add(contract.GetGenericArguments()[0]);
                }
            }

            return elements;
        }

        // Whether the walk may write into a member of this declared type: a
        // list is followed to its single element type, and a list whose
        // element type is not single is assumed writable.
        private static bool CanTakeAWalkWrite(Type declared)
        {
            // int and string are stamped, because the walk never writes them. A member of type
            // List<ChildDto> is not, because the walk writes replacements into it. A list with no
            // single element type is assumed to take writes.
            Type locus = declared;
            while (locus != typeof(string) && typeof(IList).IsAssignableFrom(locus))
            {
                List<Type> nested = EnumeratedElementsOf(locus);
                if (nested.Count != 1)
                {
                    return true;
                }

                locus = nested[0];
            }

            return CanReachVersionedDtoCached(locus);
        }

        private static Type? DeclaredElementOf(Type listType)
        {
            if (listType.IsArray)
            {
                return listType.GetElementType();
            }

            // A non-generic list type, or one with several type arguments, yields null, and
            // callers treat that as an element type they cannot know.
            if (listType.IsGenericType && listType.GetGenericArguments() is [var argument])
            {
                return argument;
            }

            return null;
        }

        // Which members hold a serialized DTO or a list the walk descends.
        // Any other member that could still carry a serialized DTO is
        // refused. Cached per runtime type.
        private static PropertyInfo[] SlotPropertiesOf(Type dtoType) =>
            SlotPropertyCache.GetOrAdd(dtoType, static (type) =>
            {
                List<PropertyInfo> versioned = new();
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (property.GetMethod == null || property.GetIndexParameters().Length > 0)
                    {
                        continue; // not a member value
                    }

                    bool holdsDto = typeof(IVersionedDto).IsAssignableFrom(property.PropertyType);
                    bool isWalkableList = property.PropertyType != typeof(string)
                        && typeof(IList).IsAssignableFrom(property.PropertyType);
                    if (!holdsDto && !isWalkableList)
                    {
                        // A member the walk does not read would leave a version
                        // bump behind it unreachable.
                        if (CanReachVersionedDtoCached(property.PropertyType))
                        {
                            // The throw comes from inside the cache factory, so nothing is cached
                            // for this type. The refusal repeats for every instance of it.
                            throw new InvalidOperationException(
                                $"'{type.FullName}.{property.Name}' can hold a serialized DTO behind " +
                                $"'{property.PropertyType.Name}', which the migration walk does not descend, so a version " +
                                $"bump inside it could never be applied. Declare the member as a serialized DTO or a " +
                                $"mutable list of one.");
                        }

                        continue;
                    }

                    if (isWalkableList)
                    {
                        RefuseUndescendableList(type, property);
                    }

                    // A DTO member is replaced through its setter. A list member needs no setter,
                    // because replacements go into the list.
                    if (holdsDto && property.SetMethod == null)
                    {
                        throw new InvalidOperationException(
                            $"'{type.FullName}.{property.Name}' holds a serialized DTO but has no setter, so a version bump " +
                            $"of '{property.PropertyType.Name}' could not be applied to it.");
                    }

                    versioned.Add(property);
                }

                return versioned.ToArray();
            });

        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> SlotPropertyCache = new();
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> ReferencePropertyCache = new();
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> StampedPropertyCache = new();
        private static readonly ConcurrentDictionary<Type, bool> ReachabilityCache = new();

        /// <summary>
        /// Replace writes into the root array, the owning member, or the list, depending on where
        /// the instance was collected.
        /// </summary>
        private readonly struct Slot
        {
            public Slot(IVersionedDto instance, IVersionedDto? owner, Action<IVersionedDto> replace)
            {
                Instance = instance;
                Owner = owner;
                Replace = replace;
            }

            public IVersionedDto Instance { get; }

            /// <summary>
            /// Null for a root document.
            /// </summary>
            public IVersionedDto? Owner { get; }

            public Action<IVersionedDto> Replace { get; }
        }

        // The decoded documents that were behind when first collected, by id,
        // each with a fingerprint of its members so a change made by a step
        // is caught.
        private sealed class DecodedOriginals
        {
            /// <summary>
            /// HandedOut guards the list of handed-out originals, so each original enters it once
            /// and is rechecked at every pass end.
            /// </summary>
            private sealed class Original
            {
                public Original(EntityDto instance, int[] fingerprint)
                {
                    Instance = instance;
                    Fingerprint = fingerprint;
                }

                public EntityDto Instance { get; }

                public int[] Fingerprint { get; }

                public bool HandedOut { get; set; }
            }

            private readonly Dictionary<Guid, Original> _byId;
            private readonly List<Original> _handedOut = new();

            private DecodedOriginals(Dictionary<Guid, Original> byId) => _byId = byId;

            public static DecodedOriginals Capture(List<Slot> slots, DtoTypeRegistry types)
            {
                Dictionary<Guid, Original> byId = [];
                foreach (Slot slot in slots)
                {
                    if (slot.Instance is EntityDto entity && IsBehind(types, entity))
                    {
                        // When two documents share an id, the first is kept. The MigrationSet
                        // constructor refuses the duplicate in the same pass.
                        byId.TryAdd(entity.Id, new Original(entity, FingerprintOf(entity)));
                    }
                }

                return new DecodedOriginals(byId);
            }

            public TDto? Read<TDto>(Guid id) where TDto : EntityDto
            {
                if (!_byId.TryGetValue(id, out Original? original) || original.Instance is not TDto typed)
                {
                    return null;
                }

                // A concrete type argument must name the original's exact class.
                if (!typeof(TDto).IsAbstract && original.Instance.GetType() != typeof(TDto))
                {
                    return null;
                }

                // A change is caught before the original is handed out. RefuseChangedHandedOut
                // catches a change made after hand-out at the end of the pass.
                RefuseIfChanged(original);
                if (!original.HandedOut)
                {
                    original.HandedOut = true;
                    _handedOut.Add(original);
                }

                return typed;
            }

            public void RefuseChangedHandedOut()
            {
                foreach (Original original in _handedOut)
                {
                    RefuseIfChanged(original);
                }
            }

            private static void RefuseIfChanged(Original original)
            {
                // Both the fingerprint and this check read the same cached property array, so
                // index i names the same member in both.
                PropertyInfo[] properties = StampedPropertiesOf(original.Instance.GetType());
                for (int i = 0; i < properties.Length; i++)
                {
                    if (HashOf(properties[i].GetValue(original.Instance)) != original.Fingerprint[i])
                    {
                        throw new InvalidOperationException(
                            $"A migration step changed the '{original.Instance.TypeId}' document '{original.Instance.Id}' " +
                            $"after it was decoded: its member '{properties[i].Name}' no longer holds what the file did, so " +
                            $"{nameof(IDtoMigrationSet.OriginalOrNull)} cannot hand it out as decoded. A step must not write " +
                            $"into such an instance — neither the source it was handed nor a neighbour — and a step that " +
                            $"returns a replacement copies a list it changes rather than sharing it.");
                    }
                }
            }

            private static int[] FingerprintOf(EntityDto entity)
            {
                PropertyInfo[] properties = StampedPropertiesOf(entity.GetType());
                int[] hashes = new int[properties.Length];
                for (int i = 0; i < properties.Length; i++)
                {
                    hashes[i] = HashOf(properties[i].GetValue(entity));
                }

                return hashes;
            }

            // Collections are walked rather than hashed through their own
            // GetHashCode.
            private static int HashOf(object? value)
            {
                switch (value)
                {
                    case null:
                        return 0;
                    case Enum enumValue:
                        // An enum is hashed by its underlying number.
                        return HashOf(Convert.ChangeType(
                            enumValue, Enum.GetUnderlyingType(enumValue.GetType()), CultureInfo.InvariantCulture));
                    case DateTimeOffset dateTimeOffset:
                        return HashCode.Combine(HashOfBits(dateTimeOffset.Ticks), HashOfBits(dateTimeOffset.Offset.Ticks));
                    case string text:
                        // string hashes are randomized per process but stable within one, and the
                        // fingerprint and every check run in the same process.
                        return text.GetHashCode();
                    case double number:
                        // Raw bits are hashed, so any change to the bit pattern changes the hash.
                        // For example, 0.0 and -0.0 hash differently.
                        return HashOfBits(BitConverter.DoubleToInt64Bits(number));
                    case float number:
                        return HashOfBits(BitConverter.SingleToInt32Bits(number));
                    case long number:
                        return HashOfBits(number);
                    case ulong number:
                        return HashOfBits((long)number);
                    case decimal number:
                        return HashOfWords(decimal.GetBits(number));
                    case Guid id:
                        return HashOfGuid(id);
                    case DateTime number:
                        // ToBinary includes the Kind, so changing only the Kind counts as a
                        // change.
                        return HashOfBits(number.ToBinary());
                    case TimeSpan number:
                        return HashOfBits(number.Ticks);
                    case IDictionary dictionary:
                        return HashOfDictionary(dictionary);
                    case IEnumerable sequence:
                        return HashOfSequence(sequence);
                    default:
                        // A class with no GetHashCode of its own hashes by identity, so swapping
                        // in an equal copy counts as a change.
                        return HashCode.Combine(value.GetHashCode());
                }
            }

            // Both 32-bit halves are mixed separately, so equal halves do not
            // cancel each other out.
            private static int HashOfBits(long bits) => HashCode.Combine((int)bits, (int)(bits >> 32));

            private static int HashOfWords(int[] words)
            {
                HashCode hash = new();
                foreach (int word in words)
                {
                    hash.Add(word);
                }

                return hash.ToHashCode();
            }

            private static int HashOfGuid(Guid id)
            {
                Span<byte> raw = stackalloc byte[16];
                id.TryWriteBytes(raw);
                HashCode hash = new();
                hash.AddBytes(raw);
                return hash.ToHashCode();
            }

            // The length goes in too.
            private static int HashOfSequence(IEnumerable sequence)
            {
                HashCode hash = new();
                int count = 0;
                foreach (object? item in sequence)
                {
                    hash.Add(HashOf(item));
                    count++;
                }

                // The count tells an empty list from a list holding one null. Both add only zeros
                // as item hashes, but their counts are 0 and 1.
                hash.Add(count);
                return hash.ToHashCode();
            }

            private static int HashOfDictionary(IDictionary dictionary)
            {
                // Entry hashes are summed, so enumeration order does not matter. Sequences, by
                // contrast, hash in order.
                int combined = 0;
                foreach (DictionaryEntry entry in dictionary)
                {
                    combined += HashCode.Combine(HashOf(entry.Key), HashOf(entry.Value));
                }

                return HashCode.Combine(combined, dictionary.Count);
            }

            // The members the walk itself never writes into: a step must
            // leave those exactly as decoded.
            private static PropertyInfo[] StampedPropertiesOf(Type dtoType) =>
                StampedPropertyCache.GetOrAdd(dtoType, static (type) =>
                    type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(property => property.GetMethod != null
                            && property.GetIndexParameters().Length == 0
                            && !CanTakeAWalkWrite(property.PropertyType))
                        .ToArray());
        }

        // Exposed to an individual migration's Apply as its view of the
        // documents being walked: it answers only for instances the walk
        // collected, following each to its latest replacement.
        private sealed class MigrationSet : IDtoMigrationSet
        {
            private readonly List<Slot> _slots;
            private readonly Dictionary<Guid, EntityDto> _byId;
            private readonly DtoTypeRegistry _types;
            private readonly DecodedOriginals _originals;
            private readonly DtoMigrationPipeline _pipeline;
            private readonly Dictionary<IVersionedDto, IVersionedDto> _replacements = new(ReferenceEqualityComparer.Instance);
            private readonly Dictionary<Guid, EntityDto> _addedById = new();
            private readonly List<EntityDto> _added = new();

            public MigrationSet(DtoMigrationPipeline pipeline, List<Slot> slots, DecodedOriginals originals, IReadOnlySet<Guid> addedEarlier)
            {
                _pipeline = pipeline;
                _slots = slots;
                _types = pipeline._types;
                _originals = originals;
                _byId = new Dictionary<Guid, EntityDto>();
                foreach (Slot slot in slots)
                {
                    // Only an EntityDto enters the id map, and the first instance seen for an id
                    // is kept.
                    if (slot.Instance is not EntityDto entity || _byId.TryAdd(entity.Id, entity))
                    {
                        continue;
                    }

                    if (_byId[entity.Id] == entity)
                    {
                        // The same instance reached twice: an added document
                        // also held inside another document, or a payload
                        // holding one entity in two places.
                        if (addedEarlier.Contains(entity.Id))
                        {
                            throw new InvalidOperationException(
                                $"A migration step added the '{entity.TypeId}' document '{entity.Id}' and the load also " +
                                $"holds it inside another document. An added document is a document of the load in its " +
                                $"own right, so whatever owns it refers to it by id.");
                        }

                        throw new DtoFormatException(
                            $"The payload references the '{entity.TypeId}' entity with id '{entity.Id}' twice, and an " +
                            $"entity is identified by its id, so one of the two references belongs somewhere else.");
                    }

                    throw new DtoFormatException(
                        $"The payload has two documents with id '{entity.Id}' ('{_byId[entity.Id].TypeId}' and " +
                        $"'{entity.TypeId}'), so a migration step's lookup of it would be ambiguous.");
                }
            }

            /// <summary>
            /// Called by the pipeline once a hop returns a replacement, so the
            /// lookups resolve to the document a later hop holds in the tree.
            /// </summary>
            public void Advanced(IVersionedDto from, IVersionedDto to)
            {
                _replacements[from] = to;
            }

            /// <summary>
            /// This answers only ids collected this pass. A document added during this pass is
            /// found once the next pass collects it as a root.
            /// </summary>
            public TDto? EntityOrNull<TDto>(Guid id) where TDto : EntityDto
            {
                // Looked up by id, then matched against the type argument.
                if (_byId.TryGetValue(id, out EntityDto? entity) && Current(entity) is TDto typed)
                {
                    return typed;
                }

                return null;
            }

            public IReadOnlyList<TDto> OfType<TDto>() where TDto : class, IVersionedDto
            {
                List<TDto> found = new();
                HashSet<IVersionedDto> seen = new(ReferenceEqualityComparer.Instance);

                // Two members holding one object collect it twice, so each
                // instance is answered once.
                foreach (Slot slot in _slots)
                {
                    if (Current(slot.Instance) is TDto typed && seen.Add(typed))
                    {
                        found.Add(typed);
                    }
                }

                return found;
            }

            public IReadOnlyList<EntityDto> Added => _added;

            public TDto? OriginalOrNull<TDto>(Guid id) where TDto : EntityDto
            {
                // A step may ask only for a class below the current version. The decoded instance
                // is what comes back, so its fingerprint is checked before hand-out.
                if (_types.IsCurrentClass(typeof(TDto)))
                {
                    throw new InvalidOperationException(
                        $"A migration step asked for the original of '{typeof(TDto).FullName}', which is the class this build " +
                        $"writes. Only a document decoded below the current version has an original; read a current one with " +
                        $"{nameof(IDtoMigrationSet.EntityOrNull)}.");
                }

                return _originals.Read<TDto>(id);
            }

            /// <summary>
            /// Adds a document a step created to the load.
            /// </summary>
            public void Add(EntityDto document)
            {
                // Every check runs before _addedById or _added is touched, so a refused document
                // leaves nothing recorded. CollectSlots also refuses a cycle, an over-deep
                // nesting, or an unwritable list inside the document.
                ArgumentNullException.ThrowIfNull(document);

                // An entity is identified by its id, so an entity without one is
                // a document with nothing the rest of the load could point at.
                if (document.Id == Guid.Empty)
                {
                    throw new InvalidOperationException(
                        $"A migration step added a '{document.TypeId}' document with no id. An entity is identified by " +
                        $"its id, so a step derives one ({nameof(DtoIds)}.{nameof(DtoIds.Derive)}).");
                }

                // Every instance in the added document must be known, not newer
                // than this build, and of the class registered for its version.
                // Checked before any bookkeeping.
                foreach (Slot slot in _pipeline.CollectSlots(new EntityDto[] { document }))
                {
                    if (WhyUnwritable(slot.Instance) is string problem)
                    {
                        string added = ReferenceEquals(slot.Instance, document)
                            ? $"a '{document.GetType().FullName}' as '{document.TypeId}' version {document.Version}"
                            : $"the '{document.TypeId}' document '{document.Id}' holding a " +
                              $"'{slot.Instance.GetType().FullName}' as '{slot.Instance.TypeId}' version {slot.Instance.Version}";
                        throw new InvalidOperationException($"A migration step added {added}, {problem}.");
                    }
                }

                // Compared by identity: the id check above rules out the zero
                // id every identity-less revert shares.
                EntityDto? earlier = null;
                // Documents added in earlier passes are roots by now, so they are in _byId.
                // _addedById covers those added during this pass.
                if (_byId.TryGetValue(document.Id, out EntityDto? decoded))
                {
                    earlier = decoded;
                }
                else if (_addedById.TryGetValue(document.Id, out EntityDto? added))
                {
                    earlier = added;
                }

                if (ReferenceEquals(earlier, document))
                {
                    throw new InvalidOperationException(
                        $"A migration step added the '{document.TypeId}' document '{document.Id}', which is already in " +
                        $"the load: it was added twice, or it is a document the load holds anyway.");
                }

                if (earlier is not null)
                {
                    throw IdClaimedTwice(document.Id, earlier.TypeId, document.TypeId);
                }

                _addedById.Add(document.Id, document);
                _added.Add(document);
            }

            private string? WhyUnwritable(IVersionedDto instance)
            {
                DtoFormatCause cause = _types.CauseOf(instance.TypeId, instance.Version);
                if (cause == DtoFormatCause.UnknownTypeId)
                {
                    return "a type id this build does not register";
                }

                if (cause == DtoFormatCause.VersionAboveCurrent)
                {
                    return $"above the version {_types.CurrentVersion(instance.TypeId)} this build writes";
                }

                // An added document may be behind, but it must be exactly the class registered for
                // its version, or the next hop's step could not read it.
                if (!_types.TryResolve(instance.TypeId, instance.Version, out Type? registered) || registered != instance.GetType())
                {
                    return "but that is not the class registered for that version, so the step for its next hop could not read it";
                }

                return null;
            }

            private static DtoFormatException IdClaimedTwice(Guid id, string firstTypeId, string secondTypeId)
            {
                // Which of the two was added first depends on where the steps
                // ran, so the message orders them instead of naming one as
                // added while the other was already in the load.
                bool inOrder = string.CompareOrdinal(firstTypeId, secondTypeId) <= 0;
                string first = inOrder ? firstTypeId : secondTypeId;
                string second = inOrder ? secondTypeId : firstTypeId;
                return new DtoFormatException(
                    $"A migration step added a document with id '{id}', which another document in the load also claims " +
                    $"('{first}' and '{second}'), so the id would name two documents.");
            }

            // Follows the chain of replacements to the latest one.
            private IVersionedDto Current(IVersionedDto instance)
            {
                IVersionedDto current = instance;
                while (_replacements.TryGetValue(current, out IVersionedDto? next))
                {
                    current = next;
                }

                return current;
            }
        }
    }
}
