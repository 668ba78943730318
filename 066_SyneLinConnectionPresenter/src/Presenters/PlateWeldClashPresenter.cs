/*
 * Draws a clash between connectable plates using its geometry, its thickness and a
 * half-transparent support colour. The kind of clash, read from the PlateWeldClash given at
 * construction, selects the solid region type for intersections and the line polyline type for any
 * other kind. PrepareDrawEntity then asks the region strategy factory for that type. Clash is
 * taken from the PlateWeldClash once in the constructor and can later be replaced through
 * DataElement, while the type decision keeps reading the original PlateWeldClash. Nodes are not
 * supported: the count is zero and both node methods throw.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.Presenter;
using CI.Strategy.RegionStrategy;
using CI.PresentationStrategy;
using SyneLin.Connections.Model;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Presenter of connectable plates intersections.
    /// </summary>
    public class PlateWeldClashPresenter : IPresenter, ICompleteDrawStrategyData
    {
        private IConnectionPresenterSetup connectionPresentSetup;

        public PlateWeldClashPresenter(IConnectionPresenterSetup connectionPresentSetup, IPlateWeldClash plateWeldClash)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            this.PlateWeldClash = plateWeldClash;
            this.Clash = plateWeldClash.Clash;
        }

        /// <summary>
        /// Gets or sets  clash
        /// </summary>
        public IClash Clash { get; set; }

        public IPlateWeldClash PlateWeldClash { get; }

        /// <inheritdoc/>
        public IModelItem DataElement
        {
            get => Clash as IModelItem;
            // Assigning a value that is not an IClash sets Clash to null, because the cast uses
            // as.
            set => Clash = value as IClash;
        }

        /// <inheritdoc/>
        public virtual Color Color
        {
            get
            {
                var color = connectionPresentSetup.PaletteSetting.SteelSupport;
                // Alpha 128 makes the support colour about half transparent; the label and its
                // background reuse this same colour.
                color.A = 128;
                return color;
            }
        }

        /// <inheritdoc/>
        public System.Enum TypeStrategy
        {
            get
            {
                // Intersections are drawn as solids using Clash.Thickness; every other clash type
                // maps to the polyline Line type.
                if (PlateWeldClash.ClashType == ClashType.Intersection)
                {
                    return RegionStrategyTypes.Solid;
                }
                else
                {
                    return PolylineStrategyTypes.Line;
                }
            }
        }

        /// <inheritdoc/>
        public string FontFamilyName => "Tahoma";

        /// <inheritdoc/>
        public float FontSize => connectionPresentSetup.Report ? 13 : 8.25f;

        /// <inheritdoc/>
        public string Label => string.Empty;

        /// <inheritdoc/>
        public bool FillLabelBackGround => true;

        /// <inheritdoc/>
        public int UniqueID => GetHashCode();

        /// <inheritdoc/>
        public bool IsSelected { get; private set; }

        /// <inheritdoc/>
        public Alignment Alignment => Alignment.Center;

        /// <inheritdoc/>
        public double Thickness => Clash.Thickness;

        /// <inheritdoc/>
        public Vector3D? Normal => null;

        /// <inheritdoc/>
        public IRegion3D Region => Clash.Geometry;

        /// <inheritdoc/>
        public double OffsetX => 0;

        /// <inheritdoc/>
        public double OffsetY => 0;

        /// <inheritdoc/>
        public double OffsetZ => 0;

        /// <inheritdoc/>
        public double ScaleXYZ => 1;

        /// <inheritdoc/>
        public Color LabelColor => this.Color;

        /// <inheritdoc/>
        public Color LabelBackgroundColor => this.Color;

        /// <inheritdoc/>
        public bool  DrawNodeLabels => false;

        /// <inheritdoc/>
        public int NodesCount => 0;

        /// <inheritdoc/>
        public IDrawEntity PrepareDrawEntity()
        {
            // Marks the presenter as selected before building, so the clash reports IsSelected
            // true from its first draw onward.
            InitializePropertiesAccToSetup();
            var drawStrategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy, true);
            if (drawStrategy != null)
            {
                var drawEntity = drawStrategy.BuildDrawElement(this);
                // Only the container entity is marked selectable here; null is returned when the
                // factory has no strategy for the type.
                drawEntity.EntitySelectable = true;
                return drawEntity;
            }

            return null;
        }

        /// <inheritdoc/>
        public System.Collections.Generic.IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        private void InitializePropertiesAccToSetup()
        {
            IsSelected = true;
        }
        public string GetNodeLabel(int nodeIndex)
        {
           throw new System.NotSupportedException();
        }

        public IPoint3D GetNode(int nodeIndex)
        {
            throw new System.NotSupportedException();
        }
    }
}
