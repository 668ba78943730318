/*
 * Holds one editable delta-table row: a Ratio and a Delta value, each set through the base class's
 * SetProperty under its property name, plus a row index fixed at construction. The relaxation view
 * models fill Ratio from a model entry's RelativeRelaxation and Delta from its DeltaT.
 */
using CI;
using PrideZa.NotificationBase.Vm;

namespace SyneLin.MprlClient.ViewModel
    {
        public class DeltaRatio : BindableBase
            {
                double ratio;
                double delta;
                int idRow;

                /// <summary>
                /// Blank row: both values zero and row index -1.
                /// </summary>
                public DeltaRatio()
                {
                    ratio = 0.0;
                    delta = 0.0;
                    idRow = -1;
                }

                public DeltaRatio(double ratio, double delta, int idRow)
                {
                    this.ratio = ratio;
                    this.delta = delta;
                    this.idRow = idRow;
                }

                public double Ratio
                {
                    get { return ratio; }
                    set { SetProperty(ref ratio, value, "Ratio"); }
                }

                public double Delta
                {
                    get { return delta; }
                    set { SetProperty(ref delta, value, "Delta"); }
                }
            }
    }
