using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel.Strategy.PointStrategy;
using SyneLin.ConnectionPresenter.Connection.Interfaces;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SyneLin.ConnectionPresenter.Connection;

/// <summary>
/// Represents a leader line with text for a weld or bolt presentation.
/// </summary>
public partial class LeaderLineVM : ILeaderLineVM
{
    public LeaderLineVM()
    {
    }

    /// <summary>
    /// Gets or sets the origin point of the leader line.
    /// </summary>
    public IPoint3D Origin { get; set; }

    public string Text { get; set; }

    /// <summary>
    /// The default offsets (30, 30) match quadrant 1, the initial value of quadrant. A new instance
    /// is therefore consistent without Quadrant being set.
    /// </summary>
    public float TextHeight { get; set; } = 8;

    public double OffsetX { get; set; } = 30;

    public double OffsetY { get; set; } = 30;

    private int quadrant = 1;
    /// <summary>
    /// Setting Quadrant overwrites both offsets: 1 gives (30, 30), 2 gives (-30, 30), 3 gives (-30,
    /// -30) and 4 gives (30, -30). Any other value is still stored but leaves the offsets as they
    /// were. Set Quadrant first, because offsets written before it are lost.
    /// </summary>
    public int Quadrant
    {
        get => quadrant;
        set
        {
            switch (value)
            {
                case 1:
                    OffsetX = 30d; OffsetY = 30d;
                    break;
                case 2:
                    OffsetX = -1 * 30; OffsetY = 30;
                    break;
                case 3:
                    OffsetX = -1 * 30; OffsetY = -1 * 30;
                    break;
                case 4:
                    OffsetX = 30d; OffsetY = -1 * 30;
                    break;
            }
            quadrant = value;
        }
    }

    /// <summary>
    /// If the text is outside the primitive and there is not enough space to make one circular revolution around the primitive,
    /// the text should be positioned opposite to the other texts.
    /// </summary>
    public bool IsUnclippable { get; set; }

    /// <summary>
    /// Gets the unit converter.
    /// </summary>
    public IValueConverter UnitConverter { get; }

    /// <summary>
    /// Gets the converter parameter.
    /// </summary>
    public string ConverterParameter { get; }

    /// <summary>
    /// Gets the culture.
    /// </summary>
    public CultureInfo Culture { get; }

    public PointStrategyTypes TypeStrategy { get; set; }


    #region IModelItem

    /// <summary>
    /// This always returns Guid.Empty, whatever the instance holds.
    /// </summary>
    public Guid ContainerID
    {
        get { return Guid.Empty; }
    }

    public int Id { get; set; }

    public string Name { get; set; }

    #endregion
    // weldtype
    public int Weldtype { get; set; }
}
