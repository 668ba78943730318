/*
 * Feeds a 2D element's region, thickness, Z eccentricity and local coordinate system to the
 * drawing strategies. Colours, labels, font size and axis flags come from the presenter setup.
 * PrepareDrawEntity first refreshes the selection state that Color reads, then picks BeamModel or
 * BeamSolid from the setup. For BeamSolid it builds the region entity, then draws the outer
 * outline and each opening as lines: it assigns each to Polyline in turn and merges the line
 * entities into the region entity. The presenter is stateful, because current, IsSelected and
 * Polyline change during PrepareDrawEntity.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.PresentationStrategy;
using CI.Presenter;
using CI.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters;

public class Element2DPresenter : 
  IPresenter,
  CI.Strategy.RegionStrategy.IRegionDrawStrategyData,
  IDrawStrategyData,
  IInternalNodesDrawStrategyData,
  ILineDrawStrategyData,
  IPolylineDrawStrategyData,
  ISolidDrawStrategyData,
  ICompleteDrawStrategyData,
  IOffsetDrawStrategyData,
  ILCSDrawStrategyData
{
  private readonly IElement2D element;
  private readonly IStructMemberPresenterSetup setup;
  /// <summary>
  /// True when the element is among the setup's selected items. It is updated only in
  /// InitializePropertiesAccToSetup, so Color reflects the selection as of the last
  /// PrepareDrawEntity call.
  /// </summary>
  private bool current;

  public Element2DPresenter(IElement2D element, IStructMemberPresenterSetup setup)
  {
    this.element = element;
    this.setup = setup;
  }

  public Alignment Alignment => Alignment.Middle;

  public double AxisLength => 1.0;

  /// <summary>
  /// Uses the Current palette colour for a selected element and the Members colour otherwise, both
  /// passed through SetAccToSetup.
  /// </summary>
  public Color Color => PresentersHelper.SetAccToSetup(this.current ? this.setup.PaletteSetting.Current : this.setup.PaletteSetting.Members, this.setup);

  public IModelItem DataElement
  {
    get => (IModelItem) this.element;
    // The element is fixed at construction; assigning it here always throws.
    set => throw new NotSupportedException();
  }

  public bool DrawLCSAxisX => this.setup.DrawBeamLCS;

  /// <summary>
  /// Y and Z follow X, so all three axes are switched on or off together by DrawBeamLCS.
  /// </summary>
  public bool DrawLCSAxisY => this.DrawLCSAxisX;

  public bool DrawLCSAxisZ => this.DrawLCSAxisX;

  public bool DrawNodeLabels => false;

  public bool FillLabelBackGround => true;

  public string FontFamilyName => "Tahoma";

  /// <summary>
  /// Report output uses 13 instead of 10.
  /// </summary>
  public float FontSize => !this.setup.Report ? 10f : 13f;

  public double InplaneOffset => 0.0;

  public bool IsSelected { get; private set; }

  public string Label
  {
    // A null setup, or DrawMemberLabel false, gives a null label; otherwise the element's Name is
    // used.
    get => this.setup?.DrawMemberLabel ?? false ? ((IModelItem) this.element).Name : (string) null;
  }

  public Color LabelBackgroundColor => PresentersHelper.LabelBackgroundColor;

  public Color LabelColor => PresentersHelper.LabelColor;

  public IList<IMatrix44> LCS
  {
    // Returns an empty array when there is no element. Otherwise it holds exactly one entry, and
    // that entry is null when the element has no geometric region.
    get => this.element == null ? (IList<IMatrix44>) new IMatrix44[0] : (IList<IMatrix44>) new IMatrix44[1]
    {
      this.element.GeometricRegion == null ? (IMatrix44) null : GeomOperation.MatrixRegion(this.element.GeometricRegion)
    };
  }

  public Color LCSAxisXColor => PresentersHelper.LCSAxisXColor;

  public Color LCSAxisYColor => PresentersHelper.LCSAxisYColor;

  public Color LCSAxisZColor => PresentersHelper.LCSAxisZColor;

  public int NodesCount => 0;

  public double OffsetX => 0.0;

  public double OffsetY => 0.0;

  /// <summary>
  /// Only the Z offset carries the element's eccentricity; X and Y stay zero.
  /// </summary>
  public double OffsetZ => this.element.EccentricityZ;

  public IRegion3D Region => this.element.GeometricRegion;

  public double ScaleXYZ => 1.0;

  public double Thickness => this.element.Thickness;

  public Vector3D? Normal => new Vector3D?();

  public Enum TypeStrategy => (Enum) this.GetStrategyType();

  public int UniqueID => this.GetHashCode();

  public LinePattern LinePattern => LinePattern.Solid;

  public float LineThickness => 1f;

  public bool IsHighlightLine => false;

  /// <summary>Polyline is used for drawing when drawing by polyline strategies is used</summary>
  public IPolyLine3D Polyline { get; set; }

  public double ScaleY => 1.0;

  public double ScaleZ => 1.0;

  public double OffsetBegin => 0.0;

  public double OffsetEnd => 0.0;

  public IPoint3D GetNode(int nodeIndex)
  {
    // Node i is the end point of outline segment i. ElementAt throws for an index outside the
    // segment count.
    return this.element.GeometricRegion.Outline.Segments.ElementAt<ISegment3D>(nodeIndex).EndPoint;
  }

  public string GetNodeLabel(int nodeIndex)
  {
    // Uses the end point's name if it is set. Otherwise an Id of 7 gives "N 7", and a negative Id
    // gives an empty string.
    IModelItem endPoint = (object) this.element.GeometricRegion.Outline.Segments.ElementAt<ISegment3D>(nodeIndex).EndPoint as IModelItem;
    if (!string.IsNullOrEmpty(endPoint.Name))
      return endPoint.Name;
    return endPoint.Id < 0 ? string.Empty : $"N {endPoint.Id}";
  }

  public Vector3D GetOffset(int index, bool begin) => new Vector3D();

  public double GetRotation(int index, bool begin) => 0.0;

  public IList<IDrawEntity> PrepareAssociatedDrawEntities() => (IList<IDrawEntity>) null;

  public IDrawEntity PrepareDrawEntity()
  {
    // Must run first, so that Color, read by the strategies while building, sees the current
    // selection.
    this.InitializePropertiesAccToSetup();
    RegionStrategyTypes strategyType = this.GetStrategyType();
    if (strategyType == RegionStrategyTypes.BeamSolid)
    {
      IDrawStrategy regionStrategy1 = StrategyFactory.GetRegionStrategy((Enum) strategyType, true);
      IDrawEntity drawEntity1 = regionStrategy1.BuildDrawElement((IDrawStrategyData) this);
      // The outlines are drawn with the Line polyline strategy. If none is returned, the solid is
      // returned without outlines.
      IDrawStrategy polyLineStrategy = StrategyFactory.GetPolyLineStrategy((Enum) PolylineStrategyTypes.Line, true);
      if (polyLineStrategy != null)
      {
        // The outer outline comes first, followed by every opening of the region.
        foreach (IPolyLine3D region in ((IEnumerable<IPolyLine3D>) new IPolyLine3D[1]
        {
          this.Region.Outline
        }).Concat<IPolyLine3D>((IEnumerable<IPolyLine3D>) this.Region.Openings).ToArray<IPolyLine3D>())
        {
          // Polyline has to be set before BuildDrawElement, because the strategy reads it through
          // this object. Afterwards it stays set to the last polyline drawn.
          this.Polyline = region;
          IDrawEntity drawEntity2 = polyLineStrategy.BuildDrawElement((IDrawStrategyData) this);
          // Moves the line entities into the solid's entity, so one entity holds both region and
          // outlines.
          drawEntity1.AddEntities((IEnumerable<CI.GraphicModel.GraphicEntities.IEntity>) drawEntity2.Entities);
        }
      }
      return drawEntity1;
    }
    IDrawStrategy regionStrategy2 = StrategyFactory.GetRegionStrategy((Enum) strategyType, true);
    // Yields null when the factory returns no region strategy.
    return regionStrategy2?.BuildDrawElement((IDrawStrategyData) this);
  }

  private RegionStrategyTypes GetStrategyType()
  {
    // A null setup, or DrawBeamModel false, selects BeamSolid.
    return this.setup?.DrawBeamModel ?? false ? RegionStrategyTypes.BeamModel : RegionStrategyTypes.BeamSolid;
  }

  /// <summary>Initialize all needed properties acc to the setup</summary>
  private void InitializePropertiesAccToSetup()
  {
    this.IsSelected = false;
    this.current = this.setup.SelectedItems.Contains((object) this.element);
  }
}
