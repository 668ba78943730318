/*
 * Point support presenter that takes its symbol scale from the connection setup's main element
 * size.
 */
using CI.StructModel.Structure;
using CI.Presenter.Point;
using System;

namespace SyneLin.ConnectionPresenter.Presenters
{
    public class PointSupportPresenter : CI.Presenter.Point.PointSupportPresenter
    {
        public PointSupportPresenter(ISupportGeneral pointSupport,
            IConnectionPresenterSetup connectionPresentSetup,
            bool autoHideLabels = true)
            : base(pointSupport, true)
        {

            // The scale is half of 1 − 1/size, with a floor of 0.1: size 2 gives 0.25, and size 1
            // gives 0.1.
            this.ViewSetup.ScaleXYZ = Math.Max((1- 1 / connectionPresentSetup.SizeOfMainElement) * 0.5, 0.1);
        }
    }
}
