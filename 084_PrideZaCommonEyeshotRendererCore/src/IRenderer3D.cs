using PrideZa.Common.Presentation3D.Interfaces;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core;

/// <summary>What draws one view model into the Eyeshot scene.</summary>
public interface IRenderer3D : IRenderer
{
}

/// <summary>Makes the renderer of a view model; null for a view model it draws nothing for.</summary>
public interface IRendererFactory
{
	IRenderer3D? CreateRenderer(ViewModel3DBase viewModel);
}

/// <summary>Keeps one renderer per view model of the scene it is given.</summary>
public interface IRendererManager
{
	SceneViewModel3DBase Scene { get; }

	Task SetViewModel(SceneViewModel3DBase scene);
}

/// <summary>The scene's layers by name: added with their visibility, removed, shown and hidden.</summary>
public interface ILayerManager
{
	void AddLayer(string name, bool visible);

	void RemoveLayer(string name);

	void UpdateLayerVisibility(string name, bool visible);
}

/// <summary>One layer of the scene's model.</summary>
public interface IIdeaLayer
{
	bool Visible { get; set; }
}

/// <summary>The layers of the scene's model by name; an unknown name reads as null.</summary>
public interface IIdeaLayerCollection
{
	bool Contains(string name);

	void Add(string name);

	void Remove(string name);

	IIdeaLayer this[string name] { get; }
}
