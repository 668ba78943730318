using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.EyeshotRenderer.Core.LOD;

/// <summary>
/// Sets each model's level of detail from the distance between the camera and the origin of the model's local
/// coordinate system: beyond the debug settings' InDistanceThreshold a model is drawn in distance, beyond half of it
/// simplified, nearer in full. The levels are set anew whenever the camera stops moving.
/// </summary>
public sealed class LevelOfDetailManager : ILevelOfDetailManager, IAsyncDisposable
{
	private readonly ISceneController sceneController;
	private readonly DebugSettingsViewModel debugSettings;
	private readonly IIdeaStructuredLogger logger;
	private readonly Dictionary<ViewModel3DBase, double> distances = new();
	private readonly object sync = new();

	public LevelOfDetailManager(ISceneController sceneController, DebugSettingsViewModel debugSettings, IIdeaStructuredLogger logger)
	{
		this.sceneController = sceneController;
		this.debugSettings = debugSettings;
		this.logger = logger;
		sceneController.Model.IdeaCameraMoveEnd += OnCameraMoveEnd;
	}

	public Task Init(SceneViewModel3DBase scene)
	{
		lock (sync)
		{
			distances.Clear();
			foreach (ViewModel3DBase model in scene.Models)
			{
				distances[model] = double.NaN;
			}
		}

		UpdateNodesLevelOfDetail(force: true);
		return Task.CompletedTask;
	}

	public void Clear()
	{
		lock (sync)
		{
			distances.Clear();
		}
	}

	public void AddModel(ViewModel3DBase model)
	{
		lock (sync)
		{
			distances[model] = double.NaN;
		}

		UpdateNodesLevelOfDetail(force: false);
	}

	public void RemoveModel(ViewModel3DBase model)
	{
		lock (sync)
		{
			distances.Remove(model);
		}
	}

	public void UpdateNodesLevelOfDetail(bool force)
	{
		PrideZa.Geometry.Point3D camera = sceneController.Model.CameraPosition;
		double inDistance = debugSettings.InDistanceThreshold;
		lock (sync)
		{
			foreach (ViewModel3DBase model in distances.Keys.ToList())
			{
				var origin = model.LCS.Origin;
				double dx = origin.X - camera.X, dy = origin.Y - camera.Y, dz = origin.Z - camera.Z;
				double distance = Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz));
				if (!force && distances[model] == distance)
				{
					continue;
				}

				distances[model] = distance;
				model.LevelOfDetail = distance > inDistance ? LevelOfDetail.InDistance
					: distance > inDistance / 2 ? LevelOfDetail.Simplified
					: LevelOfDetail.Full;
			}
		}
	}

	private void OnCameraMoveEnd(object? sender, EventArgs e) => UpdateNodesLevelOfDetail(force: false);

	public ValueTask DisposeAsync()
	{
		sceneController.Model.IdeaCameraMoveEnd -= OnCameraMoveEnd;
		Clear();
		return ValueTask.CompletedTask;
	}
}
