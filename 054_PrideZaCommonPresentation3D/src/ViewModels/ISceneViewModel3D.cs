using System;
using System.Collections.Generic;

namespace PrideZa.Common.Presentation3D.ViewModels
{
    public interface ISceneViewModel3D : INotifyPropertyChangedExt
    {
        DefaultInteractionActivity DefaultActivity { get; set; }

        LayerViewModel3D DefaultLayer { get; }

        /// <summary>
        /// Contains all layers from the scene view model, retrieved from the model
        /// </summary>
        IReadOnlyCollection<LayerViewModel3D> Layers { get; }

        IReadOnlyCollection<ViewModel3DBase> Models { get; }

        Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>> PostSelectionFilterMethod { get; }

        SelectionViewModel Selection { get; }

        /// <summary>
        /// Per-entity predicate used for selection, taking one entity and returning a bool.
        /// </summary>
        Func<ViewModel3DBase, bool> SelectionFilterMethod { get; }

        SceneViewType ViewType { get; set; }

        bool IsPickingMode { get; set; }

        /// <summary>
        /// Disables the entire scene, including its 3D view
        /// </summary>
        bool IsDisabled { get; set; }

        /// <summary>
        /// When ShowEdgesInFlat=true an edge from a selected solid is rendered on top of a hidden face,
        /// and the face can be covered behind the edge, especially when the display mode is "Flat"
        /// </summary>
        bool ShowEdgesInFlat { get; set; }

        /// <summary>
        /// When OffsetFacesBehindEdges=true, the offset is applied when the camera is rotated or zoomed,
        /// which can confuse the user
        /// </summary>
        bool OffsetFacesBehindEdges { get; set; }

        event EntitiesAddedEventHandler EntitiesAdded;

        event EntitiesRemovedEventHandler EntitiesRemoved;

        event LayerAddedEventHandler LayerAdded;

        event LayerRemovedEventHandler LayerRemoved;

        event LayerVisibilityChangedEventHandler LayerVisibilityChanged;

        /// <summary>
        /// With notifyAdded false, EntitiesAdded is not raised, so subscribers are not told these
        /// entities arrived.
        /// </summary>
        void AddViewModelEntities(IReadOnlyList<ViewModel3DBase> entities, bool notifyAdded = true);
        void AddViewModelEntity(ViewModel3DBase entity, bool notifyAdded = true);

        ViewModel3DBase GetModel(System.Guid identifier);

        /// <summary>
        /// Layers are removed by name here, while TryAddLayer takes the layer object itself.
        /// </summary>
        void RemoveLayer(string layerName);

        /// <summary>
        /// With notifyRemoved false, EntitiesRemoved is not raised, so subscribers are not told
        /// these entities left.
        /// </summary>
        void RemoveViewModelEntities(IReadOnlyList<ViewModel3DBase> entities, bool notifyRemoved = true);
        void RemoveViewModelEntity(ViewModel3DBase entity, bool notifyRemoved = true);

        /// <summary>
        /// The result reports whether the layer was added, so callers must handle a false result.
        /// </summary>
        bool TryAddLayer(LayerViewModel3D layer);
    }
}
