using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel.Strategy.PointStrategy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace SyneLin.ConnectionPresenter.Connection.Interfaces;
/// <summary>
/// Interface for leader lines used in weld and bolt presentation.
/// </summary>
public interface ILeaderLineVM : IModelItem, IComparable
{
    /// <summary>
    /// Gets or sets the origin point of the leader line.
    /// </summary>
    IPoint3D Origin { get; set; }

    /// <summary>
    /// Gets or sets the leader line text.
    /// </summary>
    string Text { get; set; }

    /// <summary>
    /// Gets or sets the font size of the leader line text.
    /// </summary>
    float TextHeight { get; set; }

    /// <summary>
    /// Gets or sets the text offset in the X direction.
    /// </summary>
    double OffsetX { get; set; }

    /// <summary>
    /// Gets or sets the text offset in the Y direction.
    /// </summary>
    double OffsetY { get; set; }

    /// <summary>
    /// Gets or sets the quadrant in which the leader line will be placed.
    /// </summary>
    int Quadrant { get; set; }

    /// <summary>
    /// If the text is outside the primitive and there is not enough space to make one circular revolution around the primitive,<br />
    /// the text should be positioned opposite to the other texts.
    /// </summary>
    bool IsUnclippable { get; set; }

    /// <summary>
    /// Gets or sets the unit converter.
    /// </summary>
    IValueConverter UnitConverter { get; }

    /// <summary>
    /// Gets or sets the converter parameter.
    /// </summary>
    string ConverterParameter { get; }

    /// <summary>
    /// Gets or sets culture.
    /// </summary>
    CultureInfo Culture { get; }

    /// <summary>
    /// LeaderLineVM rewrites OffsetX and OffsetY whenever Quadrant is set. Code using this
    /// interface should therefore set Quadrant before any custom offsets. TypeStrategy and Weldtype
    /// are plain values in LeaderLineVM with no checks, so any value set is kept unchanged.
    /// UnitConverter, ConverterParameter and Culture have getters only.
    /// </summary>
    PointStrategyTypes TypeStrategy { get; set; }
    // weldtype
    int Weldtype { get; set; }
}
