/*
 * Tests UndoHistory on a DataModelRoot. A step opened with BeginStep records the commits run in
 * its context, Complete closes it with an after-view, and UndoAsync and RedoAsync apply the step's
 * merged changes back and forth while restoring a view. Test doubles append restored view names to
 * one shared list and turn every diagnostics callback into a text line, so order and counts are
 * compared as strings. The constructor gives each test a new root, repository and history.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.UndoRedo;
using Xunit;

namespace Backend.Tests;

public class Part085UndoRedoTests
{
    // Test entity, declared the way the data-model parts declare theirs.

    public record Beam : Entity
    {
        public double Length { get; init; }

        public string Name { get; init; } = "beam";
    }

    /// <summary>
    /// Stands for a writer other than the history's steps; the conflict test expects this object to
    /// be named as the last writer.
    /// </summary>
    private sealed class NamedContext(string name) : ITransactionContext
    {
        public string Name { get; } = name;
    }

    /// <summary>A view state that writes its name to a shared log when restored.</summary>
    private sealed class View(string name, List<string> restored) : IViewState
    {
        /// <summary>
        /// Restoring only logs the name, so the order of the shared list shows which view undo or
        /// redo chose.
        /// </summary>
        public Task RestoreAsync(CancellationToken cancellationToken)
        {
            restored.Add(name);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Used where UndoSteps captures views itself; names count up from view1 per instance.
    /// </summary>
    private sealed class Views(List<string> restored) : IViewStateCapture
    {
        private int _count;

        /// <summary>
        /// The counter is incremented before use, so the first capture is view1.
        /// </summary>
        public IViewState Capture() => new View($"view{++_count}", restored);
    }

    /// <summary>
    /// The recorded line carries the commit count, then the number of changed entities; the other
    /// lines carry the step name and, for late commits, a count.
    /// </summary>
    private sealed class Diagnostics : IUndoRedoDiagnostics
    {
        public List<string> Log { get; } = [];

        public void StepRecorded(string displayName, int commits, int changedEntities) => Log.Add($"recorded {displayName} {commits} {changedEntities}");
        public void StepDropped(string displayName) => Log.Add($"dropped {displayName}");
        public void StepNotRecorded(string displayName) => Log.Add($"not recorded {displayName}");
        public void CommitAfterStepCompleted(string displayName, int changedEntities) => Log.Add($"late {displayName} {changedEntities}");
        public void Applied(string displayName, bool isUndo, int changedEntities) => Log.Add($"{(isUndo ? "undone" : "redone")} {displayName}");
        public void ConflictFound(string displayName, bool isUndo, IReadOnlyList<UndoConflict> conflicts) => Log.Add($"conflict {displayName}");
        public void Cleared(int undoSteps, int redoSteps) => Log.Add($"cleared {undoSteps} {redoSteps}");
        public void OldestStepDropped(string displayName) => Log.Add($"oldest dropped {displayName}");
    }

    private readonly DataModelRoot _root = new();
    private readonly IRepository _repository;
    private readonly Diagnostics _diagnostics = new();
    private readonly List<string> _restored = [];
    /// <summary>
    /// Shared by most tests; the step-limit test disposes it and uses a history of its own.
    /// </summary>
    private readonly UndoHistory _history;

    public Part085UndoRedoTests()
    {
        _repository = _root.GetRepository();
        _history = new UndoHistory(_root, new UndoHistoryOptions(), _diagnostics);
    }

    private IViewState ViewNamed(string name) => new View(name, _restored);

    /// <summary>Runs <paramref name="edits"/> as one recorded step, each edit a commit of its own.</summary>
    private async Task Step(string name, params Action[] edits)
    {
        // The before-view goes to BeginStep and the after-view to Complete, so undo and redo have
        // different views to restore.
        using var step = _history.BeginStep(name, ViewNamed(name + " before"));
        foreach (var edit in edits)
        {
            // Each edit is awaited as its own transaction under the step's context, so a step of
            // two edits reports two commits.
            await _root.ExecuteInTransactionAsync(step, edit);
        }

        step.Complete(ViewNamed(name + " after"));
    }

    /// <summary>
    /// Gives null when the beam is absent, which the tests use to see a removal or an undone add.
    /// </summary>
    private Beam Read(Guid id) => _repository.GetById<Beam>(id);

    /// <summary>
    /// Reads the stored record and updates a copy with the new length, so the change builds on
    /// whatever is stored at that moment.
    /// </summary>
    private void Set(Guid id, double length) => _repository.Update(Read(id) with { Length = length });

    [Fact]
    public async Task Steps_are_undone_and_redone_in_order_with_their_views()
    {
        var beam = new Beam { Length = 1 };
        await Step("add", () => _repository.Update(beam));
        // Two commits on one beam merge into a single change: undo takes the length from 3
        // straight back to 1.
        await Step("lengthen", () => Set(beam.Id, 2), () => Set(beam.Id, 3));
        Assert.Equal("lengthen", _history.NextUndoName);

        Assert.Equal(UndoRedoOutcome.Applied, (await _history.UndoAsync()).Outcome);
        Assert.Equal(1, Read(beam.Id).Length);
        Assert.Equal(UndoRedoOutcome.Applied, (await _history.UndoAsync()).Outcome);
        Assert.Null(Read(beam.Id));
        Assert.Equal("add", _history.NextRedoName);

        await _history.RedoAsync();
        Assert.Equal(1, Read(beam.Id).Length);
        await _history.RedoAsync();
        Assert.Equal(3, Read(beam.Id).Length);
        Assert.Equal(UndoRedoOutcome.NothingToApply, (await _history.RedoAsync()).Outcome);

        // Undo shows the view the step began in, redo the one it ended in.
        Assert.Equal(new[] { "lengthen before", "add before", "add after", "lengthen after" }, _restored);
        // "recorded add 1 1" is one commit on one entity; "recorded lengthen 2 1" is two commits
        // on that same single entity.
        Assert.Equal(new[] { "recorded add 1 1", "recorded lengthen 2 1", "undone lengthen", "undone add", "redone add", "redone lengthen" }, _diagnostics.Log);
    }

    [Theory]
    [InlineData(false, "Length")]
    [InlineData(true, null)]
    public async Task Undo_over_another_writers_change_is_refused_with_the_conflict(bool removedByOther, string property)
    {
        var beam = new Beam { Length = 1 };
        // The beam is created outside any step, so only lengthen is in the history.
        await _root.ExecuteInTransactionAsync(() => _repository.Update(beam));
        await Step("lengthen", () => Set(beam.Id, 2));
        var other = new NamedContext("collaborator");
        // The other context writes after the step: a length of 5, so the conflict names the Length
        // property, or a removal, so it names no property.
        await _root.ExecuteInTransactionAsync(other, () =>
        {
            if (removedByOther) _repository.Remove(beam.Id);
            else Set(beam.Id, 5);
        });

        var result = await _history.UndoAsync();

        Assert.Equal(UndoRedoOutcome.Conflict, result.Outcome);
        Assert.Equal("lengthen", result.StepName);
        // The conflict names who wrote last: the property's writer, else the entity's.
        Assert.Equal(new UndoConflict(beam.Id, typeof(Beam), property, other), Assert.Single(result.Conflicts));
        // The refused undo leaves the other writer's result in place: length 5, or no beam.
        Assert.Equal(removedByOther ? null : 5, Read(beam.Id)?.Length);
        // The history no longer describes the model, so it is emptied.
        Assert.False(_history.CanUndo);
        Assert.False(_history.CanRedo);
        // No view is restored when undo is refused.
        Assert.Empty(_restored);
    }

    [Fact]
    public async Task Edits_outside_a_step_are_not_recorded()
    {
        // UndoSteps works on the same history through a fixed host and takes its views from Views
        // instead of per call.
        var steps = new UndoSteps(new FixedUndoHistoryHost(_history), new Views(_restored), _diagnostics);
        var beam = new Beam { Length = 1 };
        // A transaction with no step context is not recorded, so there is nothing to undo.
        await _root.ExecuteInTransactionAsync(() => _repository.Update(beam));
        Assert.False(_history.CanUndo);

        using (var action = steps.Begin("lengthen"))
        {
            // A second step cannot start while one is open: its edits run unrecorded.
            var nested = steps.Begin("rename");
            Assert.Same(UnrecordedUndoAction.Instance, nested);
            // The refused action's context records nothing, so the rename survives the undo below.
            await _root.ExecuteInTransactionAsync(nested.Context, () => _repository.Update(Read(beam.Id) with { Name = "B1" }));
            await _root.ExecuteInTransactionAsync(action.Context, () => Set(beam.Id, 2));
            action.Complete();
        }

        // The rename's line comes first because it is reported before the outer step completes.
        Assert.Equal(new[] { "not recorded rename", "recorded lengthen 1 1" }, _diagnostics.Log);
        await _history.UndoAsync();
        Assert.Equal(1, Read(beam.Id).Length);
        Assert.Equal("B1", Read(beam.Id).Name);
        // Only lengthen was recorded, so after its undo nothing remains.
        Assert.False(_history.CanUndo);
    }

    /// <summary>
    /// Each case lists a step's commits on one beam and the lengths after undo and redo. Add then
    /// lengthen is one add of length 2. Add then remove, or lengthen then shorten back, cancel out
    /// and leave no step. Lengthen then remove undoes to 1 and redoes to absent. Remove then add
    /// again longer acts as a change from 1 to 4.
    /// </summary>
    [Theory]
    [InlineData("add, lengthen", true, null, 2.0)]
    [InlineData("add, remove", false, null, null)]
    [InlineData("lengthen, shorten back", false, null, null)]
    [InlineData("lengthen, remove", true, 1.0, null)]
    [InlineData("remove, add again longer", true, 1.0, 4.0)]
    public async Task Commits_of_one_step_merge_into_one_change_per_entity(
        string edits, bool recorded, double? afterUndo, double? afterRedo)
    {
        var beam = new Beam { Length = 1 };
        // Cases not starting with add need the beam to exist beforehand, created outside the step.
        bool exists = !edits.StartsWith("add");
        if (exists)
        {
            await _root.ExecuteInTransactionAsync(() => _repository.Update(beam));
        }

        // The default arm serves "remove, add again longer", re-adding the same Id with length 4.
        var commits = edits.Split(", ").Select<string, Action>(edit => edit switch
        {
            "add" => () => _repository.Update(beam),
            "lengthen" => () => Set(beam.Id, 2),
            "shorten back" => () => Set(beam.Id, 1),
            "remove" => () => _repository.Remove(beam.Id),
            _ => () => _repository.Update(beam with { Length = 4 }),
        }).ToArray();
        await Step(edits, commits);

        Assert.Equal(recorded, _history.CanUndo);
        if (!recorded)
        {
            // Edits that cancel out leave no step behind.
            Assert.Equal($"dropped {edits}", Assert.Single(_diagnostics.Log));
            return;
        }

        // However many commits there are, the merged step changes one entity.
        Assert.Equal($"recorded {edits} {commits.Length} 1", Assert.Single(_diagnostics.Log));
        await _history.UndoAsync();
        Assert.Equal(afterUndo, Read(beam.Id)?.Length);
        await _history.RedoAsync();
        Assert.Equal(afterRedo, Read(beam.Id)?.Length);
    }

    [Fact]
    public async Task A_new_step_clears_redo_and_the_oldest_step_goes_past_the_limit()
    {
        // With MaxSteps 2, the third step pushes out the first, "to 2".
        using var history = new UndoHistory(_root, new UndoHistoryOptions { MaxSteps = 2 }, _diagnostics);
        _history.Dispose();
        var beam = new Beam { Length = 1 };
        await _root.ExecuteInTransactionAsync(() => _repository.Update(beam));
        foreach (var length in new[] { 2.0, 3.0, 4.0 })
        {
            // These steps are disposed without Complete; the last test shows such a step is still
            // recorded.
            using var step = history.BeginStep($"to {length}", ViewNamed("v"));
            await _root.ExecuteInTransactionAsync(step, () => Set(beam.Id, length));
        }

        Assert.Contains("oldest dropped to 2", _diagnostics.Log);
        await history.UndoAsync();
        await history.UndoAsync();
        Assert.Equal(UndoRedoOutcome.NothingToApply, (await history.UndoAsync()).Outcome);
        // Two undos take 4 back to 3 and then to 2; the step that set 2 was dropped, so the length
        // stays 2 and a third undo has nothing to apply.
        Assert.Equal(2, Read(beam.Id).Length);

        // The first commit of a new step makes the undone steps stale, before it completes.
        using (var step = history.BeginStep("rename", ViewNamed("v")))
        {
            // Redo stays available while the new step has no commit.
            Assert.True(history.CanRedo);
            await _root.ExecuteInTransactionAsync(step, () => _repository.Update(Read(beam.Id) with { Name = "B1" }));
            Assert.False(history.CanRedo);
        }

        Assert.Equal("rename", history.NextUndoName);
    }

    [Fact]
    public async Task An_open_step_blocks_undo_and_other_steps_and_late_commits_are_reported()
    {
        var beam = new Beam { Length = 1 };
        await _root.ExecuteInTransactionAsync(() => _repository.Update(beam));
        var step = _history.BeginStep("lengthen", ViewNamed("before"));
        await _root.ExecuteInTransactionAsync(step, () => Set(beam.Id, 2));

        // While a step is open, undo returns Busy without a step name, and a second BeginStep
        // throws.
        Assert.True(_history.IsBusy);
        var busy = await _history.UndoAsync();
        Assert.Equal(UndoRedoOutcome.Busy, busy.Outcome);
        Assert.Null(busy.StepName);
        Assert.Throws<InvalidOperationException>(() => _history.BeginStep("other", ViewNamed("other")));

        // Disposed without Complete, the step is still recorded; a commit after that is reported.
        step.Dispose();
        await _root.ExecuteInTransactionAsync(step, () => Set(beam.Id, 3));
        // The late line carries the changed entity count of that commit, which is not added to the
        // step.
        Assert.Equal(new[] { "recorded lengthen 1 1", "late lengthen 1" }, _diagnostics.Log);

        // The late commit was not recorded into the step, so undo finds 3 where it expects 2.
        Assert.Equal(UndoRedoOutcome.Conflict, (await _history.UndoAsync()).Outcome);
    }
}
