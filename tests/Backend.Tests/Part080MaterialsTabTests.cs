/*
 * Tests two view models of a materials tab. MaterialsDetailViewModel shows the selected entry in a
 * property grid with its usage and edit state, and MaterialsPreviewViewModel builds a
 * cross-section preview for the selected entry. Tab implements every interface both view models
 * take, so a test selects through Tab.Select and reads back what the view model did from Items,
 * Refs and Updated. Builder returns builds that finish only when the test completes them, so the
 * preview test controls the order in which results arrive.
 */
using PrideZa.Common.PresentationLogic.Units;
using PrideZa.CssData.Shapes;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.IoC;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Creator;
using PrideZa.SteelCommon.Materials.PresentationLogic;
using PrideZa.SteelCommon.Materials.PresentationLogic.Edit;
using PrideZa.SteelCommon.Materials.PresentationLogic.Index;
using PrideZa.SteelCommon.Materials.PresentationLogic.Preview;
using Xunit;

namespace Backend.Tests;

public class Part080MaterialsTabTests
{
    /// <summary>
    /// Changed and UsageChanged accept handlers and drop them, so SelectedEntryChanged is the only
    /// event that fires.
    /// </summary>
    private sealed class Tab : IMaterialsTabState, IMaterialsIndex, IMaterialsUsageIndex, IMaterialsModelUpdater,
        IMaterialReferenceLocator, IMaterialsGridObjectProvider, ICssShapeEditingRegistrar, IDataModelMaterialPicker
    {
        public Dictionary<Guid, MaterialEntry> Items { get; } = [];
        public List<MaterialReference> Refs { get; } = [];
        public List<PrideZa.DataModel.Entity> Updated { get; } = [];
        public Guid? SelectedEntryId { get; private set; }
        public IReadOnlyDictionary<Guid, MaterialEntry> Entries => Items;
        public event Action SelectedEntryChanged;
        public event Action<MaterialsChangeSet> Changed { add { } remove { } }
        public event Action UsageChanged { add { } remove { } }

        /// <summary>
        /// The id is set before the event is raised, so handlers that read SelectedEntryId see the
        /// new selection.
        /// </summary>
        public void Select(Guid? id) { SelectedEntryId = id; SelectedEntryChanged?.Invoke(); }
        /// <summary>
        /// Ignores entryId and counts all stored references, so the usage label equals Refs.Count.
        /// </summary>
        public int ReferenceCount(Guid entryId) => Refs.Count;
        public IEnumerable<MaterialReference> References(Guid entryId) => Refs;
        /// <summary>
        /// Records each material the view model writes back, which the cancel test inspects.
        /// </summary>
        public Task UpdateMaterialAsync(PrideZa.DataModel.Entity material) { Updated.Add(material); return Task.CompletedTask; }
        public Task UpdateCrossSectionAsync(SingleComponentCrossSection crossSection, IReadOnlyCollection<Guid> removeIfUnused) => Task.CompletedTask;
        public Task RemoveUnusedMaterialsAsync(IReadOnlyCollection<Guid> materialIds) => Task.CompletedTask;
        public void Locate(MaterialReference reference) { }
        public object GetGridObject(object item) => item;
        public void Register(IPropertyGrid propertyGrid) { }
        public void RefreshSettings(IPropertyGrid propertyGrid) { }
        public void ResetForNewCrossSection() { }
        public void Pick(MaterialSlotType slotType, Action<MaterialBase> onPicked) { }
    }

    [Fact]
    public void Detail_shows_the_selected_material_and_cancel_restores_it()
    {
        using var container = new IdeaContainer();
        container.RegisterPropertyGrid();
        IPropertyGrid grid = container.Resolve<IPropertyGridCreator>().Create();
        var tab = new Tab();
        var steel = new MaterialSteelEN { Name = "S355", Fy = 355e6 };
        tab.Items[steel.Id] = new MaterialEntry(steel.Id, "S355", MaterialsItemKind.Steel, MaterialsSourceType.Design, steel, IsUserAdded: true, IsImported: false);
        tab.Refs.AddRange([new MaterialReference("Members", "M1", Guid.NewGuid()), new MaterialReference("Members", "M2", Guid.NewGuid()), new MaterialReference("Plates", "P1", Guid.NewGuid())]);
        var vm = new MaterialsDetailViewModel(grid, tab, tab, tab, tab, tab, tab, null, tab, new UnitsChangedNotifier(), tab);

        tab.Select(steel.Id);

        Assert.Same(steel, Assert.Single(grid.Objects));
        Assert.Equal("S355", vm.StatusName);
        // Three references give "3"; the two under "Members" form one group, so References has two
        // headers.
        Assert.Equal("3", vm.UsageLabel);
        Assert.Equal(["Members", "Plates"], vm.References.Select(g => g.Header));
        Assert.True(vm.ShowEditButton);

        vm.BeginEditCommand.Execute(null);
        Assert.True(vm.IsEditUnlocked);
        Assert.True(vm.ShowEditWarning);

        vm.CancelCommand.Execute(null);
        Assert.False(vm.IsEditUnlocked);
        // Cancel writes back a new object with the original Fy, not the original instance.
        var restored = Assert.IsType<MaterialSteelEN>(Assert.Single(tab.Updated));
        Assert.NotSame(steel, restored);
        Assert.Equal(steel.Fy, restored.Fy);
    }

