/*
 * Serves as the base for 3D dimension presenters. It holds the dimension view model and supplies
 * the values every dimension shares: fixed font, label and colour settings, plus text height,
 * offsets, arrow size and unit conversion read from that view model. Subclasses choose the
 * strategy type and build the entity. DimensionLinesDistance is derived from two inputs: with
 * TextHeight 5 and ArrowSize 20 it takes max(|5·2|, 20·0.6) = max(10, 12) = 12.
 */
using CI.DataModel;
using CI.GraphicModel;
using CI.Presenter;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters;

internal abstract class DimensionPresenter3D : IPresenter
{
  public abstract Enum TypeStrategy { get; }

  public abstract IDrawEntity PrepareDrawEntity();

  protected DimensionPresenter3D(DimLineVM dimensionLine) => this.DimensionLine = dimensionLine;

  public virtual Color Color => Colors.Black;

  /// <summary>
  /// Returns an empty nullable, so no separate witness-line colour is supplied unless a subclass
  /// overrides this.
  /// </summary>
  public virtual Color? WitnessLineColor => new Color?();

  public string FontFamilyName => "Tahoma";

  public float FontSize => 8.25f;

  public string Label => string.Empty;

  public bool FillLabelBackGround => true;

  /// <summary>
  /// Opaque black.
  /// </summary>
  public Color LabelColor => Color.FromArgb(byte.MaxValue, (byte) 0, (byte) 0, (byte) 0);

  public Color LabelBackgroundColor
  {
    // Light grey at alpha 160 of 255, so the background is partly see-through.
    get => Color.FromArgb((byte) 160, (byte) 220, (byte) 220, (byte) 220);
  }

  /// <summary>
  /// Comes from this presenter's own hash code, not from the view model.
  /// </summary>
  public int UniqueID => this.GetHashCode();

  public bool IsSelected => false;

  public double TextHeight => this.DimensionLine.TextHeight;

  public double DimensionOffset => this.DimensionLine.DimensionPosition;

  public double ExtensionLineOffset => this.DimensionLine.ExtensionLineOffset;

  public double ArrowSize => this.DimensionLine.ArrowSize;

  public IValueConverter UnitConverter => this.DimensionLine.UnitConverter;

  public string ConverterParameter => this.DimensionLine.ConverterParameter;

  public CultureInfo Culture => this.DimensionLine.Culture;

  /// <summary>
  /// The Abs covers a negative text height; the arrow-based term sets a lower bound when the text
  /// is small.
  /// </summary>
  public double DimensionLinesDistance => System.Math.Max(System.Math.Abs(this.TextHeight * 2.0), this.ArrowSize * 0.6);

  public virtual bool GuideLineEnabled => false;

  public virtual double GuideLineLength => 0.0;

  public IModelItem DataElement
  {
    get => this.DimensionLine;
    // Any object that is not a DimLineVM leaves DimensionLine null.
    set => this.DimensionLine = value as DimLineVM;
  }

  protected DimLineVM DimensionLine { get; set; }

  /// <summary>
  /// Returns a new empty list each time, so there are no associated entities.
  /// </summary>
  public IList<IDrawEntity> PrepareAssociatedDrawEntities() => new List<IDrawEntity>();
}
