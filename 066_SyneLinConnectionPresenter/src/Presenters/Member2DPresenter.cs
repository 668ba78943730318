/*
 * Draws a 2D structural member by handing each of its 2D elements to a region drawing strategy as
 * one region, with the presenter itself supplying the data the strategies read. PrepareDrawEntity
 * first refreshes the selection flag and the LCS switch from the setup. It then picks the Complete
 * strategy when the setup asks for the beam model, and Solid otherwise. Per-region values such as
 * Region, Thickness, OffsetZ and Label follow the base class's CurrentRegionIndex. In the Solid
 * case the outline and openings of every element are also added as line entities, with Polyline
 * set before each build.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.Presenter.Region;
using CI.PresentationStrategy;
using CI.PresentationStrategy.Struct2DRegionsStrategy;
using CI.StructModel.Loading;
using CI.StructModel.Structure;
using SyneLin.WsBase.SharedSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using static CI.Extension;

namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Class presents a 2D member as the regions of its elements.
    /// The outlines and openings of the regions are drawn as lines in the solid presentation.
    /// </summary>
    public class Member2DPresenter(IMember2D member, IStructMemberPresenterSetup setup, bool autoHideLabels) : RegionsPresenterBase, ILCSDrawStrategyData, ILineDrawStrategyData
    {
        private readonly IMember2D member = member;
        private readonly IStructMemberPresenterSetup setup = setup;
        private readonly bool _autoHideLabels = autoHideLabels;

        /// <summary>
        /// True when the setup's selected items contain this member; set in
        /// InitializePropertiesAccToSetup and read by Color to choose between the current and the
        /// members palette colour.
        /// </summary>
        bool current;
        /// <summary>
        /// Starts from the setup and is reset from it on each PrepareDrawEntity; the solid branch
        /// clears it for the outline polylines.
        /// </summary>
        bool drawLCS = setup.DrawBeamLCS;

        /// <inheritdoc/>
        public Alignment Alignment => Alignment.Center;

        /// <inheritdoc/>
        public double AxisLength => 1;

        /// <inheritdoc/>
        public Color Color
        {
            get
            {
                // Colour is chosen in steps, and each later step overrides the earlier ones:
                // current or member colour first, then a timber or concrete material of the first
                // element, then selection, then transparency.
                Color color = current ? setup.PaletteSetting.Current : setup.PaletteSetting.Members;

                // color for timber or wall
                CI.StructModel.Libraries.Material.IMaterial mat = member.Elements2D.First()?.Material;
                if (mat is CI.StructModel.Libraries.Material.IMatTimber)
                {
                    color = setup.PaletteSetting.Timber;
                }
                else if (mat is CI.StructModel.Libraries.Material.IMatConcrete)
                {
                    color = setup.PaletteSetting.Wall;
                }

                // DataElement is the member itself, so this repeats the check behind current;
                // placed after the material step, it makes a selected timber or concrete member
                // still show the current colour.
                if (setup.SelectedItems.Contains(DataElement))
                {
                    color = setup.PaletteSetting.Current;
                }

                if (setup.PaletteSetting.TransparencySetting == Transparency.SemiTransparent)
                {
                    // Semi-transparency only caps alpha at 45: an opaque colour with alpha 255
                    // becomes 45, while one with alpha 30 stays 30.
                    color.A = Math.Min(color.A, (byte)45);
                }

                return color;
            }
        }

        /// <inheritdoc/>
        public IModelItem DataElement { get => member; set => throw new NotSupportedException(); }

        /// <inheritdoc/>
        public bool DrawLCSAxisX => drawLCS;

        /// <inheritdoc/>
        public bool DrawLCSAxisY => drawLCS;

        /// <inheritdoc/>
        public bool DrawLCSAxisZ => drawLCS;

        /// <inheritdoc/>
        public bool DrawNodeLabels => false;

        /// <inheritdoc/>
        public bool FillLabelBackGround => true;

        /// <inheritdoc/>
        public string FontFamilyName => "Tahoma";

        /// <inheritdoc/>
        public float FontSize => setup.Report ? 13 : 10;

        /// <inheritdoc/>
        public double InplaneOffset => 0;

        /// <inheritdoc/>
        public bool IsHighlightLine => false;

        /// <inheritdoc/>
        public bool IsSelected { get; private set; }

        /// <inheritdoc/>
        public string Label => setup?.DrawMemberLabel == true && this.CurrentRegionIndex == 0 ? member.Name : null;

        /// <inheritdoc/>
        public Color LabelBackgroundColor => PresentersHelper.LabelBackgroundColor;

        /// <inheritdoc/>
        public Color LabelColor => PresentersHelper.LabelColor;

        /// <inheritdoc/>
        public System.Collections.Generic.IList<IMatrix44> LCS => member == null ? Array.Empty<IMatrix44>() : new[] { Region == null ? null : (IMatrix44)GeomOperation.MatrixRegion(this.Region) };

        /// <inheritdoc/>
        public Color LCSAxisXColor => PresentersHelper.LCSAxisXColor;

        /// <inheritdoc/>
        public Color LCSAxisYColor => PresentersHelper.LCSAxisYColor;

        /// <inheritdoc/>
        public Color LCSAxisZColor => PresentersHelper.LCSAxisZColor;

        /// <inheritdoc/>
        public LinePattern LinePattern => LinePattern.Solid;

        /// <inheritdoc/>
        public float LineThickness => 1;

        /// <inheritdoc/>
        public int NodesCount => 0;

        /// <inheritdoc/>
        public double OffsetBegin => 0;

        /// <inheritdoc/>
        public double OffsetEnd => 0;

        /// <inheritdoc/>
        public double OffsetX => 0;

        /// <inheritdoc/>
        public double OffsetY => 0;

        /// <inheritdoc/>
        public double OffsetZ => CurrentElement.EccentricityZ;

        /// <inheritdoc/>
        public IPolyLine3D Polyline { get; set; }

        /// <inheritdoc/>
        public IRegion3D Region => CurrentElement.GeometricRegion;

        /// <inheritdoc/>
        public double ScaleXYZ => 1;

        /// <inheritdoc/>
        public double ScaleY => 1;

        /// <inheritdoc/>
        public double ScaleZ => 1;

        /// <inheritdoc/>
        public double Thickness => CurrentElement.Thickness;

        /// <inheritdoc/>
        public Vector3D? Normal => null;

        /// <inheritdoc/>
        public Enum TypeStrategy => GetStrategyType();

        /// <inheritdoc/>
        public int UniqueID => GetHashCode();

        /// <summary>
        /// Tells the base class how many regions to build, one per 2D element, indexed in the same
        /// order in which CurrentElement reads them.
        /// </summary>
        protected override int RegionCount => member.Elements2D.Count;

        /// <summary>
        /// Region, Thickness and OffsetZ all read through this, so their values change as the base
        /// advances CurrentRegionIndex.
        /// </summary>
        private IElement2D CurrentElement => member.Elements2D[this.CurrentRegionIndex];

        /// <inheritdoc/>
        public IPoint3D GetNode(int nodeIndex)
        {
            // Node i is the end point of the i-th outline segment of the current region; ElementAt
            // walks the segment sequence up to that index.
            var outline = this.Region.Outline;
            return outline.Segments.ElementAt(nodeIndex).EndPoint;
        }

        /// <inheritdoc/>
        public string GetNodeLabel(int nodeIndex)
        {
            // Labels fall back in order: the point's name if it has one, otherwise an empty string
            // for a negative Id, otherwise "N " and the Id, so Id 12 with no name gives "N 12".
            var point3D = this.Region.Outline.Segments.ElementAt(nodeIndex).EndPoint as IModelItem;
            if (!string.IsNullOrEmpty(point3D.Name))
            {
                return point3D.Name;
            }
            else
            {
                if (point3D.Id < 0)
                    return string.Empty;
                else
                    return "N " + point3D.Id;
            }
        }

        /// <inheritdoc/>
        public Vector3D GetOffset(int index, bool begin)
        {
            return new Vector3D();
        }

        /// <inheritdoc/>
        public double GetRotation(int index, bool begin)
        {
            return 0;
        }

        /// <inheritdoc/>
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        /// <inheritdoc/>
        public IDrawEntity PrepareDrawEntity()
        {
            // Resets selection and the LCS switch from the setup first, because the solid branch
            // below clears drawLCS and a previous call would otherwise leave it off.
            InitializePropertiesAccToSetup();
            var strategyType = GetStrategyType();
            if (strategyType == RegionStrategyTypes.Solid)
            {
                var regionStrategy = StrategyFactory.GetRegionStrategy(strategyType, _autoHideLabels);
                // The regions are built before drawLCS is cleared below. The clear affects the
                // outline polylines.
                var regionEntity = this.BuildRegions(regionStrategy, this);

                // Eyeshot cannot draw solids correctly with vLCS, so this is the only solution
                this.drawLCS = false;

                var polyLineStrategy = StrategyFactory.GetPolyLineStrategy(PolylineStrategyTypes.Centerline, _autoHideLabels);
                // Collects every element's outline followed by its openings into one flat array,
                // so the region entity also gets each boundary and hole as lines.
                var polylines = member.Elements2D.SelectMany(e => e.GeometricRegion.Outline.AsArray().Concat(e.GeometricRegion.Openings)).ToArray();
                foreach (var item in polylines)
                {
                    // The polyline strategy reads the outline through the Polyline property, so
                    // Polyline must be set before each BuildDrawElement call; only the built child
                    // entities are kept, merged into the region entity.
                    this.Polyline = item;
                    var outlineEntity = polyLineStrategy.BuildDrawElement(this);
                    regionEntity.AddEntities(outlineEntity.Entities);
                }

                return regionEntity;
            }
            else if (strategyType == RegionStrategyTypes.Complete)
            {
                // The Complete strategy draws the regions only, without the extra outline lines
                // and without clearing drawLCS.
                var regionStrategy = StrategyFactory.GetRegionStrategy(strategyType, _autoHideLabels);
                return this.BuildRegions(regionStrategy, this);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Complete only when the setup exists and asks for the beam model; a null setup or
        /// DrawBeamModel set to false gives Solid.
        /// </summary>
        private RegionStrategyTypes GetStrategyType()
        {
            if (setup?.DrawBeamModel == true) // green tubes and loads if any, decision is for complete set made for presenter factory
            {
                return RegionStrategyTypes.Complete;
            }

            return RegionStrategyTypes.Solid;
        }

        private void InitializePropertiesAccToSetup()
        {
            // IsSelected is reported false after each reset; selection shows only through the
            // colour, via current.
            IsSelected = false;
            current = setup.SelectedItems.Contains(this.member);
            drawLCS = setup.DrawBeamLCS;
        }
    }
}
