/*
 * Mirrors one scene view model into the renderer. Each model gets a renderer from the scene
 * controller's factory, stored by unique identifier. Each layer is registered with the layer
 * manager by name, and models are handed to the level-of-detail manager. SetViewModel tears down
 * the previous scene, subscribes to the new scene's layer and entity events, awaits
 * level-of-detail initialisation and then loads the existing layers and models. Later layer and
 * entity events, plus layer visibility changes, keep the layer manager, renderer map and
 * level-of-detail manager in step with the scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.LOD;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.EyeshotRenderer.Core
{
    /// <summary>
    /// Provides basic API for visualization of <see cref="SceneViewModel3DBase"/>.
    /// </summary>
    public class RendererManager : IRendererManager
    {
        private readonly ILayerManager _layerManager;
        private readonly ISceneController _sceneController;
        private readonly ILevelOfDetailManager _levelOfDetailManager;
        private readonly IRendererManagerLogger _logger;

        /// <summary>
        /// Renderers keyed by model UniqueIdentifier; models for which the factory returned null
        /// have no entry, so removal skips their logging and cleanup.
        /// </summary>
        private readonly Dictionary<Guid, IRenderer3D> _renderers = new();

        /// <summary>
        /// Scene whose handlers are attached while its level-of-detail initialisation is awaited.
        /// </summary>
        private SceneViewModel3DBase _loadingScene;

        /// <summary>
        /// Initializes a new instance of the <see cref="RendererManager"/> class.
        /// </summary>
        /// <param name="layerManager">Layer manager.</param>
        /// <param name="sceneController">Scene controller.</param>
        /// <param name="levelOfDetailManager">Level of Detail Manager.</param>
        /// <param name="logger">Renderer manager logger.</param>
        public RendererManager(ILayerManager layerManager, ISceneController sceneController, ILevelOfDetailManager levelOfDetailManager, IRendererManagerLogger logger)
        {
            _layerManager = layerManager;
            _sceneController = sceneController;
            _levelOfDetailManager = levelOfDetailManager;
            _logger = logger;
        }

        /// <inheritdoc/>
        public SceneViewModel3DBase Scene { get; private set; }

        /// <inheritdoc/>
        public async Task SetViewModel(SceneViewModel3DBase scene)
        {
            _logger.ReplacingScene(Scene, scene);

            // A previous call may still be awaiting Init for another scene; detaching that scene
            // here, before _loadingScene is overwritten, stops its events from reaching this
            // manager.
            if (_loadingScene != null)
            {
                _loadingScene.LayerAdded -= Scene_LayerAdded;
                _loadingScene.LayerRemoved -= Scene_LayerRemoved;

                _loadingScene.EntitiesAdded -= Scene_EntitiesAdded;
                _loadingScene.EntitiesRemoved -= Scene_EntitiesRemoved;
            }

            _loadingScene = scene;

            // Scene still refers to the last fully loaded scene; its layers are unregistered and
            // every renderer is cleaned up before the map and level-of-detail data are cleared.
            if (Scene != null)
            {
                Scene.LayerAdded -= Scene_LayerAdded;
                Scene.LayerRemoved -= Scene_LayerRemoved;

                Scene.EntitiesAdded -= Scene_EntitiesAdded;
                Scene.EntitiesRemoved -= Scene_EntitiesRemoved;

                foreach (LayerViewModel3D layer in Scene.Layers)
                {
                    RemoveLayer(layer);
                }

                foreach (IRenderer3D r in _renderers.Values)
                {
                    r.Cleanup();
                }

                _renderers.Clear();
                _levelOfDetailManager.Clear();
            }

            if (scene != null)
            {
                // Handlers are attached before the await, so layer and entity events this scene
                // raises while Init runs are handled as well.
                scene.LayerAdded += Scene_LayerAdded;
                scene.LayerRemoved += Scene_LayerRemoved;

                scene.EntitiesAdded += Scene_EntitiesAdded;
                scene.EntitiesRemoved += Scene_EntitiesRemoved;
#pragma warning disable CA1849 // Call async methods when in an async method
                await _levelOfDetailManager.Init(scene);
#pragma warning restore CA1849 // Call async methods when in an async method

                // If another SetViewModel call started during the await, _loadingScene now holds
                // that call's scene and that call has already detached this one's handlers, so
                // this stale load stops here without setting Scene.
                if (_loadingScene != scene)
                {
                    return;
                }

                foreach (LayerViewModel3D layer in scene.Layers)
                {
                    AddLayer(layer);
                }

                // ToList takes a snapshot of the models so the loop runs over a fixed list.
                AddItems(scene.Models.ToList());

                _levelOfDetailManager.UpdateNodesLevelOfDetail(true);
            }

            // Scene takes the new value only once loading completes; a null argument simply clears
            // it.
            _loadingScene = null;
            Scene = scene;
        }

        private void AddLayer(LayerViewModel3D layer)
        {
            // The layer manager is keyed by layer name; the handler attached here is removed again
            // in RemoveLayer.
            _layerManager.AddLayer(layer.Name, layer.Visible);
            _logger.AddedLayer(layer.Name, layer.Visible);

            layer.PropertyChanged += Layer_PropertyChanged;
        }

        private void RemoveLayer(LayerViewModel3D layer)
        {
            _layerManager.RemoveLayer(layer.Name);
            _logger.RemovedLayer(layer.Name, layer.Visible);

            layer.PropertyChanged -= Layer_PropertyChanged;
        }

        private void Scene_LayerRemoved(SceneViewModel3DBase scene, LayerViewModel3D layer)
        {
            RemoveLayer(layer);
        }

        private void Scene_LayerAdded(SceneViewModel3DBase scene, LayerViewModel3D layer)
        {
            AddLayer(layer);
        }

        private void Layer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Visible changes are forwarded; every other property change on a layer is
            // ignored.
            if (sender is LayerViewModel3D layer && e.PropertyName == nameof(LayerViewModel3D.Visible))
            {
                _layerManager.UpdateLayerVisibility(layer.Name, layer.Visible);
                _logger.UpdatingLayerVisibility(layer.Name, layer.Visible);
            }
        }

        private void Scene_EntitiesRemoved(SceneViewModel3DBase scene, IReadOnlyCollection<ViewModel3DBase> models)
        {
            RemoveItems(models);
        }

        private void Scene_EntitiesAdded(SceneViewModel3DBase scene, IReadOnlyCollection<ViewModel3DBase> models)
        {
            AddItems(models);
        }

        private void AddItems(IEnumerable<ViewModel3DBase> items)
        {
            foreach (var model in items)
            {
                // static entities are no longet needed to be added manualy into layer manager
                AddRenderer(model);

                // The model is logged and given to the level-of-detail manager even when the
                // factory produced no renderer for it.
                _logger.AddedSceneEntity(model.UniqueIdentifier, model.GetType().Name);
                _levelOfDetailManager.AddModel(model);
            }
        }

        private IRenderer3D AddRenderer(ViewModel3DBase model)
        {
            var renderer = _sceneController.RendererFactory.CreateRenderer(model);
            if (renderer != null)
            {
                // Dictionary.Add throws ArgumentException if a renderer is already stored under
                // the same UniqueIdentifier.
                _renderers.Add(model.UniqueIdentifier, renderer);
                return renderer;
            }
            return null;
        }

        private void RemoveItems(IEnumerable<ViewModel3DBase> models)
        {
            foreach (var model in models)
            {
                // Level-of-detail removal happens for every model, while the log entry and Cleanup
                // happen only when a renderer was registered for it.
                _levelOfDetailManager.RemoveModel(model);

                var renderer = RemoveRenderer(model);
                if (renderer != null)
                {
                    _logger.RemovedSceneEntity(model.UniqueIdentifier, model.GetType().Name);

                    renderer.Cleanup();
                }
            }

            // One optimized, non-blocking generation 2 collection is requested per removed batch,
            // not per model.
            GC.Collect(2, GCCollectionMode.Optimized, false);
        }

        private IRenderer3D RemoveRenderer(ViewModel3DBase model)
        {
            if (_renderers.TryGetValue(model.UniqueIdentifier, out var renderer))
            {
                _renderers.Remove(model.UniqueIdentifier);
                return renderer;
            }
            return null;
        }
    }
}
