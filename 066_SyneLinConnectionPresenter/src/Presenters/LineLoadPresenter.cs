/*
 * Draws a load on a line as a load-line polyline with 3D arrows. The constructor copies everything
 * from LoadOnLineVM: the load case becomes DataElement, and the load, LCS and Y/Z offsets are
 * stored. It also fixes sizeFactor at a tenth of the setup's main element size. The strategy then
 * reads the positions, impulses and scales through this object. With SizeOfMainElement 200 and a
 * LineLoad maximum of 10, sizeFactor is 20 and ScaleY = ScaleZ = 20 / 10 = 2.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.PresentationStrategy;
using CI.Presenter;
using CI.StructModel.Loading;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
  internal class LineLoadPresenter : 
    IPresenter,
    ILineLoadDrawStrategyData,
    IPolylineDrawStrategyData,
    IDrawStrategyData
  {
    private IConnectionPresenterSetup connectionPresentSetup;
    /// <summary>
    /// Computed once at construction, so later changes to SizeOfMainElement are not picked up. The
    /// LineLoad maximum, by contrast, is read on every access.
    /// </summary>
    private double sizeFactor;

    internal LineLoadPresenter(IConnectionPresenterSetup connectionPresentSetup, LoadOnLineVM lineLoad)
    {
      // DataElement is the load case, not the line load itself.
      this.DataElement = lineLoad.LoadCase;
      this.LineLoadElement = lineLoad.LoadOnLine;
      this.LCS = lineLoad.LCS;
      this.connectionPresentSetup = connectionPresentSetup;
      this.OffsetZ = lineLoad.OffsetZ;
      this.OffsetY = lineLoad.OffsetY;
      // For example, a main element size of 200 gives 20.
      this.sizeFactor = this.connectionPresentSetup.SizeOfMainElement / 10.0;
    }

    public Color Color => this.connectionPresentSetup.PaletteSetting.SteelLoad;

    public Enum TypeStrategy => (Enum) PolylineStrategyTypes.LoadLine;

    public string FontFamilyName => string.Empty;

    public float FontSize => 0.0f;

    public string Label => string.Empty;

    public bool FillLabelBackGround => false;

    public Color LabelColor => Color.FromArgb((byte) byte.MaxValue, (byte) 0, (byte) 0, (byte) 0);

    public Color LabelBackgroundColor => Color.FromArgb((byte) byte.MaxValue, (byte) 125, (byte) 125, (byte) 125);

    public int UniqueID => this.GetHashCode();

    public bool IsSelected => false;

    public IPolyLine3D Polyline => this.LineLoadElement.GeometryPolyLine;

    /// <summary>
    /// Returns the same offset for every index and for both ends.
    /// </summary>
    public Vector3D GetOffset(int index, bool begin) => new Vector3D(0.0, this.OffsetY, this.OffsetZ);

    public double GetRotation(int index, bool begin) => 0.0;

    public double ScaleY => this.sizeFactor / this.connectionPresentSetup.MaxValueForPresentation.LineLoad;

    /// <summary>
    /// Identical to ScaleY, so both directions are scaled alike.
    /// </summary>
    public double ScaleZ => this.sizeFactor / this.connectionPresentSetup.MaxValueForPresentation.LineLoad;

    public double OffsetBegin => 0.0;

    public double OffsetEnd => 0.0;

    public bool Is3DArrow => true;

    public double PositionBegin => this.LineLoadElement.RelativeBeginPosition;

    public double PositionEnd => this.LineLoadElement.RelativeEndPosition;

    /// <summary>
    /// Negates the Z component: a begin impulse with Z = −5 gives 5. The end value is treated the
    /// same way.
    /// </summary>
    public double ValueAtBegin => this.LineLoadElement.Bimp.Z * -1.0;

    public double ValueAtEnd => this.LineLoadElement.Eimp.Z * -1.0;

    public IModelItem DataElement { get; set; }

    private ILoadOnLine LineLoadElement { get; set; }

    public double RelativeBeginPosition => this.LineLoadElement.RelativeBeginPosition;

    public double RelativeEndPosition => this.LineLoadElement.RelativeEndPosition;

    public LoadImpulse LoadAtBegin => this.LineLoadElement.Bimp;

    public LoadImpulse LoadAtEnd => this.LineLoadElement.Eimp;

    public LoadType Type => this.LineLoadElement.Type;

    /// <summary>
    /// True only when the load direction is LCS.
    /// </summary>
    public bool InLCS => this.LineLoadElement.Direction == LoadDirection.LCS;

    public double OffsetZ { get; set; }

    public double OffsetY { get; set; }

    public IMatrix44 LCS { get; set; }

    public IDrawEntity PrepareDrawEntity()
    {
      IDrawStrategy polyLineStrategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy, true);
      // Null when the factory returns no polyline strategy.
      return polyLineStrategy != null ? polyLineStrategy.BuildDrawElement((IDrawStrategyData) this) : (IDrawEntity) null;
    }

    public IList<IDrawEntity> PrepareAssociatedDrawEntities() => (IList<IDrawEntity>) null;
  }
}
