using System;
using System.Threading.Tasks;

namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

/// <summary>
/// One queue serves every view, so work from different view models never runs in parallel. Awaiting
/// WaitForIdleAsync during teardown also waits for shutdown to finish.
/// </summary>
public interface ISceneUpdateManager
{

    /// <summary>
    /// Internal configuration flag. It is not supposed to be used for more sophisticated purposes.
    /// </summary>
    void DisableUpdates();

    /// <summary>
    /// Internal configuration flag. It is not supposed to be used for more sophisticated purposes.
    /// </summary>
    void EnableUpdates();

    /// <summary>
    /// To be used in layers to identified whether or not there is some uncommited work.
    /// </summary>
    bool HasWorkToDo { get; }

    /// <summary>
    /// Adds operations into a to-be-processed queue. All operations for all views are in a single queue, as they are processed sequentially.
    /// </summary>
    void AddWorkItem(Guid viewModelId, string uniqueActionName, Action<SceneUpdateItem> actionItem);

    /// <summary>
    /// Queues the reset alongside the other scene work instead of moving the camera at once.
    /// </summary>
    void ScheduleCameraReset();

    /// <summary>
    /// Async version of the <see cref="ISceneWorkObserver.SetSceneWorkPending"/> mechanism.  <br /> 
    /// You can wait for the manager/renderer to finish rendering with this command. <br /> 
    /// This includes finished shout down of the update manager
    /// </summary>
    Task WaitForIdleAsync();
}
