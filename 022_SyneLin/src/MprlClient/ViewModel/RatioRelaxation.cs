/*
 * One ratio row of the relaxation table: a ratio, its final relaxation value, a row index, and its
 * own list of DeltaRatio rows. Both constructors create that list, so Deltas is never null. The
 * view models add loaded delta rows to it and bind the grid to it directly when each ratio has its
 * own delta table.
 */
using System.Collections.Generic;
using CI;
using PrideZa.NotificationBase.Vm;

namespace SyneLin.MprlClient.ViewModel
    {
        public class RatioRelaxation : BindableBase
            {
                double ratio;
                double relaxation;
                int idRow;
                IList<DeltaRatio> deltas;

                public RatioRelaxation()
                {
                    ratio = 0.0;
                    relaxation = 0.0;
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

                /// <summary>
                /// Read-only reference to the row's own list. Callers change its contents, never
                /// the list itself.
                /// </summary>
                public IList<DeltaRatio> Deltas
                {
                    get { return deltas; }
                }

                public double Ratio
                {
                    get { return ratio; }
                    set { SetProperty(ref ratio, value, "Ratio"); }
                }

                public double Relaxation
                {
                    get { return relaxation; }
                    set { SetProperty(ref relaxation, value, "Relaxation"); }
                }
            }
    }
