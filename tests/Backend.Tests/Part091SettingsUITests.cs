/*
 * Tests the settings dialog's view model. SettingsViewModel receives setup flags, one store per
 * settings section and a dialog coordinator. It lists the sections, builds a view model for the
 * one selected, and on save dispatches to each store. Every store comes from MakeStore, whose
 * reducer logs the store's type with each action and returns the state unchanged, so the log shows
 * exactly which actions reached which store.
 */
using System.Collections.Generic;
using System.Linq;
using CI.ApplicationSettings;
using CI.ApplicationSettings.FireDesign;
using CI.ApplicationSettings.PreDesign;
using CI.ApplicationSettings.Solver;
using MahApps.Metro.Controls.Dialogs;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsUI.ViewModels;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using Redux;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests;

public class Part091SettingsUITests
{
    /// <summary>
    /// The flags choose between the steel and concrete variants of the dialog.
    /// </summary>
    private sealed class Setup : IAppSettings
    {
        public bool ConcreteSetup { get; set; }

        public bool FireDesignSetup { get; set; }
    }

    private sealed class Dialogs : IDialogCoordinator
    {
    }

    /// <summary>
    /// This state serves sections whose view models need only a settings tag.
    /// </summary>
    private sealed class TagState : ISettingsState
    {
        private readonly string tag;

        public TagState(string tag) => this.tag = tag;

        public string GetSettingsTag() => this.tag;
    }

    /// <summary>
    /// The reducer closes over the section type, so each log entry names the store that received
    /// the action.
    /// </summary>
    private static ISettingsStore<ISettingsState> MakeStore<T>(SettingsType type, T state, List<(SettingsType, IAction)> log)
        where T : class, ISettingsState
        => new SettingsStore<T>(type, CodeType.EN, state, (s, a) => { log.Add((type, a)); return s; });

    [Fact]
    public void SteelDialog_ListsItsSections_ResolvesTheirViewModels_AndSavesEveryStore()
    {
        var log = new List<(SettingsType, IAction)>();
        var stores = new List<ISettingsStore<ISettingsState>>
        {
            MakeStore(SettingsType.Cost, new TagState("Cost"), log),
            MakeStore(SettingsType.PreDesign, new PDSettingsState(new PDSettings()), log),
            MakeStore(SettingsType.SteelFireDesign, new SteelFireDesignSettingsState(new SteelFireDesignSettings()), log),
            MakeStore(SettingsType.LoadExtremes, new TagState("Load extremes"), log),
        };
        // With FireDesignSetup set, the list includes the fire design section.
        var vm = new SettingsViewModel(new Setup { FireDesignSetup = true }, stores, new Dialogs());

        // Sections show display names rather than type names, for example "Design" for PreDesign;
        // they keep the order of the store list.
        Assert.Equal(new[] { "Cost", "Design", "Fire design", "Load extremes" }, vm.SettingsList.Select(s => s.DisplayName));
        // The first section is selected from the start.
        Assert.IsType<CostSettingsViewModel>(vm.CurrentSettingsViewModel);

        vm.SelectedSettingsItem = vm.SettingsList[1];
        var pd = Assert.IsType<PDSettingsViewModel>(vm.CurrentSettingsViewModel);
        Assert.Equal(new[] { "General", "Bolt assemblies", "Operations", "Autodesign", "Templates" },
            pd.HierarchicalTrees.Cast<IHierarchicalItem>().Select(t => t.Title));
        // The first tree of the design settings holds the weld size type and rounding items.
        Assert.Equal(new[] { "WeldSizeType", "PreferredRounding" },
            ((HierarchicalItem)pd.HierarchicalTrees[0]).Items.Cast<IHierarchicalItem>().Select(i => i.Title));
        vm.SelectedSettingsItem = vm.SettingsList[2];
        Assert.IsType<SteelFireDesignSettingsViewModel>(vm.CurrentSettingsViewModel);
        vm.SelectedSettingsItem = vm.SettingsList[3];
        Assert.IsType<LEXSettingsViewModel>(vm.CurrentSettingsViewModel);

        var closed = false;
        // The callback captures IsSaved at the moment of closing, so true shows that saving
        // completed before the dialog closed.
        vm.DialogClosed = () => closed = vm.IsSaved;
        vm.SaveSettingsCommand.Execute(null);

        Assert.True(closed);
        // Each store receives a SaveSettingsAction of its own type, in store order.
        Assert.Equal(stores.Select(s => s.SettingsType),
            log.Where(e => e.Item2 is SaveSettingsAction save && save.SettingsType == e.Item1).Select(e => e.Item1));
    }

    [Fact]
    public void ConcreteDialog_ListsConcreteAndSolver()
    {
        var log = new List<(SettingsType, IAction)>();
        var stores = new List<ISettingsStore<ISettingsState>>
        {
            MakeStore(SettingsType.Concrete, new TagState("Concrete"), log),
            MakeStore(SettingsType.Solver, new SolverSettingsState(new SolverSettings()), log),
        };
        var vm = new SettingsViewModel(new Setup { ConcreteSetup = true }, stores, new Dialogs());

        Assert.Equal(new[] { "Concrete", "Solver" }, vm.SettingsList.Select(s => s.DisplayName));
        Assert.IsType<ConcreteSettingsViewModel>(vm.CurrentSettingsViewModel);
        vm.SelectedSettingsItem = vm.SettingsList[1];
        Assert.IsType<SolverSettingsViewModel>(vm.CurrentSettingsViewModel);

        // Cancelling leaves IsSaved false and dispatches nothing to any store.
        vm.CancelCommand.Execute(null);
        Assert.False(vm.IsSaved);
        Assert.Empty(log);
    }
}
