using System.Collections.Generic;
using CI.GraphicModel.GraphicEntities;

namespace CI.GraphicModel
{
    /// <summary>
    /// A scene of draw entities that a viewport draws: the viewport takes away the removable ones, adds the new ones
    /// while the scene is visible, and tells the scene when it has done so.
    /// </summary>
    public interface IScene3D
    {
        bool Visible { get; }
        IEnumerable<IDrawEntity> GetRemovableEntity();
        void RemoveEntities();
        IEnumerable<(IDrawEntity Entity, LayerType Layer)> GetNewEntityWithLayer();
        IEnumerable<(IDrawEntity Entity, LayerType Layer)> GetEntity();
        void DrawEntities();
    }

    /// <summary>A group of entities, blocks and labels added to and removed from a viewport together.</summary>
    public interface IDrawEntity
    {
        List<IEntity> Entities { get; }
        List<IBlock> Blocks { get; }
        List<ILabel> Labels { get; }
        /// <summary>Whether the user can pick the entity in the viewport.</summary>
        bool EntitySelectable { get; set; }
        /// <summary>The item (or presenter data) the entity was drawn for, for selection.</summary>
        object DataElement { get; set; }
        void AddEntities(IEnumerable<IEntity> entities);
    }

    /// <inheritdoc cref="IDrawEntity"/>
    public class DrawEntity : IDrawEntity
    {
        public List<IEntity> Entities { get; } = new List<IEntity>();
        public List<IBlock> Blocks { get; } = new List<IBlock>();
        public List<ILabel> Labels { get; } = new List<ILabel>();
        public bool EntitySelectable { get; set; } = true;
        public object DataElement { get; set; }
        public void AddEntities(IEnumerable<IEntity> entities) => Entities.AddRange(entities);
    }

    /// <summary>An entity a viewport shows while the user drags it.</summary>
    public interface IJigEntity : IEntity
    {
        void MoveEndPointTo(CI.Geometry3D.IPoint3D point);
    }
}
