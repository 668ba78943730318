/*
 * Presents a linear dimension line for 3D drawing. It passes the dimension's geometry, collision
 * points, local coordinate system and side flags from its view model straight through, and it
 * inherits the shared text and colour values. To build the draw entity, it asks the strategy
 * factory for the dimension-line polyline strategy and hands itself over as that strategy's data.
 */
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.GraphicModel.Strategy.SegmentStrategy;
using CI.Geometry3D;
using CI.PresentationStrategy;
using SyneLin.ConnectionPresenter.Connection;
using System;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter.Presenters;

internal class DimensionLinearPresenter3D : DimensionPresenter3D, IDimensionLineDrawStrategyData, IDimensionDrawStrategyData, IDrawStrategyData
{
  /// <summary>
  /// Refers to the same view model the base class stores, typed as DimLineLinearVM so the
  /// linear-only members can be reached.
  /// </summary>
  private readonly DimLineLinearVM dimLineLinear;

  public DimensionLinearPresenter3D(DimLineLinearVM dimensionLine) : base(dimensionLine)
  {
    this.dimLineLinear = dimensionLine;
  }

  public override Enum TypeStrategy => PolylineStrategyTypes.DimensionLine;

  public IList<IList<IPoint3D>> DimensionGeometry => this.dimLineLinear.DimensionGeometry;

  public IList<IPoint3D> CollisionPoints => this.dimLineLinear.CollisionPoints;

  public IMatrix44 LCS => this.dimLineLinear.LCS;

  public bool OppositeSide => this.dimLineLinear.OppositeSide;

  /// <summary>
  /// Fixed at false, whatever the view model holds.
  /// </summary>
  public bool ArrowsInsideOnly => false;

  public bool ExtensionLinesFromGeometry => this.dimLineLinear.ExtensionLinesFromGeometry;

  public override IDrawEntity PrepareDrawEntity()
  {
    IDrawStrategy polyLineStrategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy, true);
    // Returns null when the factory gives back no strategy for this type.
    return polyLineStrategy != null ? polyLineStrategy.BuildDrawElement(this) : (IDrawEntity) null;
  }
}
