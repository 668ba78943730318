using System;
using System.Collections.Generic;

namespace SyneLin.Common.PlugIn
{
    /// <summary>
    /// A module of the workspace's plug-in manager: for each project the workspace opens it calls
    /// <see cref="CreatePluginsForProject"/>, and the module adds the plug-ins that fit the project
    /// (030's ConnectionPluginFactory).
    /// </summary>
    public interface IPluginModule
    {
        void CreatePluginsForProject(IProjectInfo projectInfo, IWsPluginManager pluginManager);
    }

    /// <summary>What a plug-in module is told about the project the workspace opened.</summary>
    public interface IProjectInfo
    {
        /// <summary>Whether the project is a steel project.</summary>
        bool IsSteel { get; }
    }

    /// <summary>
    /// The workspace's plug-in manager: the plug-ins it holds, and the plug-in types a module adds
    /// with the factory that creates them.
    /// </summary>
    public interface IWsPluginManager
    {
        /// <summary>The plug-ins created so far.</summary>
        IEnumerable<IPlugIn> Plugins { get; }

        /// <summary>Adds a plug-in of <paramref name="pluginType"/>, created by <paramref name="factory"/>.</summary>
        void Add(Type pluginType, Func<Type, IPlugIn> factory);
    }

    /// <summary>
    /// A plug-in of the workspace: a header with its tasks, entered and left by the workspace as the
    /// user moves between tasks.
    /// </summary>
    public interface IPlugIn
    {
        /// <summary>The caption of the plug-in's header.</summary>
        string Name { get; }

        /// <summary>The tool tip of the plug-in's header.</summary>
        string ToolTip { get; }

        /// <summary>The service adapter the plug-in works with.</summary>
        string AdapterId { get; }

        /// <summary>The tasks of the plug-in's header.</summary>
        IReadOnlyList<IPlugInTask> Tasks { get; }

        /// <summary>Makes <paramref name="task"/> the actual task, entering the plug-in when it isn't entered.</summary>
        void Activate(IPlugInTask task, Action<bool> callback);

        /// <summary>Leaves the plug-in.</summary>
        void Deactivate(Action<bool> callback);

        /// <summary>The items of <paramref name="items"/> the plug-in can work on.</summary>
        void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback);
    }

    /// <summary>A task of a plug-in's header.</summary>
    public interface IPlugInTask
    {
        string ID { get; }

        string Text { get; }

        string ToolTip { get; }

        TypeLayout Layout { get; }
    }

    /// <summary>A task of a plug-in's header, as a plug-in lists it.</summary>
    public class PlugInTaskBase : IPlugInTask
    {
        public string ID { get; set; }

        public string Text { get; set; }

        public string ToolTip { get; set; }

        public TypeLayout Layout { get; set; }
    }

    /// <summary>How the workspace lays out a task's view.</summary>
    public enum TypeLayout
    {
        /// <summary>The task's view beside the model's view.</summary>
        Standard,

        /// <summary>The task's view is a list filling the workspace.</summary>
        List,
    }

    /// <summary>
    /// The workspace's selections of model items, which the workspace hands its plug-ins (030's
    /// plug-in takes it from the workspace's container). No caller calls a member of it yet.
    /// </summary>
    public interface IItemSelectionsManager
    {
    }
}

namespace SyneLin.Common.PlugIn.AdapterUI
{
    /// <summary>The service adapters a plug-in's user interface works with.</summary>
    public enum PluginAdapterID
    {
        /// <summary>The BIM service (the connections of a BIM project, 030).</summary>
        BimService,
    }
}