    /// <summary>
    /// Edit actions show only for design entries, while BeginEditCommand can run exactly when the
    /// entry is user-added, whatever its source.
    /// </summary>
    [Theory]
    [InlineData(MaterialsSourceType.Library, true, false, true)]
    [InlineData(MaterialsSourceType.Design, false, true, false)]
    [InlineData(MaterialsSourceType.Design, true, true, true)]
    public void Edit_actions_belong_to_design_entries_and_edit_to_user_added_ones(MaterialsSourceType source, bool userAdded, bool showActions, bool canEdit)
    {
        using var container = new IdeaContainer();
        container.RegisterPropertyGrid();
        var tab = new Tab();
        var steel = new MaterialSteelEN { Name = "S235" };
        tab.Items[steel.Id] = new MaterialEntry(steel.Id, "S235", MaterialsItemKind.Steel, source, steel, userAdded, IsImported: false);
        var vm = new MaterialsDetailViewModel(container.Resolve<IPropertyGridCreator>().Create(), tab, tab, tab, tab, tab, tab, null, tab, new UnitsChangedNotifier(), tab);

        tab.Select(steel.Id);

        Assert.Equal(showActions, vm.ShowEditActions);
        Assert.Equal(canEdit, vm.BeginEditCommand.CanExecute(null));
    }

    private sealed class Builder : ICrossSectionPreviewBuilder
    {
        public List<(object Item, TaskCompletionSource<CrossSectionPreviewModel> Done, CancellationToken Token)> Builds { get; } = [];

        public Task<CrossSectionPreviewModel> BuildAsync(object item, CancellationToken cancellationToken)
        {
            // RunContinuationsAsynchronously keeps SetResult from running the view model's
            // continuation inline on the test thread.
            var done = new TaskCompletionSource<CrossSectionPreviewModel>(TaskCreationOptions.RunContinuationsAsynchronously);
            // The token is kept so the test can check that a newer selection cancels an earlier
            // build.
            Builds.Add((item, done, cancellationToken));
            return done.Task;
        }
    }

    /// <summary>
    /// The entry's item is its name string, which Builder records as the item to preview.
    /// </summary>
    private static MaterialEntry Css(string name) =>
        new(Guid.NewGuid(), name, MaterialsItemKind.CrossSection, MaterialsSourceType.Design, name, false, false);

    [Fact]
    public async Task Preview_shows_the_latest_selection_and_drops_a_stale_build()
    {
        var tab = new Tab();
        var builder = new Builder();
        MaterialEntry first = Css("A"), second = Css("B");
        var steel = new MaterialSteelEN();
        tab.Items[first.Id] = first;
        tab.Items[second.Id] = second;
        tab.Items[steel.Id] = new MaterialEntry(steel.Id, "S", MaterialsItemKind.Steel, MaterialsSourceType.Design, steel, false, false);
        using var vm = new MaterialsPreviewViewModel(tab, tab, builder);

        tab.Select(first.Id);
        tab.Select(second.Id);
        // Selecting B while A's build is pending cancels A's token.
        Assert.True(builder.Builds[0].Token.IsCancellationRequested);
        var b = new CrossSectionPreviewModel("B", new ShapeSteelRectangle(0.1, 0.01));
        builder.Builds[1].Done.SetResult(b);
        // A finishes after B, but its result must not replace B's.
        builder.Builds[0].Done.SetResult(new CrossSectionPreviewModel("A", new ShapeSteelRectangle(0.2, 0.02)));
        // Gives the asynchronous continuations time to set Model.
        await Task.Delay(50);
        Assert.Same(b, vm.Model);

        tab.Select(steel.Id);
        // A steel entry has no cross-section preview: Model is cleared and no third build starts.
        Assert.Null(vm.Model);
        Assert.Equal(2, builder.Builds.Count);
    }
}
