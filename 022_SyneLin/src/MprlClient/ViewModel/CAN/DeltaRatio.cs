/*
 * Holds one editable delta row of the CAN relaxation table: a Delta value and its paired Ratio,
 * raising change notification so grid edits reach the view model that saves them.
 */
using PrideZa.NotificationBase.Vm;

namespace SyneLin.MprlClient.ViewModel.CAN
{
    public class DeltaRatio : BindableBase
    {
        #region private fields
        private double ratio;

        private double delta;

        /// <summary>
        /// Row index passed in at construction; the parameterless constructor sets it to -1.
        /// </summary>
        private int idRow;
        #endregion

        #region Constructors

        public DeltaRatio()
        {
            ratio = 0;

            delta = 0;

            idRow = -1;
        }


        public DeltaRatio(double ratio, double delta, int idRow)
        {
            this.ratio = ratio;

            this.delta = delta;

            this.idRow = idRow;
        }

        #endregion

        #region properties
        public double Ratio
        {
            get
            {
                return ratio;
            }
            set
            {
                // Setters use SetProperty with an explicit name string, which has to match the
                // property name for bindings to refresh.
                SetProperty(ref this.ratio, value, "Ratio");
            }
        }

        public double Delta
        {
            get
            {
                return delta;
            }
            set
            {
                SetProperty(ref this.delta, value, "Delta");
            }
        }

        #endregion
    }
}
