using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core.LOD;

/// <summary>
/// Chooses the level of detail of the scene's view models from their distance to the camera.
/// </summary>
public interface ILevelOfDetailManager
{
	Task Init(SceneViewModel3DBase scene);

	void Clear();

	void AddModel(ViewModel3DBase model);

	void RemoveModel(ViewModel3DBase model);

	/// <summary>Sets every model's level anew; <paramref name="force"/> also sets those whose distance did not change.</summary>
	void UpdateNodesLevelOfDetail(bool force);
}
