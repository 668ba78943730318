/*
 * Presents a leader line through a point draw strategy. The strategy is chosen by the view model's
 * TypeStrategy. Text, text height, origin, quadrant, offsets, weld type and the unclippable flag
 * come straight from the view model. The label colour comes from the connection setup's palette,
 * and the viewport is the one given at construction. After the entity is built, its DataElement is
 * set to the leader line view model.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.Common;
using CI.GraphicModel.Strategy.PointStrategy;
using CI.PresentationStrategy;
using CI.Presenter;
using SyneLin.ConnectionPresenter.Connection;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
  public class LeaderLinePresenter : IPresenter, ILaderLineForWeldStrategyData, ILeaderLineDrawStrategyData, IDrawStrategyData, IUnclippableEntityStrategyData
  {
    private IViewport myViewport = (IViewport) null;
    /// <summary>
    /// Default line colour, which can be replaced through the virtual Color setter.
    /// </summary>
    private Color myColor = Color.FromRgb((byte) 200, (byte) 0, byte.MaxValue);
    private IConnectionPresenterSetup myConnectionPresentSetup;

    public LeaderLinePresenter(
      LeaderLineVM leaderLine,
      IViewport viewport,
      IConnectionPresenterSetup connectionPresentSetup)
    {
      this.LeaderLine = leaderLine;
      this.myViewport = viewport;
      this.myConnectionPresentSetup = connectionPresentSetup;
    }

    public virtual Color Color
    {
      get => this.myColor;
      set => this.myColor = value;
    }

    public Enum TypeStrategy => this.LeaderLine.TypeStrategy;

    public string FontFamilyName => "Tahoma";

    /// <summary>
    /// The font size is the leader line's TextHeight.
    /// </summary>
    public float FontSize => this.LeaderLine.TextHeight;

    public string Label => this.LeaderLine.Text;

    public bool FillLabelBackGround => true;

    /// <summary>
    /// Comes from the setup palette, independent of Color.
    /// </summary>
    public Color LabelColor => this.myConnectionPresentSetup.PaletteSetting.LeaderLineText;

    /// <summary>
    /// White at alpha 160 of 255, so the label background is partly see-through.
    /// </summary>
    public Color LabelBackgroundColor => Color.FromArgb((byte) 160, byte.MaxValue, byte.MaxValue, byte.MaxValue);

    public int UniqueID => this.GetHashCode();

    public bool IsSelected => false;

    public int Quadrant => this.LeaderLine.Quadrant;

    public IPoint3D Origin => this.LeaderLine.Origin;

    public double OffsetX => this.LeaderLine.OffsetX;

    public double OffsetY => this.LeaderLine.OffsetY;

    public int Weldtype => this.LeaderLine.Weldtype;

    public IModelItem DataElement
    {
      get => this.LeaderLine;
      // Any object that is not a LeaderLineVM leaves LeaderLine null.
      set => this.LeaderLine = value as LeaderLineVM;
    }

    protected LeaderLineVM LeaderLine { get; set; }

    public bool IsUnclippable => this.LeaderLine.IsUnclippable;

    public IViewport Viewport => this.myViewport;

    public IDrawEntity PrepareDrawEntity()
    {
      IDrawStrategy pointStrategy = StrategyFactory.GetPointStrategy(this.TypeStrategy, true);
      if (pointStrategy != null)
      {
        IDrawEntity drawEntity = pointStrategy.BuildDrawElement(this);
        // Set after building, so the returned entity refers to the leader line's view model rather
        // than the presenter.
        drawEntity.DataElement = this.DataElement;
        return drawEntity;
      }
      // Returned when the factory gives no point strategy for this type.
      return (IDrawEntity) null;
    }

    /// <summary>
    /// Returns a new empty list on every call.
    /// </summary>
    public IList<IDrawEntity> PrepareAssociatedDrawEntities() => new List<IDrawEntity>();
  }
}
