using System;
using System.Collections.Generic;
using PrideZa.IoC;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using Unity;
using Unity.Lifetime;

namespace SyneLin.PlugIn.Framework
{
    /// <summary>
    /// The base of a workspace plug-in: its own container (a child of the workspace's), its header
    /// (name, tool tip, tasks) filled by <see cref="InitializeHeaderTasks"/> on first use, and the
    /// actual task the workspace moves it between.
    /// </summary>
    public abstract class PlugInControllerBase : IPlugIn
    {
        protected string myName;
        protected string myToolTip;
        protected readonly List<IPlugInTask> myTasks = new List<IPlugInTask>();

        private bool headerInitialized;
        private bool entered;
        private bool everEntered;

        protected PlugInControllerBase(IIdeaContainer parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            // The plug-in's registrations stay in its own container; what it doesn't hold is
            // resolved from the workspace's.
            PluginContainer = parent is IdeaContainer idea
                ? new IdeaContainer(idea.UnityContainer.CreateChildContainer())
                : throw new ArgumentException("The plug-in container is created as a child of an IdeaContainer.", nameof(parent));
        }

        /// <summary>
        /// The lifetime of an object registered in a plug-in's container: one the container doesn't
        /// own (taken from the workspace, <paramref name="externallyOwned"/>) isn't disposed with the
        /// plug-in.
        /// </summary>
        public static LifetimeManager LFTmanager(bool externallyOwned)
            => externallyOwned ? new ExternallyControlledLifetimeManager() : new ContainerControlledLifetimeManager();

        /// <summary>The plug-in's own container.</summary>
        public IIdeaContainer PluginContainer { get; }

        public string AdapterId { get; protected set; }

        public string Name
        {
            get
            {
                EnsureHeader();
                return myName;
            }
        }

        public string ToolTip
        {
            get
            {
                EnsureHeader();
                return myToolTip;
            }
        }

        public IReadOnlyList<IPlugInTask> Tasks
        {
            get
            {
                EnsureHeader();
                return myTasks;
            }
        }

        /// <summary>The task the plug-in shows; null while it isn't entered.</summary>
        public IPlugInTask ActualTask { get; private set; }

        public void Activate(IPlugInTask task, Action<bool> callback)
        {
            EnsureHeader();
            if (!myTasks.Contains(task))
            {
                throw new ArgumentException($"The task '{task?.ID}' isn't a task of the plug-in '{myName}'.", nameof(task));
            }

            if (!entered)
            {
                bool first = !everEntered;
                EnterPlugIn(first, task, ok =>
                {
                    if (ok)
                    {
                        entered = true;
                        everEntered = true;
                        ActualTask = task;
                    }

                    callback?.Invoke(ok);
                });
                return;
            }

            ChangeActualTask(ActualTask, task, ok =>
            {
                if (ok)
                {
                    ActualTask = task;
                }

                callback?.Invoke(ok);
            });
        }

        public void Deactivate(Action<bool> callback)
        {
            if (!entered)
            {
                callback?.Invoke(true);
                return;
            }

            LeavePlugIn(ActualTask, ok =>
            {
                if (ok)
                {
                    entered = false;
                    ActualTask = null;
                }

                callback?.Invoke(ok);
            });
        }

        public abstract void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback);

        /// <summary>Fills the header: <see cref="myName"/>, <see cref="myToolTip"/> and <see cref="myTasks"/>.</summary>
        protected abstract void InitializeHeaderTasks();

        protected virtual void EnterPlugIn(bool first, IPlugInTask newTask, Action<bool> callback)
        {
            callback?.Invoke(true);
        }

        protected virtual void ChangeActualTask(IPlugInTask oldTask, IPlugInTask newTask, Action<bool> callback)
        {
            callback?.Invoke(true);
        }

        protected virtual void LeavePlugIn(IPlugInTask oldTask, Action<bool> callback)
        {
            callback?.Invoke(true);
        }

        private void EnsureHeader()
        {
            if (!headerInitialized)
            {
                headerInitialized = true;
                InitializeHeaderTasks();
            }
        }
    }

    /// <summary>
    /// A plug-in whose user interface is the view model <typeparamref name="TVM"/>
    /// (<see cref="myVMController"/>), built from the plug-in's container when the plug-in is
    /// first entered and kept while the plug-in lives.
    /// </summary>
    public abstract class PlugInControllerWithAdapterUI<TVM> : PlugInControllerBase
        where TVM : class
    {
        protected TVM myVMController;

        protected PlugInControllerWithAdapterUI(IIdeaContainer parent)
            : base(parent)
        {
        }

        protected override void EnterPlugIn(bool first, IPlugInTask newTask, Action<bool> callback)
        {
            myVMController ??= PluginContainer.Resolve<TVM>();
            base.EnterPlugIn(first, newTask, callback);
        }
    }

    /// <summary>Registrations in a plug-in's container with a lifetime of their own.</summary>
    public static class PluginContainerExtensions
    {
        /// <summary>Registers <paramref name="instance"/> as <typeparamref name="T"/> with <paramref name="lifetime"/>.</summary>
        public static IIdeaContainer RegisterInstance<T>(this IIdeaContainer container, T instance, LifetimeManager lifetime)
        {
            if (container is not IdeaContainer idea)
            {
                throw new ArgumentException("Lifetimes are given to registrations of an IdeaContainer.", nameof(container));
            }

            idea.UnityContainer.RegisterInstance(typeof(T), null, instance, (IInstanceLifetimeManager)lifetime);
            return container;
        }
    }
}
