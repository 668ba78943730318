/*
 * Tests the entity data model: records with plain, loose and aggregate references, stored in a
 * root through transactions, with notifications on commit. Also covered are patches, immutable
 * entity lists and dictionaries, the merging of concurrent transactions, and geometry helpers.
 * Each test builds its own DataModelRoot, sometimes seeded with entities, and takes its
 * repository. Writes happen only inside a transaction opened by ExecuteInTransactionAsync or
 * BeginTransaction, and reads after the commit see the result. The concurrent tests use
 * OpenAlongside to hold a second transaction open while the test commits another. Releasing it
 * then shows how its commit is merged with, or refused against, the newer state.
 */
using System.Collections.Immutable;
using PrideZa.DataModel;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Services;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Notifications;
using Xunit;
using ConGeometry = PrideZa.DataModel.Connection.Geometry;
using ConOperations = PrideZa.DataModel.Connection.Operations;
using ConTargets = PrideZa.DataModel.Connection.Targets;
using GeoEntities = PrideZa.DataModel.Geometric.Entities;

namespace Backend.Tests;

public class Part044DataModelTests
{
    // Test entities, declared the way the data-model parts declare theirs.

    public record Node : Entity
    {
        public double X { get; init; }

        /// <summary>
        /// The default comes from the constructor, so an entity built by EntityFactory reads null
        /// here, not "unset".
        /// </summary>
        public string Label { get; init; } = "unset";
    }

    public record Model : Entity
    {
        public string Name { get; init; }

        /// <summary>
        /// The model owns its nodes: a node dropped from this list, or left behind when the model
        /// is removed, is removed from the store.
        /// </summary>
        [Aggregate]
        public EntityList<Node> Nodes
        {
            get => GetRefList<Node>();
            init => SetRefList(value);
        }
    }

    public record Member : Entity
    {
        /// <summary>
        /// A plain reference: its target cannot be removed while this member refers to it.
        /// </summary>
        [Reference]
        public Node Start
        {
            get => GetRef<Node>();
            init => SetRef(value);
        }

        /// <summary>
        /// A loose reference reads null once its target is removed, hence GetRefNullable.
        /// </summary>
        [Loose]
        public Node Marker
        {
            get => GetRefNullable<Node>();
            init => SetRef(value);
        }
    }

    public record Owner : Entity
    {
        /// <summary>
        /// A single aggregated child that may be null. A node stored here cannot be given to a
        /// second aggregating parent.
        /// </summary>
        [Aggregate]
        public Node Child
        {
            get => GetRefNullable<Node>();
            init => SetRef(value);
        }
    }

    public record Pairing : Entity
    {
        /// <summary>
        /// A value-tuple property, which updates store and report as one property.
        /// </summary>
        public (int, int) Pair { get; init; }
    }

    public record Catalog : Entity
    {
        /// <summary>
        /// Values are aggregated and keys are referred to loosely, so removing a key entity drops
        /// its entry and the value with it.
        /// </summary>
        [Aggregate]
        public EntityDictionary<Node, Node> ByKey
        {
            get => GetRefDictionary<Node, Node>();
            init => SetRefDictionary(value);
        }
    }

    /// <summary>
    /// Carries only a name; the notification test checks that this same instance reaches the
    /// subscriber.
    /// </summary>
    private sealed class NamedContext(string name) : ITransactionContext
    {
        public string Name { get; } = name;
    }

    /// <summary>
    /// Opens a transaction on a flow of its own, writes in it, and commits it once
    /// <paramref name="release"/> completes: a transaction running alongside the test's own.
    /// </summary>
    private static async Task<Task> OpenAlongside(DataModelRoot root, Action write, Task release)
    {
        // Completed once the writes are done, so the caller begins its own transaction only after
        // this one holds them.
        var opened = new TaskCompletionSource();
        var run = Task.Run(async () =>
        {
            // The transaction is begun inside Task.Run, from the run's flow rather than the
            // caller's.
            using var transaction = root.BeginTransaction();
            write();
            opened.SetResult();
            // Holds the transaction open, uncommitted, until the test releases it.
            await release;
            await transaction.CommitAsync();
        });
        // Also returns if the run fails before signalling, so a write that throws does not hang
        // the caller. The fault surfaces when the returned task is awaited.
        await Task.WhenAny(opened.Task, run);
        // The run is returned unawaited; the caller awaits it after the release to see the commit
        // succeed or throw.
        return run;
    }

    /// <summary>Another id whose hash code equals <paramref name="id"/>'s, by swapping its last two words.</summary>
    private static Guid Twin(Guid id)
    {
        // Bytes 0-7 stay and the blocks at 8-11 and 12-15 trade places. This makes a different id
        // whose hash code the many-entities test asserts is equal to the original's.
        byte[] bytes = id.ToByteArray();
        byte[] twin = new byte[16];
        Array.Copy(bytes, 0, twin, 0, 8);
        Array.Copy(bytes, 12, twin, 8, 4);
        Array.Copy(bytes, 8, twin, 12, 4);
        return new Guid(twin);
    }

