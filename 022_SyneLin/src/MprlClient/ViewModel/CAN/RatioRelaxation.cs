/*
 * Holds one editable row of the CAN final relaxation table: a Ratio, its Relaxation value and the
 * DeltaRatio rows belonging to that ratio. The view model fills, validates and saves these rows,
 * and exposes Deltas by reference so the delta grid edits this list in place.
 */
using PrideZa.NotificationBase.Vm;
using System.Collections.Generic;

namespace SyneLin.MprlClient.ViewModel.CAN
{
    public class RatioRelaxation : BindableBase
    {
        #region private vatiables

        private double ratio;

        private double relaxation;

        private int idRow;

        /// <summary>
        /// Created by both constructors and never reassigned, so Deltas is never null.
        /// </summary>
        private IList<DeltaRatio> deltas;

        #endregion

        #region Constructors

        public RatioRelaxation()
        {
            ratio = 0;

            relaxation = 0;

            idRow = -1;

            deltas = new List<DeltaRatio>();
        }

        public RatioRelaxation(double ratio, double relaxation, int idRow)
        {
            this.ratio = ratio;

            this.relaxation = relaxation;

            this.idRow = idRow;

            deltas = new List<DeltaRatio>();
        }

        #endregion

        #region properties

        public IList<DeltaRatio> Deltas
        {
            get
            {
                return deltas;
            }
        }

        public double Ratio
        {
            get
            {
                return ratio;
            }
            set
            {
                // These setters raise PropertyChanged on every assignment, even when the value is
                // unchanged, unlike DeltaRatio's SetProperty setters.
                this.ratio = value;
                RaisePropertyChanged("Ratio");
            }
        }
        public double Relaxation
        {
            get
            {
                return relaxation;
            }
            set
            {
                this.relaxation = value;
                RaisePropertyChanged("Relaxation");
            }
        }

        #endregion

    }
}
