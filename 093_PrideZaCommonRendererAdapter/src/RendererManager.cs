/*
 * Keeps one renderer per model of the current scene, keyed by the model's UniqueIdentifier.
 * SetViewModel detaches from the previous scene and cleans up all of its renderers. It then
 * subscribes to the new scene's add and remove events and creates renderers for the models that
 * scene already has.
 */
using PrideZa.Common.Presentation3D.Interfaces;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.Renderer.Adapter;

public sealed class RendererManager
{
    private readonly Dictionary<Guid, IRenderer> _renderers;
    private SceneViewModel3DBase _scene;
    private Func<ViewModel3DBase, IRenderer> _create;

    public RendererManager(Func<ViewModel3DBase, IRenderer> create)
    {
        _create = create;
        _renderers = [];
    }

    public int Count => _renderers.Count;

    public void SetViewModel(SceneViewModel3DBase scene)
    {
        if (_scene is not null)
        {
            _scene.EntitiesAdded -= OnEntitiesAdded;
            _scene.EntitiesRemoved -= OnEntitiesRemoved;

            foreach (IRenderer renderer in _renderers.Values)
            {
                renderer.Cleanup();
            }

            _renderers.Clear();
        }

        if (scene is not null)
        {
            scene.EntitiesAdded += OnEntitiesAdded;
            scene.EntitiesRemoved += OnEntitiesRemoved;

            // ToList takes a snapshot of the models before any renderer is created.
            Add(scene.Models.ToList());
        }

        _scene = scene;
    }

    private void OnEntitiesAdded(SceneViewModel3DBase scene, IReadOnlyCollection<ViewModel3DBase> models)
    {
        Add(models);
    }

    private void OnEntitiesRemoved(SceneViewModel3DBase scene, IReadOnlyCollection<ViewModel3DBase> models)
    {
        foreach (ViewModel3DBase model in models)
        {
            if (_renderers.Remove(model.UniqueIdentifier, out IRenderer renderer))
            {
                renderer.Cleanup();
            }
        }
    }

    private void Add(IEnumerable<ViewModel3DBase> models)
    {
        foreach (ViewModel3DBase model in models)
        {
            IRenderer renderer = _create(model);

            // A null from the factory means the model gets no renderer and is not tracked, so its
            // later removal finds nothing to clean up.
            if (renderer is not null)
            {
                // Dictionary.Add throws if a model with the same UniqueIdentifier already has a
                // renderer.
                _renderers.Add(model.UniqueIdentifier, renderer);
            }
        }
    }
}