    [Fact]
    public async Task Transaction_adds_changes_and_removes_entities_that_read_back()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var first = new Node { X = 1 };
        var second = new Node { X = 2 };
        var model = new Model { Name = "frame", Nodes = EntityList.Create(first, second) };

        // Storing the model also stores both nodes it aggregates.
        await root.ExecuteInTransactionAsync(() => repository.Update(model));
        var read = repository.GetById<Model>(model.Id);
        Assert.Equal("frame", read.Name);
        // Nodes read back in the order the list held them.
        Assert.Equal(new[] { 1.0, 2.0 }, read.Nodes.Select(n => n.X));

        // Dropping a node from the aggregating list removes the node with it.
        await root.ExecuteInTransactionAsync(() =>
            repository.Update(read with { Name = "renamed", Nodes = read.Nodes.RemoveAt(0).Add(new Node { X = 3 }) }));
        // The dropped node is removed from the store, not just from the list.
        Assert.Null(repository.GetById<Node>(first.Id));
        read = repository.GetById<Model>(model.Id);
        Assert.Equal("renamed", read.Name);
        Assert.Equal(new[] { 2.0, 3.0 }, read.Nodes.Select(n => n.X));

        // Removing the model removes what it aggregates.
        await root.ExecuteInTransactionAsync(() => Assert.True(repository.Remove(model.Id)));
        // The model's remaining nodes went with it, leaving nothing stored.
        Assert.Empty(repository.GetAll());
        // Writing with no transaction open throws.
        Assert.Throws<InvalidOperationException>(() => repository.Update(new Node()));
    }

    [Fact]
    public async Task Failed_or_uncommitted_transaction_leaves_the_model_as_it_was()
    {
        // A seeded root already holds the node, with no transaction needed.
        var root = new DataModelRoot([new Node { X = 1 }]);
        var repository = root.GetRepository();
        var stored = repository.GetAll<Node>().Single();
        var added = new Node { X = 5 };

        // The update and the add run, then the throw. The exception reaches the caller and both
        // writes are discarded.
        var failure = await Assert.ThrowsAsync<InvalidOperationException>(() => root.ExecuteInTransactionAsync(() =>
        {
            repository.Update(stored with { X = 9 });
            repository.Update(added);
            throw new InvalidOperationException("abort");
        }));
        Assert.Equal("abort", failure.Message);

        // Disposed without CommitAsync, so its writes are dropped.
        using (root.BeginTransaction())
        {
            repository.Update(added);
            // The transaction reads its own writes.
            Assert.NotNull(repository.GetById<Node>(added.Id));
        }

        // Neither the failed nor the uncommitted transaction left a trace: the added node is
        // absent and X is still 1.
        Assert.Null(repository.GetById<Node>(added.Id));
        Assert.Equal(1, repository.GetAll<Node>().Single().X);
    }

    [Fact]
    public async Task Subscribers_hear_what_each_commit_added_changed_and_removed()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var heard = new List<string>();
        ITransactionContext seenContext = null;
        var node = new Node { X = 1 };

        // Each handler appends a line. OnSelected receives the commit's change set, whose Context
        // the test keeps.
        var subscription = root.Notifications.On<Node>()
            .Added(n => heard.Add($"added {n.X}"))
            .Updated((n, properties) => heard.Add($"updated {n.X} [{string.Join(",", properties)}]"))
            .Removed(id => heard.Add($"removed {id == node.Id}"))
            .OnSelected((changes, _) =>
            {
                seenContext = changes.Context;
                return Task.CompletedTask;
            })
            .Subscribe(NotificationExecution.Sync);

        var context = new NamedContext("edit");
        // The context given to the transaction is handed to subscribers with its changes.
        await root.ExecuteInTransactionAsync(context, () => repository.Update(node));
        Assert.Same(context, seenContext);
        // An update reports the names of the properties that differ, here only X.
        await root.ExecuteInTransactionAsync(() => repository.Update(repository.GetById<Node>(node.Id) with { X = 4 }));
        // A commit touching no node is not delivered.
        await root.ExecuteInTransactionAsync(() => repository.Update(new Model { Name = "other", Nodes = EntityList<Node>.Empty }));
        // Removal passes only the id, which the handler compares with the node's.
        await root.ExecuteInTransactionAsync(() => repository.Remove(node.Id));

        // After Dispose, the commit adding X = 7 is not heard.
        subscription.Dispose();
        await root.ExecuteInTransactionAsync(() => repository.Update(new Node { X = 7 }));

        Assert.Equal(new[] { "added 1", "updated 4 [X]", "removed True" }, heard);
    }

    [Fact]
    public async Task UI_thread_subscription_is_refused_by_the_default_executor_and_others_still_hear_commits()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var heard = new List<double>();
        // A synchronous subscriber is registered before the UI-thread attempt.
        root.Notifications.On<Node>().Added(n => heard.Add(n.X)).Subscribe(NotificationExecution.Sync);

        // This root's default executor refuses UIThread subscriptions when Subscribe is called.
        Assert.Throws<NotSupportedException>(() => root.Notifications.On<Node>().Added(_ => { }).Subscribe(NotificationExecution.UIThread));
        await root.ExecuteInTransactionAsync(() => repository.Update(new Node { X = 3 }));

        // The refused subscription does not stop the earlier one from hearing the commit.
        Assert.Equal(new[] { 3.0 }, heard);
    }

    [Fact]
    public async Task References_resolve_and_a_dangling_one_is_reported()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var start = new Node { X = 1 };
        var marker = new Node { X = 2 };
        // Start and Marker point to nodes not yet stored; storing the member stores them too.
        var member = new Member { Start = start, Marker = marker };

        // Referenced entities held by the member are stored with it.
        await root.ExecuteInTransactionAsync(() => repository.Update(member));
        var read = repository.GetById<Member>(member.Id);
        Assert.Equal(1, read.Start.X);
        Assert.Equal(2, read.Marker.X);
        // The plain reference from the member to start is listed with no relation flags.
        Assert.Contains(repository.GetReferencedBy(start.Id), r => r.Id == member.Id && r.Flags == RelationFlags.None);

        // A plain reference blocks the removal of its target and names the referrer.
        var refused = await Assert.ThrowsAsync<InvalidOperationException>(
            () => root.ExecuteInTransactionAsync(() => repository.Remove(start.Id)));
        // The refusal names the entity that holds the reference.
        Assert.Contains($"referenced by entity {member.Id}", refused.Message);
        Assert.NotNull(repository.GetById<Node>(start.Id));

        // A loose one does not, and is dropped with its target.
        await root.ExecuteInTransactionAsync(() => repository.Remove(marker.Id));
        // Removing the loosely referenced node leaves the member stored with Marker cleared.
        Assert.Null(repository.GetById<Member>(member.Id).Marker);

        // A reference restored by id to an entity that is not there fails when it is read.
        var missing = Guid.NewGuid();
        // Built without its constructor, so only the reference set next is filled in.
        var restored = (Member)EntityFactory.Create(typeof(Member), Guid.NewGuid());
        EntityRestore.SetReferenceById(restored, nameof(Member.Start), missing, typeof(Node));
        // The dangling reference is stored without complaint; only reading it fails.
        await root.ExecuteInTransactionAsync(() => repository.Update(restored));
        // Reading Start throws, and the message carries the id that could not be found.
        var dangling = Assert.Throws<InvalidOperationException>(() => repository.GetById<Member>(restored.Id).Start);
        Assert.Contains(missing.ToString(), dangling.Message);
    }

    [Fact]
    public async Task EntityFactory_restores_an_entity_under_its_id_without_its_constructor()
    {
        var root = new DataModelRoot([new Node { X = 3 }]);
        var repository = root.GetRepository();
        var target = repository.GetAll<Node>().Single();
        var id = Guid.NewGuid();

        // The entity gets exactly the id it was asked for.
        var node = (Node)EntityFactory.Create(typeof(Node), id);
        Assert.Equal(id, node.Id);
        // Initializers belong to the constructor, which did not run.
        Assert.Null(node.Label);

        var member = (Member)EntityFactory.Create(typeof(Member), Guid.NewGuid());
        // The reference is set by id alone and resolves to the seeded node once stored and read.
        EntityRestore.SetReferenceById(member, nameof(Member.Start), target.Id, typeof(Node));
        await root.ExecuteInTransactionAsync(() => repository.Update(member));
        Assert.Equal(3, repository.GetById<Member>(member.Id).Start.X);
    }

    [Fact]
    public async Task Patch_applies_when_its_values_still_hold_and_reports_the_property_that_changed()
    {
        var root = new DataModelRoot([new Node { X = 1 }]);
        var repository = root.GetRepository();
        var before = repository.GetAll<Node>().Single();
        // A property descriptor, used both to read values and to name the property in the patch.
        var x = EntityProperties.Find(before, nameof(Node.X));
        // The patch records the node's id with the value it expects, X = 1, and the value to
        // write, X = 2.
        var patch = new EntityPatch().SetProperty(
            before.Id, EntityProperties.Read(before, x), EntityProperties.Read(before with { X = 2 }, x));

        // Applied, because the stored X still equals the recorded 1.
        var applied = await root.ApplyPatchAsync(patch, TransactionContext.None);
        Assert.True(applied.Applied);
        Assert.Equal(2, repository.GetById<Node>(before.Id).X);

        // Recorded against X = 1, which no longer holds.
        var stale = await root.ApplyPatchAsync(patch, TransactionContext.None);
        Assert.False(stale.Applied);
        // The conflict names the entity's id, its type and the property whose value no longer
        // matched.
        Assert.Equal(new EntityPatchConflict(before.Id, typeof(Node), nameof(Node.X)), stale.Conflicts.Single());
        // A refused patch writes nothing.
        Assert.Equal(2, repository.GetById<Node>(before.Id).X);
    }

    [Fact]
    public async Task Patch_write_refused_by_the_model_is_tried_again_after_the_other_writes()
    {
        var part = new Node { X = 1 };
        var owner = new Owner { Child = part };
        var user = new Member { Start = part };
        // The part is stored as the owner's aggregated child and as the user's plain reference.
        var root = new DataModelRoot([owner, user]);
        var repository = root.GetRepository();
        var ownerNow = repository.GetById<Owner>(owner.Id);
        var userNow = repository.GetById<Member>(user.Id);
        var child = EntityProperties.Find(ownerNow, nameof(Owner.Child));
        var start = EntityProperties.Find(userNow, nameof(Member.Start));

        // Releasing the part first is refused, as the user still refers to it; written after the
        // user lets go, it goes through.
        var patch = new EntityPatch()
            .SetProperty(owner.Id, EntityProperties.Read(ownerNow, child), EntityProperties.Read(ownerNow with { Child = null }, child))
            .SetProperty(user.Id, EntityProperties.Read(userNow, start), EntityProperties.Read(userNow with { Start = null }, start));

        // The owner's write comes first in the patch and is refused at first, as the part is still
        // referred to. It goes through after the user's write clears Start.
        var result = await root.ApplyPatchAsync(patch, TransactionContext.None);

        Assert.True(result.Applied);
        Assert.Null(repository.GetById<Owner>(owner.Id).Child);
        // With no aggregating parent and no referrer left, the part is removed.
        Assert.Null(repository.GetById<Node>(part.Id));
    }

    [Fact]
    public void EntityList_edits_return_new_lists_and_leave_the_original()
    {
        var a = new Node { X = 1 };
        var b = new Node { X = 2 };
        var c = new Node { X = 3 };
        var d = new Node { X = 4 };
        var list = EntityList.Create(a, b, c);

        // Inserting at 1 puts d between a and b.
        Assert.Equal(new[] { a, d, b, c }, list.InsertRange(1, [d]));
        // From a, d, b, c, RemoveRange(2, 2) drops b and c.
        Assert.Equal(new[] { a, d }, list.InsertRange(1, [d]).RemoveRange(2, 2));
        Assert.Equal(new[] { d, b, c }, list.SetItem(0, d));
        Assert.Equal(new[] { a, c }, list.RemoveAll(n => n.X == 2));
        // Add accepts an entity already in the list, so a appears twice.
        Assert.Equal(new[] { a, b, c, a }, list.Add(a));
        // In a, b, c, a, the search starts at index 3 and goes back over 4 items to index 0,
        // finding c at 2. A null comparer uses the default one.
        Assert.Equal(2, list.Add(a).LastIndexOf(c, 3, 4, null));

        // The builder edits a copy: removing a gives b, c, then inserting d at 2 gives b, c, d.
        var builder = list.ToBuilder();
        builder.RemoveAt(0);
        builder.Insert(2, d);
        Assert.Equal(new[] { b, c, d }, builder.Create());

        // None of the edits above changed the original list.
        Assert.Equal(new[] { a, b, c }, list);
    }

    [Fact]
    public void EntityList_answers_the_standard_list_lookups_on_empty_and_longer_lists()
    {
        var a = new Node { X = 1 };
        var b = new Node { X = 2 };
        // Typed as IImmutableList so the calls below go to the System.Collections.Immutable
        // extension methods.
        IImmutableList<Node> list = EntityList.Create(a, b, a);
        IImmutableList<Node> empty = EntityList<Node>.Empty;

        // The standard extensions search backward from the last item, and an empty list holds nothing.
        Assert.Equal(2, list.LastIndexOf(a));
        Assert.Equal(-1, empty.IndexOf(a));
        // Removing from an empty list returns an empty list.
        Assert.Empty(empty.Remove(a));
    }

    [Fact]
    public async Task Entity_with_a_value_tuple_property_is_stored_and_its_change_reported()
    {
        var pairing = new Pairing { Pair = (1, 2) };
        var root = new DataModelRoot([pairing]);
        var repository = root.GetRepository();
        var heard = new List<string>();
        using var subscription = root.Notifications.On<Pairing>()
            .Updated((p, properties) => heard.AddRange(properties))
            .Subscribe(NotificationExecution.Sync);

        // The copy changes only Pair, from (1, 2) to (3, 4).
        await root.ExecuteInTransactionAsync(() => repository.Update(repository.GetById<Pairing>(pairing.Id) with { Pair = (3, 4) }));

        Assert.Equal((3, 4), repository.GetById<Pairing>(pairing.Id).Pair);
        // The whole tuple is reported as one property, Pair.
        Assert.Equal(new[] { nameof(Pairing.Pair) }, heard);
    }

    [Fact]
    public async Task EntityDictionary_keeps_its_rules_and_drops_an_entry_whose_key_entity_is_removed()
    {
        var one = new Node { X = 1 };
        var two = new Node { X = 2 };
        // A dictionary keyed by strings, for the dictionary's own rules before any store is
        // involved.
        var byName = EntityDictionary.Create("one", one);

        // Add returns a new dictionary of two entries, while the original keeps one.
        Assert.Equal(2, byName.Add("two", two).Count);
        Assert.Single(byName);
        // Adding a key already present throws rather than replacing it.
        Assert.Throws<ArgumentException>(() => byName.Add("one", two));
        // Removing a missing key returns the very same instance.
        Assert.Same(byName, byName.Remove("absent"));
        // SetItem returns a new dictionary with the value replaced; the original still maps "one"
        // to one.
        Assert.Same(two, byName.SetItem("one", two)["one"]);
        Assert.Same(one, byName["one"]);
        // "two" exists only in the copies made above, not in the original.
        Assert.False(byName.TryGetKey("two", out _));

        // Keys that are entities refer to them loosely: removing the key drops its entry, and the
        // value the entry aggregated goes with it.
        var key = new Node { X = 10 };
        var value = new Node { X = 20 };
        var catalog = new Catalog { ByKey = EntityDictionary.Create(key, value) };
        var root = new DataModelRoot([catalog]);
        var repository = root.GetRepository();
        var stored = repository.GetById<Catalog>(catalog.Id).ByKey;
        Assert.Equal(20, stored[key].X);
        // A copy of the key with X = 99 still finds the entry, so keys are matched by identity,
        // not by all values. TryGetKey gives back the stored key, with X = 10.
        Assert.True(stored.TryGetKey(key with { X = 99 }, out var actualKey));
        Assert.Equal(10, actualKey.X);

        // Removing the key entity drops its entry from the catalog's dictionary.
        await root.ExecuteInTransactionAsync(() => repository.Remove(key.Id));

        Assert.Empty(repository.GetById<Catalog>(catalog.Id).ByKey);
        // The value the entry aggregated is removed with it.
        Assert.Null(repository.GetById<Node>(value.Id));
    }

    [Fact]
    public void Cleared_EntityDictionary_keeps_its_key_comparer()
    {
        var key = new Node { X = 1 };
        // Clear and then Add are applied to the result of Clear, so the comparer must survive the
        // clear.
        var cleared = EntityDictionary.Create(key, new Node()).Clear().Add(key, new Node());

        // A copy of the key with X = 2 is still found, so keys are still matched by identity.
        Assert.True(cleared.ContainsKey(key with { X = 2 }));
    }

    [Fact]
    public async Task Aggregate_child_may_not_have_a_second_parent()
    {
        var child = new Node();
        var root = new DataModelRoot([new Owner { Child = child }]);
        var repository = root.GetRepository();
        // The node is already the child of the seeded owner.
        var stored = repository.GetById<Node>(child.Id);

        // A second owner aggregating the same node is refused at the update.
        var refused = await Assert.ThrowsAsync<InvalidOperationException>(
            () => root.ExecuteInTransactionAsync(() => repository.Update(new Owner { Child = stored })));
        Assert.Contains("only one aggregating parent", refused.Message);
        // The refused owner is not stored.
        Assert.Single(repository.GetAll<Owner>());
    }

    [Fact]
    public async Task Concurrent_transactions_merge_three_ways()
    {
        var a = new Node { X = 1 };
        var b = new Node { X = 2 };
        var gone = new Node { X = 3 };
        var root = new DataModelRoot([a, b, gone]);
        var repository = root.GetRepository();
        var added = new Node { X = 4 };
        var heard = new List<Guid>();
        // Dirty gets each commit's change set; the handler records the ids it names as changed.
        using var subscription = root.Notifications.On<Node>().Dirty(set => heard.AddRange(set.Changed.Select(n => n.Id)))
            .Subscribe(NotificationExecution.Sync);

        var release = new TaskCompletionSource();
        // Opened first: sets a to 10 and adds a node, then waits uncommitted.
        var later = await OpenAlongside(root, () =>
        {
            repository.Update(repository.GetById<Node>(a.Id) with { X = 10 });
            repository.Update(added);
        }, release.Task);

        // Committed while the other waits: a to 20, b to 30, and gone removed.
        await root.ExecuteInTransactionAsync(() =>
        {
            repository.Update(repository.GetById<Node>(a.Id) with { X = 20 });
            repository.Update(repository.GetById<Node>(b.Id) with { X = 30 });
            repository.Remove(gone.Id);
        });
        // Clears what the earlier commit delivered, so only the later commit's changes are
        // checked.
        heard.Clear();
        release.SetResult();
        await later;

        // The later commit wins on the entity both changed and keeps what the earlier one did
        // elsewhere; its notification names only what it brought.
        Assert.Equal(10, repository.GetById<Node>(a.Id).X);
        Assert.Equal(30, repository.GetById<Node>(b.Id).X);
        Assert.Null(repository.GetById<Node>(gone.Id));
        Assert.NotNull(repository.GetById<Node>(added.Id));
        // Only a and the added node; b and gone belong to the earlier commit. Order does not
        // matter.
        Assert.Equal(new[] { a.Id, added.Id }.Order(), heard.Order());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Concurrent_remove_and_reference_cross_and_the_later_commit_is_refused(bool laterWritesRemovedEntity)
    {
        var target = new Node { X = 1 };
        // The member starts on a node of its own, so the earlier action can move it onto target.
        var member = new Member { Start = new Node { X = 2 } };
        var root = new DataModelRoot([target, member]);
        var repository = root.GetRepository();

        // Either the later commit writes the entity the earlier one removed, or it removes the
        // entity the earlier one made another refer to.
        Action later = laterWritesRemovedEntity
            ? () => repository.Update(repository.GetById<Node>(target.Id) with { X = 5 })
            : () => repository.Remove(target.Id);
        // Runs in the transaction committed first.
        Action earlier = laterWritesRemovedEntity
            ? () => repository.Remove(target.Id)
            : () => repository.Update(repository.GetById<Member>(member.Id) with { Start = repository.GetById<Node>(target.Id) });

        var release = new TaskCompletionSource();
        var run = await OpenAlongside(root, later, release.Task);
        await root.ExecuteInTransactionAsync(earlier);
        release.SetResult();

        // The later commit is refused with TransactionConflictException, not merged.
        await Assert.ThrowsAsync<TransactionConflictException>(() => run);
        // Only the earlier commit stands: target is gone if the earlier one removed it, and still
        // there if the earlier one referred to it.
        Assert.Equal(laterWritesRemovedEntity, repository.GetById<Node>(target.Id) is null);
    }

    [Fact]
    public async Task Many_entities_with_equal_hashes_merge_and_read_back()
    {
        // 1500 nodes, so the merge handles many entries and many hash collisions.
        var nodes = Enumerable.Range(0, 1500).Select(i => new Node { X = i }).ToList();
        // Confirms Twin gives a different id with the same hash code.
        Assert.Equal(nodes[0].Id.GetHashCode(), Twin(nodes[0].Id).GetHashCode());
        // The base holds the nodes whose index is not a multiple of 4.
        var root = new DataModelRoot(nodes.Where((_, i) => i % 4 != 0));
        var repository = root.GetRepository();
        var expected = nodes.Where((_, i) => i % 4 != 0).ToDictionary(n => n.Id, n => n.X);

        // The later transaction removes every third node and adds twins sharing their hash with
        // nodes of the base; the earlier one edits every fifth node and adds the missing ones and
        // twins of its own.
        var release = new TaskCompletionSource();
        var later = await OpenAlongside(root, () =>
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                // Only nodes of the base are removed; multiples of 4 are not stored yet.
                if (i % 3 == 0 && i % 4 != 0)
                {
                    repository.Remove(nodes[i].Id);
                }

                if (i % 7 == 0)
                {
                    // Twins of nodes at multiples of 7, with X = -1.
                    repository.Update(new Node { Id = Twin(nodes[i].Id), X = -1 });
                }
            }
        }, release.Task);
        await root.ExecuteInTransactionAsync(() =>
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (i % 4 == 0)
                {
                    // Adds the nodes left out of the base, with their X equal to their index.
                    repository.Update(nodes[i]);
                }
                else if (i % 5 == 0)
                {
                    // Edits base nodes at multiples of 5. For example, node 15 gets X = -15, but
                    // the later commit removes it.
                    repository.Update(repository.GetById<Node>(nodes[i].Id) with { X = -i });
                }

                if (i % 11 == 0 && i % 7 != 0)
                {
                    // Twins at multiples of 11 that are not multiples of 7, so neither transaction
                    // adds the same twin. Node 77 gets only the later twin.
                    repository.Update(new Node { Id = Twin(nodes[i].Id), X = -2 });
                }
            }
        });
        release.SetResult();
        await later;

        // Rebuilds the expected state from the base by the same rules. For example, node 12 is 12,
        // node 15 is removed, node 10 is -10, node 14's twin is -1 and node 22's twin is -2.
        for (int i = 0; i < nodes.Count; i++)
        {
            Guid id = nodes[i].Id;
            if (i % 4 == 0)
            {
                expected[id] = i;
            }
            else if (i % 3 == 0)
            {
                expected.Remove(id);
            }
            else if (i % 5 == 0)
            {
                expected[id] = -i;
            }

            if (i % 7 == 0)
            {
                expected[Twin(id)] = -1;
            }
            else if (i % 11 == 0)
            {
                expected[Twin(id)] = -2;
            }
        }

        // Compares the whole store with the expected set, sorted by id.
        Assert.Equal(expected.OrderBy(p => p.Key), repository.GetAll<Node>().ToDictionary(n => n.Id, n => n.X).OrderBy(p => p.Key));
        // Each expected id is also looked up one by one, so every GetById finds its entry despite
        // the colliding hashes.
        Assert.All(expected, p => Assert.Equal(p.Value, repository.GetById<Node>(p.Key).X));
    }

    [Fact]
    public void Geometry3DMath_turns_frames_restates_vectors_and_offsets_planes()
    {
        // A frame with the global axes, placed at (1, 2, 3).
        var lcs = new LocalCoordinateSystem
        {
            Origin = new Point3D(1, 2, 3),
            XAxis = new Vector3D(1, 0, 0),
            YAxis = new Vector3D(0, 1, 0),
            ZAxis = new Vector3D(0, 0, 1),
        };

        // A quarter turn about X takes Y onto Z and Z onto -Y; the origin and X stay.
        LocalCoordinateSystem turned = Geometry3DMath.RotateAroundX(lcs, Math.PI / 2);
        Assert.Equal(lcs.Origin, turned.Origin);
        Assert.Equal(lcs.XAxis, turned.XAxis);
        // Sine and cosine of pi/2 leave residue near 1e-16, so the axes are compared within a
        // tolerance.
        Assert.Equal(new[] { 0.0, 0.0, 1.0 }, new[] { turned.YAxis.X, turned.YAxis.Y, turned.YAxis.Z }, new ToleranceComparer());
        Assert.Equal(new[] { 0.0, -1.0, 0.0 }, new[] { turned.ZAxis.X, turned.ZAxis.Y, turned.ZAxis.Z }, new ToleranceComparer());

        // Local (1,2,3) in the turned frame is global (1,-3,2), and back again.
        Vector3D global = Geometry3DMath.ToGlobal(turned, new Vector3D(1, 2, 3));
        Assert.Equal(new[] { 1.0, -3.0, 2.0 }, new[] { global.X, global.Y, global.Z }, new ToleranceComparer());
        Vector3D local = Geometry3DMath.ToLocal(turned, global);
        Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { local.X, local.Y, local.Z }, new ToleranceComparer());

        // The plane through (0,0,2) with normal (0,0,2), moved 1 along it, is z = 3 with a unit normal.
        (Vector3D normal, double offset) = Geometry3DMath.OffsetPlane(new Point3D(0, 0, 2), new Vector3D(0, 0, 2), 1);
        Assert.Equal(new Vector3D(0, 0, 1), normal);
        Assert.Equal(3.0, offset, 12);

        // The x axis and a line along y at height 2 meet closest above the origin, 2 apart.
        ClosestApproachResult? approach = LineProjection.ClosestApproach(
            new Point3D(-1, 0, 0), new Point3D(1, 0, 0), new Point3D(0, -1, 2), new Point3D(0, 3, 2));
        Assert.Equal(0.5, approach!.Value.RelativePositionOnFirst, 12);
        Assert.Equal(0.25, approach.Value.RelativePositionOnSecond, 12);
        Assert.Equal(2.0, approach.Value.Gap, 12);
        // Two parallel lines have no single closest pair of points, and the result is null.
        Assert.Null(LineProjection.ClosestApproach(new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(0, 1, 0), new Point3D(2, 1, 0)));

        // Two unit cubes, the second turned 45 degrees about z: its corner reaches 0.71 towards the first, so
        // 1.2 apart they overlap and 1.3 apart they do not.
        var cube = new OrientedBox(new Point3D(0, 0, 0), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1), 0.5, 0.5, 0.5);
        // Cosine and sine of 45 degrees, for the turned cube's axes.
        double r = Math.Sqrt(0.5);
        OrientedBox Turned(double x) => new(new Point3D(x, 0, 0), new Vector3D(r, r, 0), new Vector3D(-r, r, 0), new Vector3D(0, 0, 1), 0.5, 0.5, 0.5);
        // The turned corner reaches half the diagonal, about 0.707, from its centre. At 1.2 it
        // reaches x ≈ 0.493, inside 0.5; at 1.3 it stops at about 0.593.
        OrientedBox near = Turned(1.2), far = Turned(1.3);
        Assert.True(cube.Intersects(ref near));
        Assert.False(cube.Intersects(ref far));
    }

    [Fact]
    public void Geometric_model_stores_a_connection_design_and_operations_list_their_plates()
    {
        var steel = new MaterialSteelEN { Name = "S355" };
        // One section serves both ends of the beam's segment, and the model lists it once.
        var section = new SingleComponentCrossSection { Shape = new ConcreteRectangle { Width = 0.3, Height = 0.5 }, Material = steel };
        var beam = new GeoEntities.Member { Name = "B1", Segments = EntityList.Create(new GeoEntities.MemberSegment { BeginCss = section, EndCss = section }) };
        var connected = new GeoEntities.ConnectedMember { Member = beam, IsBearing = true };
        // Carries a single plate of thickness 0.02 mm in S355.
        var stiffener = new ConOperations.StiffeningPlateOperation
        {
            Name = "SP1",
            PlateData = new ConGeometry.Plate { Material = steel, Thickness = 0.02 },
            Weld = WeldData.NoWeld(),
        };
        // Welds the connected member to the stiffener's plate 1, which is the plate Plates()
        // reports below.
        var weld = new ConOperations.WeldOperation
        {
            Name = "W1",
            MemberOrPlate = new ConTargets.MemberTarget { Member = connected },
            SecondPlate = new ConTargets.PlateTarget { Operation = stiffener, PlateIndex = 1 },
            FirstPlateEdgeIndex = [0],
            Weld = WeldData.NoWeld(),
        };
        var connection = new GeoEntities.Connection
        {
            Name = "C1",
            ReferencePoint = new Point3D(0, 0, 0),
            Members = EntityList.Create(connected),
            Design = new GeoEntities.ConnectionDesign
            {
                Operations = EntityList.Create(
                    new GeoEntities.ConnectionDesignOperation { Operation = stiffener },
                    new GeoEntities.ConnectionDesignOperation { Operation = weld }),
            },
        };
        // The model lists the beam, the connection, the section and the steel, and the
        // connection's entities are stored with it.
        var model = new GeometricModel
        {
            Members = EntityList.Create(beam),
            Connections = EntityList.Create(connection),
            CrossSections = EntityList.Create<CrossSection>(section),
            SteelMaterials = EntityList.Create<MaterialSteel>(steel),
        };

        var root = new DataModelRoot([model]);
        var repository = root.GetRepository();
        var read = repository.GetById<GeometricModel>(model.Id).Connections.Single();

        // The connected member and the weld's plate target resolve to the entities the model holds.
        Assert.Equal(section.Id, read.Members.Single().Member.Segments.Single().BeginCss.Id);
        // The second design operation is the weld, in the order it was listed.
        var readWeld = (ConOperations.WeldOperation)read.Design.Operations[1].Operation;
        var plateOwner = ((ConTargets.PlateTarget)readWeld.SecondPlate).Operation;
        // Plates() pairs each plate with its index; the stiffener has only plate 1.
        var (index, plate) = plateOwner.Plates().Single();
        Assert.Equal((1, 0.02, "S355"), (index, plate.Thickness, plate.Material.Name));

        // Plate indices count from 1 in the operation's order, and a plate it lacks keeps its index free.
        var shifted = new ConOperations.ShiftedEndPlateOperation
        {
            PlateData = new ConGeometry.Plate { Thickness = 0.015 },
            BeamPlateData = new ConGeometry.Plate { Thickness = 0.01 },
        };
        // PlateData is plate 1 and BeamPlateData is plate 3; the unset plate between them leaves
        // index 2 empty.
        Assert.Equal(new[] { 1, 3 }, shifted.Plates().Select(p => p.Index));
        // An opening lists no plates even with StiffenerPlateData set, and a work plane lists
        // none.
        Assert.Empty(new ConOperations.OpeningOperation { StiffenerPlateData = new ConGeometry.Plate() }.Plates());
        Assert.Empty(new ConOperations.WorkPlaneOperation().Plates());
    }

    /// <summary>
    /// Gives an absolute tolerance of 1e-12 for comparing doubles in sequences.
    /// </summary>
    private sealed class ToleranceComparer : IEqualityComparer<double>
    {
        public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-12;

        /// <summary>
        /// Every value hashes to 0, so tolerance-equal values can never fall into different
        /// buckets; Equals alone decides.
        /// </summary>
        public int GetHashCode(double obj) => 0;
    }
}
