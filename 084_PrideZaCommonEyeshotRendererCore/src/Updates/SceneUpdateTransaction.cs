/*
 * Disables scene updates on construction and re-enables them on dispose, so a using block brackets
 * a batch of changes.
 */
using System;

namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

public class SceneUpdateTransaction : IDisposable
{
    private readonly ISceneUpdateManager _sceneUpdateManager;

    public SceneUpdateTransaction(ISceneUpdateManager sceneUpdateManager)
    {
        _sceneUpdateManager = sceneUpdateManager;
        // Updates stay off until Dispose runs.
        _sceneUpdateManager.DisableUpdates();
    }

    public void Dispose()
    {
        _sceneUpdateManager.EnableUpdates();
    }
}
