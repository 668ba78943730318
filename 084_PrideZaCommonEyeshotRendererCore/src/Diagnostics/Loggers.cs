/*
 * Declares the log events as void methods on interfaces that all extend IIdeaStructuredLogger. A
 * component reports what happened by calling one method with ids, names, counts, or old and new
 * values. Color is System.Drawing's. Point3D and Transformation resolve to Eyeshot's through
 * devDept.Geometry, except where PrideZa.Geometry is written out.
 */
using System.Drawing;
using devDept.Geometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.EyeshotRenderer.Core.Diagnostics;

// The structured log events of the renderer core, one interface per component; each method is one event. A host
// implements them all on one logger (as the scene controllers do) and hands it to every component.

public interface IEyeshotSceneControllerLogger : IIdeaStructuredLogger
{
	void SettingScene();

	void InitializingEyeshotLicense();

	void LicenseAlreadyInitialized();

	/// <summary>
	/// Elapsed time arrives as whole milliseconds, as it also does in FinishedUpdatingScene and
	/// FinishedUpdatingEyeshotModel.
	/// </summary>
	void EyeshotLicenseInitialized(long elapsedMilliseconds);

	void EyeshotInitializationFailed(Exception exception);

	void EyeshotErrorOccurred(string message, string stackTrace);

	void HostedWindowOutOfStep(string state, bool repaired, string screens);
}

public interface IRendererEyeshotLogger : IIdeaStructuredLogger
{
	void ConfiguringBindingForViewModel(Guid viewModelId);

	void CleaningUpRenderer(Guid viewModelId);

	/// <summary>
	/// oldLevel accepts null, so the event can be raised when no earlier level is given.
	/// </summary>
	void UpdatingLevelOfDetail(Guid viewModelId, LevelOfDetail? oldLevel, LevelOfDetail newLevel);

	/// <summary>
	/// relativePosition is the product's Point3D, written out in full. UpdatingLabelPosition takes
	/// Eyeshot's Point3D instead, so a caller holding the other kind converts with ToEyeshot or
	/// ToIdea.
	/// </summary>
	void AddingFastLabel(Guid viewModelId, string text, PrideZa.Geometry.Point3D relativePosition, Color? color, Color? backgroundFillColor, bool visible);

	void RemovingFastLabel(Guid viewModelId, string? text);

	void UpdatingLabelText(Guid viewModelId, string? oldText, string newText);

	void UpdatingLabelPosition(Guid viewModelId, string? text, Point3D oldPosition, Point3D newPosition);

	void AddingBlockReference(Guid viewModelId, string blockKey, string viewModelName);

	void ErrorDuringConstructionOfBlockReference(Guid viewModelId, string viewModelName, string blockKey, Exception exception);

	void RemovingBlockReference(Guid viewModelId, string blockName);

	void AddingEntity(Guid viewModelId, string viewModelName);

	void LayerChanged(Guid viewModelId, string? oldLayerName, string newLayerName);

	void UpdatingEntityColor(Guid viewModelId, string blockName, Color oldColor, Color newColor);

	void UpdatingEntityLineWeight(Guid viewModelId, string blockName, float oldLineWeight, float newLineWeight);

	void UpdatingEntityTransformation(Guid viewModelId, string viewModelName, Transformation oldTransformation, Transformation newTransformation);

	void UpdatingBlockReferenceVisibility(Guid viewModelId, string blockName, bool oldVisible, bool newVisible);

	void UpdatingBlockReferenceVisibilityBaseOnLod(Guid viewModelId, string blockName, bool oldVisible, LevelOfDetail currentLevel, bool levelShown);
}

public interface IRendererManagerLogger : IIdeaStructuredLogger
{
	void ReplacingScene(SceneViewModel3DBase? oldScene, SceneViewModel3DBase? newScene);

	/// <summary>
	/// AddedLayer has the same signature as ILayerManagerLogger.AddedLayer, so one class
	/// implementing both interfaces covers both with a single method. RemovedLayer takes visible
	/// here but not there, so such a class needs two overloads.
	/// </summary>
	void AddedLayer(string name, bool visible);

	void RemovedLayer(string name, bool visible);

	void UpdatingLayerVisibility(string name, bool visible);

	void AddedSceneEntity(Guid viewModelId, string typeName);

	void RemovedSceneEntity(Guid viewModelId, string typeName);
}

public interface ILayerManagerLogger : IIdeaStructuredLogger
{
	void AddedLayer(string name, bool visible);

	void RemovedLayer(string name);

	void UpdatedLayerVisibility(string name, bool oldVisible, bool newVisible);
}

public interface ISceneUpdateManagerLogger : IIdeaStructuredLogger
{
	void StartingWorkerTask();

	void FinishedWorkerTask();

	void AddedWorkItem();

	void UpdatesDisabled();

	void UpdatesEnabled();

	void FinishedUpdatingScene(long elapsedMilliseconds);

	void ErrorDuringSceneUpdate(Exception exception);

	void DisposedUpdateManager();
}

public interface IScreenUpdateManagerLogger : IIdeaStructuredLogger
{
	void StartedScreenUpdateTask();

	void FinishedScreenUpdateTask();

	void AddedScreenUpdateItem();

	void AddedScreenUpdateItems(int count);

	void RenderRequested();

	void RegenerateRequested();

	void UpdatingEyeshotModel();

	void FinishedUpdatingEyeshotModel(long elapsedMilliseconds);

	void AddedBlock(string blockName);

	void RemovedBlock(string blockName);

	void RemovedBlockBeforeItWasAdded(string blockName);

	void SkippedAddOfRemovedBlock(string blockName);

	void CameraResetCompleted(string sceneType, int fitCount, int entityCount);

	void CameraResetCancelled(string sceneType, int fitCount);

	void ErrorDuringScreenUpdate(Exception exception);

	void DisposedScreenUpdateManager();
}

public interface ILabel3DManagerLogger : IIdeaStructuredLogger
{
	void StartedLabelUpdateTask();

	void FinishedLabelUpdateTask();

	void ErrorDuringLabelUpdate(Exception exception);

	void DisposedLabelManager();
}

public interface IStatisticsRendererLogger : IIdeaStructuredLogger
{
	void EnablingStatistics();

	void DisablingStatistics();

	void SceneStatisticsUpdated(int blockCount, int entityCount, int frame3DTime);

	void DisposedStatisticsRenderer();
}

public interface IUserInteractionsManagerLogger : IIdeaStructuredLogger
{
	void InitializedUserInteractionsManager();

	void ConfiguredViewModel();

	void CameraStartedToMove();

	void CameraMovementStopped();
}

public interface IBlockManagerLogger : IIdeaStructuredLogger
{
	/// <summary>
	/// BlockManager raises this under its lock right after adding a new block, with the scene name
	/// key#generation and the number of entities the factory returned. The counter is shared by all
	/// keys, so if two blocks were built before, a new key "beam" logs "beam#3".
	/// </summary>
	void CreatedBlock(string key, string blockName, int entityCount);

	/// <summary>
	/// Raised only after the last user of a key is removed and the block's removal is queued,
	/// outside the lock, with the name that build of the block had.
	/// </summary>
	void ReleasedBlock(string key, string blockName);
}
