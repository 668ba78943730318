/*
 * Declares the annotation contracts of the graphic model: texts and bubbles set in a plane,
 * dimensions, screen-facing labels grouped by layers a viewport shows or hides together, and named
 * blocks of entities placed by references. A block keeps its entities around a base point; a
 * reference names its block and adds an insertion point and three read-only scale factors. Colours
 * are WPF Media colours, while label fonts and alignment come from System.Drawing.
 */
using System.Collections.Generic;
using System.Drawing;
using CI.Geometry3D;
using Color = System.Windows.Media.Color;

namespace CI.GraphicModel.GraphicEntities
{
    /// <summary>The groups of labels a viewport shows or hides together.</summary>
    public enum LabelLayer
    {
        SimpleLabels,
        CharactersSwitch,
        BeamlLcsLabels,
        Members,
        ConnectablePlates,
        Screen,
    }

    public interface IText : IEntity
    {
        /// <summary>
        /// Uses the graphic model's own TextAlignment rows, not the System.Drawing alignment that
        /// labels take.
        /// </summary>
        TextAlignment Alignment { get; set; }
        double Height { get; set; }
        IPoint3D InsertionPoint { get; set; }
        string TextString { get; set; }
        double WidthFactor { get; set; }
        IPlane TextPlane { get; set; }
    }

    /// <summary>A text in a circle.</summary>
    public interface IBubble : IText
    {
    }

    public interface IDimension : IEntity
    {
    }

    public interface IStationingDimension : IDimension
    {
    }

    /// <summary>A screen-facing label at a point of the model.</summary>
    public interface ILabel
    {
        IPoint3D InsertPoint { get; }
        string Text { get; set; }
        Color Color { get; set; }
        bool Fill { get; set; }
        Color FillColor { get; set; }
        ContentAlignment TextAlign { get; set; }
        bool Vertical { get; set; }
        Font Font { get; }
        LabelLayer Layer { get; set; }
        bool AutoHide { get; set; }
    }

    /// <summary>A named group of entities placed by block references.</summary>
    public interface IBlock
    {
        string Name { get; set; }
        List<IEntity> Entities { get; set; }
        IPoint3D BasePoint { get; set; }
        string Description { get; set; }
    }

    /// <summary>
    /// Holds the block's name, not the block itself, so it stands apart from any IBlock instance.
    /// </summary>
    public interface IBlockReference : IEntity
    {
        string BlockName { get; set; }
        IPoint3D InsertionPoint { get; set; }
        double ScaleFactorX { get; }
        double ScaleFactorY { get; }
        double ScaleFactorZ { get; }
        void TransformEntity(IEntity block);
    }
}
