/*
 * Draws a point load placed on a polyline as 3D force and moment arrows, supplying the arrow
 * strategy with the six load components, an offset, a local matrix and a scale. The matrix origin
 * is the point at the load's relative position along its polyline. The matrix axes and the Ey/Ez
 * eccentricity come from the polyline LCS only when the load direction is LCS. Arrow size follows
 * the main element size through sizeFactor, fixed at construction, and ScaleXYZ divides it by the
 * largest point load for presentation. The data element is the load case rather than the load
 * itself.
 */
using CI.Common.UnitConverters;
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PointStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
    internal class PointLoadOnLinePresenter : IPresenter, IPointArrowsXYZDrawStrategyData
    {
        private PointLoadOnLineVM loadInPoint;
        private IConnectionPresenterSetup connectionPresentSetup;

        /// <summary>
        /// Converters default to force and bending moment units; both can be replaced through
        /// ForceUnitConverter and MomentUnitConverter.
        /// </summary>
        private IValueConverter normalForceConverter = new ForceConverter();
        private IValueConverter momentConverter = new BendMomentConverter();

        /// <summary>
        /// Set once in the constructor to a tenth of the main element size, so later setup changes
        /// do not update it. For example, a size of 0.5 gives 0.05, and with a largest point load
        /// of 10, ScaleXYZ is 2 × 0.05 / 10 = 0.01.
        /// </summary>
        private double sizeFactor = 1.0;

        internal PointLoadOnLinePresenter(IConnectionPresenterSetup connectionPresentSetup,
            PointLoadOnLineVM loadInPoint)
        {
            this.loadInPoint = loadInPoint;
            this.connectionPresentSetup = connectionPresentSetup;
            this.DataElement = loadInPoint.LoadCase;
            this.sizeFactor = connectionPresentSetup.SizeOfMainElement / 10.0;
        }

        /// <inheritdoc/>
        public Color Color => connectionPresentSetup.PaletteSetting.SteelLoad;

        /// <inheritdoc/>
        public Color ColorR => Color.FromRgb(165, 42, 42);

        /// <inheritdoc/>
        public Enum TypeStrategy => PointStrategyTypes.ArrowConstant3DWithRotation;

        /// <inheritdoc/>
        public string FontFamilyName => "Tahoma";

        /// <inheritdoc/>
        public float FontSize => connectionPresentSetup.Report ? 13 : 8.25f;

        /// <inheritdoc/>
        public string Label => string.Empty;

        /// <inheritdoc/>
        public bool FillLabelBackGround => false;

        /// <inheritdoc/>
        public Color LabelColor => Color.FromArgb(255, 00, 00, 00);

        /// <inheritdoc/>
        public Color LabelBackgroundColor => Color.FromArgb(200, 200, 200, 200);

        /// <inheritdoc/>
        public int UniqueID => GetHashCode();

        /// <inheritdoc/>
        public bool IsSelected
        {
            get
            {
                // Load arrows are never reported as selected.
                return false;
            }
        }

        /// <inheritdoc/>
        public bool DisplayLabel => true;

        /// <inheritdoc/>
        public bool ConstantSize => false;

        /// <inheritdoc/>
        public double ConstantSizeValue => this.sizeFactor;

        /// <inheritdoc/>
        public double ConeLength => 0.3;

        public double RadiusDivider => 70;

        /// <inheritdoc/>
        public double ValueX => this.loadInPoint.PointLoad.Fx;

        /// <inheritdoc/>
        public double ValueY => this.loadInPoint.PointLoad.Fy;

        /// <inheritdoc/>
        public double ValueZ => this.loadInPoint.PointLoad.Fz;

        /// <inheritdoc/>
        public double ValueRX => this.loadInPoint.PointLoad.Mx;

        /// <inheritdoc/>
        public double ValueRY => this.loadInPoint.PointLoad.My;

        /// <inheritdoc/>
        public double ValueRZ => this.loadInPoint.PointLoad.Mz;

        /// <inheritdoc/>
        public double ScaleXYZ => 2.0 * (this.sizeFactor / connectionPresentSetup.MaxValueForPresentation.PointLoad);

        /// <inheritdoc/>
        public double OffsetX
        {
            get
            {
                // The eccentricity has no X part: (0, Ey, Ez) is used as given for global loads
                // and rotated by the polyline LCS for LCS loads. OffsetY and OffsetZ repeat the
                // same computation and return the other components.
                Vector3D offset = new Vector3D(0, this.loadInPoint.PointLoad.Ey, this.loadInPoint.PointLoad.Ez);
                if (this.loadInPoint.PointLoad.Direction == CI.StructModel.Loading.LoadDirection.LCS)
                {
                   offset = this.loadInPoint.PolylineLCS.TransformToGCS(offset);
                }

                return offset.DirectionX;
            }
        }

        /// <inheritdoc/>
        public double OffsetY
        {
            get
            {
                Vector3D offset = new Vector3D(0, this.loadInPoint.PointLoad.Ey, this.loadInPoint.PointLoad.Ez); 
                if (this.loadInPoint.PointLoad.Direction == CI.StructModel.Loading.LoadDirection.LCS)
                {
                    offset = this.loadInPoint.PolylineLCS.TransformToGCS(offset);
                }

                return offset.DirectionY;
            }
        }

        /// <inheritdoc/>
        public double OffsetZ
        {
            get
            {
                Vector3D offset = new Vector3D(0, this.loadInPoint.PointLoad.Ey, this.loadInPoint.PointLoad.Ez);
                if (this.loadInPoint.PointLoad.Direction == CI.StructModel.Loading.LoadDirection.LCS)
                {
                    offset = this.loadInPoint.PolylineLCS.TransformToGCS(offset);
                }

                return offset.DirectionZ;
            }
        }

        /// <inheritdoc/>
        public IMatrix44 MatrixLCS
        {
            get
            {
                // LCS-directed loads get the polyline LCS, other loads get an identity matrix.
                // Either way the origin is then moved to the load point.
                Matrix44 matrixResult = this.loadInPoint.PointLoad.Direction == CI.StructModel.Loading.LoadDirection.LCS ? new Matrix44(this.loadInPoint.PolylineLCS) : new Matrix44();
                // The relative position along the polyline sets where the arrows start; the same
                // position also drives InvertedPresentation and EdgeForces.
                var point = CI.Geometry3D.GeomOperation.GetPointOnPolyLine(this.loadInPoint.PointLoad.GeometryPolyLine, this.loadInPoint.PointLoad.RelativePosition);
                ((IMatrix44)matrixResult).Origin = point;
                return matrixResult;
            }
        }

        /// <inheritdoc/>
        public bool Is3DArrow => true;

        /// <inheritdoc/>
        public bool InvertedPresentation
        {
            get
            {
                // A load strictly inside the polyline, between 0.0001 and 0.9999, with non-zero Fx
                // is inverted when Fx is positive; anywhere else, inversion depends only on lying
                // at the start. Position 0.5 with Fx 3 gives true, 0.5 with Fx 0 gives false, 0
                // gives true and 1 gives false.
                if (this.loadInPoint.PointLoad.RelativePosition > 0.0001 && this.loadInPoint.PointLoad.RelativePosition < 0.9999 &&
                        Math.Abs(this.loadInPoint.PointLoad.Fx) > 1e-10)
                {
                    return this.loadInPoint.PointLoad.Fx > 0;
                }
                else
                {
                    return this.loadInPoint.PointLoad.RelativePosition < 0.00000001;
                }
            }
        }

        /// <inheritdoc/>
        public bool OppositeDirection => false;

        /// <inheritdoc/>
        public bool EdgeForces => this.loadInPoint.PointLoad.RelativePosition < 0.00000001 || this.loadInPoint.PointLoad.RelativePosition > 0.99999;

        /// <inheritdoc/>
        public bool SupportedEdgeForces => false;

        /// <inheritdoc/>
        public Color SupportedEdgeColor => Colors.Red;

        /// <inheritdoc/>
        public IValueConverter ForceUnitConverter { get => this.normalForceConverter; set => this.normalForceConverter = value; }

        /// <inheritdoc/>
        public IValueConverter MomentUnitConverter { get => this.momentConverter; set => this.momentConverter = value; }

        /// <inheritdoc/>
        public bool IsDisabled { get; set; }

        /// <inheritdoc/>
        public IModelItem DataElement { get; set; }

        /// <inheritdoc/>
        public Vector3D GetLocalX()
        {
            // Local X and Y are the fixed unit axes, whatever the load direction or the polyline.
            return new Vector3D(1, 0, 0);
        }

        /// <inheritdoc/>
        public Vector3D GetLocalY()
        {
            return new Vector3D(0, 1, 0);
        }

        /// <inheritdoc/>
        public IDrawEntity PrepareDrawEntity()
        {
            // Uses the point arrow strategy for the constant 3D arrow type; returns null when the
            // factory supplies no strategy.
            var drawStrategy = StrategyFactory.GetPointStrategy(this.TypeStrategy, true);
            if (drawStrategy != null)
            {
                return drawStrategy.BuildDrawElement(this);
            }

            return null;
        }

        /// <inheritdoc/>
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }
    }
}
