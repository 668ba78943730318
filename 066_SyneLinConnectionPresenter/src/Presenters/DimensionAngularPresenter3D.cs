/*
 * Presents an angular dimension whose centre, start point, angle and plane normal come straight
 * from the angular view model. PrepareDrawEntity builds the entity with the DimensionAngular
 * polyline strategy and passes this presenter to it as its data.
 */
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.GraphicModel.Strategy.SegmentStrategy;
using CI.PresentationStrategy;
using System;

namespace SyneLin.ConnectionPresenter.Presenters
{
    class DimensionAngularPresenter3D : DimensionPresenter3D, IDimensionAngularDrawStrategyData
    {
        readonly DimLineAngularVM dimensionLineAngular;

        public DimensionAngularPresenter3D(DimLineAngularVM dimensionLine) : base(dimensionLine)
        {
            this.dimensionLineAngular = dimensionLine;
        }

        public IPoint3D CenterPoint => this.dimensionLineAngular.CenterPoint;
        public IPoint3D BeginPoint => this.dimensionLineAngular.BeginPoint;
        public double Angle => this.dimensionLineAngular.Angle;

        public Vector3D DimensionPlaneNormal => this.dimensionLineAngular.NormalVector;

        /// <summary>
        /// Overrides the base strategy type, so the factory is asked for the angular dimension
        /// strategy.
        /// </summary>
        public override Enum TypeStrategy => PolylineStrategyTypes.DimensionAngular;

        public override IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy, true);
            // Returns null when the factory has no strategy for this type.
            if (strategy != null)
                return strategy.BuildDrawElement(this);
            return null;
        }

    }
}
