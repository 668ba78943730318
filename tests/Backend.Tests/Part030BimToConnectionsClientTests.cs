/*
 * Tests the plug-in that exports joints from a steel project. A factory adds it to a plug-in
 * manager; entering it reaches the export service through a pipe in the workspace container; its
 * view model and data access layer read joints, topology codes and export files from that service.
 * Private service, pipe, plug-in manager and project classes record what the plug-in asks for, so
 * each test asserts on the plug-in's answers and on what reached the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CI.SceneDrw2D;
using PrideZa.IoC;
using SyneLin.BimToConnections.Client;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.WsLib;
using Xunit;

namespace Backend.Tests;

public class Part030BimToConnectionsClientTests
{
    private sealed class ExportService : IConnectionExport
    {
        /// <summary>
        /// When false, OpenData returns null, which the view-model test uses for a service that
        /// does not open.
        /// </summary>
        public bool Opens = true;
        /// <summary>
        /// Holds the node ids of the last CSV request.
        /// </summary>
        public List<int> CsvNodes;

        public ConnectionExportData OpenData() => Opens ? new ConnectionExportData() : null;

        /// <summary>
        /// Two joints keyed by their node ids 3 and 7; J7 is a support with four elements.
        /// </summary>
        public ConnectionDescriptonDictMessenger GetConnectionList() => new()
        {
            Connections =
            {
                [3] = new ConnectionDescriptionData { ConnectionName = "J3", Node = new ModelItemIdentifier(3), ElementCount = 2 },
                [7] = new ConnectionDescriptionData { ConnectionName = "J7", Node = new ModelItemIdentifier(7), ElementCount = 4, IsSupport = true },
            },
        };

        /// <summary>
        /// The topology code is ten times the node id, so node 7 gives 70.
        /// </summary>
        public InsignedLongParam GetTopologyCode(IntParam nodeId) => new() { Value = (ulong)nodeId.Value * 10 };

        public byte[] GetResultsTo_csv(List<int> nodes)
        {
            CsvNodes = nodes;
            return new byte[] { 1 };
        }

        public Task<byte[]> GetConnectionProjectAsync(List<int> nodes) => Task.FromResult(new byte[] { 2 });

        public Scene2D MemberScene2D() => new();

        /// <summary>
        /// Keeps odd ids only, so items 1, 2 and 3 filter to 1 and 3.
        /// </summary>
        public List<ModelItemIdentifier> FilterItemsApplicable(List<ModelItemIdentifier> items) => items.Where(i => i.Id % 2 == 1).ToList();
    }

    private sealed class Pipe(object service) : IWsPipe
    {
        /// <summary>
        /// The pipe hands out the service for any interface it implements and null for the others.
        /// </summary>
        public TInterface ResolveInterface<TInterface>() where TInterface : class => service as TInterface;
    }

    private sealed class PluginManager : IWsPluginManager
    {
        private readonly List<IPlugIn> plugins = new();

        public IEnumerable<IPlugIn> Plugins => plugins;

        /// <summary>
        /// The factory is called with the plug-in type and its result is kept, so Plugins lists
        /// every plug-in produced.
        /// </summary>
        public void Add(Type pluginType, Func<Type, IPlugIn> factory) => plugins.Add(factory(pluginType));
    }

    private sealed class Project(bool steel) : IProjectInfo
    {
        public bool IsSteel => steel;
    }

    private sealed class Selections : IItemSelectionsManager
    {
    }

    /// <summary>
    /// The factory is built on this container, which holds the pipe to the service and a selections
    /// manager.
    /// </summary>
    private static IdeaContainer Workspace(ExportService service)
    {
        var container = new IdeaContainer();
        container.RegisterInstance<IWsPipe>(new Pipe(service));
        container.RegisterInstance<IItemSelectionsManager>(new Selections());
        return container;
    }

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void Factory_adds_the_export_plugin_once_and_only_for_a_steel_project(bool steel, int expected)
    {
        var factory = new ConnectionPluginFactory(Workspace(new ExportService()));
        var manager = new PluginManager();

        factory.CreatePluginsForProject(new Project(steel), manager);
        // The second call checks that the plug-in is not added again.
        factory.CreatePluginsForProject(new Project(steel), manager);

        Assert.Equal(expected, manager.Plugins.OfType<ConnectionExportPlugin>().Count());
    }

    [Fact]
    public void Entered_plugin_filters_items_through_the_service_pipe()
    {
        var manager = new PluginManager();
        new ConnectionPluginFactory(Workspace(new ExportService())).CreatePluginsForProject(new Project(true), manager);
        IPlugIn plugin = manager.Plugins.Single();
        var items = new[] { 1, 2, 3 }.Select(i => new ModelItemIdentifier(i)).ToList();

        IEnumerable<ModelItemIdentifier> filtered = null;
        plugin.FilterItemsApplicable(items, r => filtered = r);
        Assert.Null(filtered); // no answer before the plug-in is entered

        // The plug-in offers one task, the joint list, laid out as a list.
        IPlugInTask task = Assert.Single(plugin.Tasks);
        Assert.Equal((ConnectionExportTasks.ConnectionList.ToString(), TypeLayout.List), (task.ID, task.Layout));
        bool? entered = null;
        // Activation reports success through the callback; only after it does filtering reach the
        // service.
        plugin.Activate(task, ok => entered = ok);
        plugin.FilterItemsApplicable(items, r => filtered = r);

        Assert.True(entered);
        Assert.Equal(new[] { 1, 3 }, filtered.Select(i => i.Id));
    }

    [Theory]
    [InlineData(true, new[] { "J3", "J7" })]
    [InlineData(false, new string[0])]
    public void View_model_lists_the_joints_once_the_service_opens(bool opens, string[] names)
    {
        var manager = new PluginManager();
        new ConnectionPluginFactory(Workspace(new ExportService { Opens = opens })).CreatePluginsForProject(new Project(true), manager);
        var plugin = (ConnectionExportPlugin)manager.Plugins.Single();
        _ = plugin.Tasks; // the header registers the data access layer
        // The view model is resolved from the plug-in's own container, which reading the tasks has
        // filled.
        var vm = plugin.PluginContainer.Resolve<ConnectionExportVM>();

        // Entering opens the service and, when it opens, loads the joint list with every joint
        // selected.
        vm.EnterPlugin();

        Assert.Equal(names, vm.Connections.Select(c => c.ConnectionName));
        Assert.All(vm.Connections, c => Assert.True(c.IsSelected));
        ulong code = 0;
        // The code comes from the service for node 7 in both cases, whether or not the list
        // loaded.
        vm.GetTopologyCode(7, c => code = c);
        Assert.Equal(70UL, code);

        // Leaving clears the joint list.
        vm.LeavePlugin();
        Assert.Empty(vm.Connections);
    }

    [Fact]
    public async Task Entered_plugins_data_access_exports_the_listed_joints()
    {
        var service = new ExportService();
        var manager = new PluginManager();
        new ConnectionPluginFactory(Workspace(service)).CreatePluginsForProject(new Project(true), manager);
        var plugin = (ConnectionExportPlugin)manager.Plugins.Single();
        // Activation here passes no callback; the data access layer is resolved from the plug-in's
        // container afterwards.
        plugin.Activate(plugin.Tasks[0], null);
        var dal = plugin.PluginContainer.Resolve<IConnectionExportDal>();

        List<int> nodes = null;
        byte[] csv = null, project = null;
        // Each callback runs before its call returns, since the node list it sets is used by the
        // next call at once.
        dal.GetConnectionList(l => nodes = l.Connections.Keys.ToList());
        dal.GetResultsTo_csv(nodes, d => csv = d);
        await dal.GetConnectionProjectAsync(nodes, d => project = d);

        // The joint list's keys, 3 and 7, are what reaches the CSV export.
        Assert.Equal(new[] { 3, 7 }, service.CsvNodes);
        Assert.Equal(new byte[] { 1 }, csv);
        Assert.Equal(new byte[] { 2 }, project);
    }
}
