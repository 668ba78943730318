/*
 * Edits a steel material's relaxation table as bindable rows. The constructor makes sure the
 * material has a table, and LoadFromData copies its ratio rows, each with its own delta rows, plus
 * a common delta list into RatioRelaxation and DeltaRatio objects. SaveToData writes them back
 * only after CheckData accepts them. The grid selection arrives through SelectedRelaxationItems
 * and, with OneDeltaTable, decides which delta list ActualDeltaRatios exposes: the common list
 * when the flag is set, otherwise the selected row's own list. Init resets the shared lists and
 * selection, so reloading discards unsaved edits.
 */
using CI;
using SyneLin.MprlModel;
using CI.Common.UnitConverters;
using SyneLin.MprlModel.SteelStrands;
using PrideZa.NotificationBase.Vm;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SyneLin.MprlClient.ViewModel.ACI
{
    public class MprlRelaxationTableACIVM : BindableBase
    {
        #region Members 
        /// <summary>
        /// Rows of the ratio grid, one per RatioTable entry in source order; CheckData tests this
        /// order for ascent and SaveToData writes it back unchanged.
        /// </summary>
        private IList<RatioRelaxation> relaxations;

        private IMprlRelaxationTableACI dataTable;

        /// <summary>
        /// Row taken from the latest selection; null when nothing is selected or the first selected
        /// item is not a RatioRelaxation.
        /// </summary>
        private RatioRelaxation actualRatioRelaxation;

        /// <summary>
        /// List the delta grid is bound to, assigned by reference to commonDeltaRatios or to the
        /// selected row's Deltas, so grid edits land directly in that list.
        /// </summary>
        private IList<DeltaRatio> actualDeltaRatios;

        /// <summary>
        /// Delta rows shared by all ratios, shown when oneDeltaTable is set; they are still kept
        /// and saved while per-ratio lists are in use.
        /// </summary>
        private IList<DeltaRatio> commonDeltaRatios;

        private bool oneDeltaTable;

        private string materialName;
        #endregion

        #region Constructors

        /// <summary>
        /// A missing table is replaced by an empty one before reading, so LoadFromData has rows to
        /// enumerate and SaveToData a table to write into.
        /// </summary>
        public MprlRelaxationTableACIVM(IMprlSteelStrandsACI mat)
        {
            if (mat.RelaxationTable == null)
            {
                mat.RelaxationTable = new MprlRelaxationTableACI();
            }

            dataTable = mat.RelaxationTable;
            materialName = (mat as IMprlElement).Name;

            // create client vm data
            LoadFromData();
        }
        #endregion

        #region Properties
        public IList<RatioRelaxation> Relaxations
        {
            get
            {
                return relaxations;
            }
        }

        public IList<DeltaRatio> ActualDeltaRatios
        {
            get
            {
                return actualDeltaRatios;
            }
        }

        /// <summary>
        /// Write-only target for the grid's selected items; only the first enumerated item is used,
        /// and both dependent properties are raised even when the selection did not change.
        /// </summary>
        public IEnumerable SelectedRelaxationItems
        {
            set
            {
                var enumx = value as IEnumerable;
                actualRatioRelaxation = null;
                actualDeltaRatios = null;

                if (enumx != null)
                {
                    foreach (object sel in enumx)
                    {
                        actualRatioRelaxation = sel as RatioRelaxation;

                        break;
                    }
                }

                // In common mode the selection does not affect the delta list; in per-ratio mode
                // with no selection the list stays null and the delta grid shows nothing.
                if (oneDeltaTable)
                {
                    actualDeltaRatios = commonDeltaRatios;
                }
                else if (actualRatioRelaxation != null)
                {
                    actualDeltaRatios = actualRatioRelaxation.Deltas;
                }

                RaisePropertyChanged("ActualDeltaRatios");
                RaisePropertyChanged("ActualRatioString");
            }
        }

        /// <summary>
        /// Caption for the delta grid: in common mode the range of all ratios, e.g. rows 0, 0.4 and
        /// 1 give min 0 and max 1 shown as "min - max" through CoeffConverter; otherwise the
        /// selected ratio alone, or the NoSelected resource text when nothing applies.
        /// </summary>
        public string ActualRatioString
        {
            get
            {
                string ret = Properties.Resources.NoSelected;
                var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;

                if (oneDeltaTable)
                {
                    if (relaxations.Any())
                    {
                        double min = relaxations.Min((it) => { return it.Ratio; });
                        double max = relaxations.Max((it) => { return it.Ratio; });

                        CoeffConverter coeffConverter = new CoeffConverter();
                        ret = string.Format("{0} - {1}", coeffConverter.Convert(min, typeof(double), null, culture), coeffConverter.Convert(max, typeof(double), null, culture));
                    }
                }
                else if (actualRatioRelaxation != null)
                {
                    CoeffConverter coeffConverter = new CoeffConverter();
                    ret = string.Format("{0}", coeffConverter.Convert(actualRatioRelaxation.Ratio, typeof(double), null, culture));
                }

                return ret;
            }
        }

        public string MaterialName
        {
            get
            {
                return materialName;
            }
        }

        public bool OneDeltaTable
        {
            get
            {
                return oneDeltaTable;
            }

            set
            {
                // Setting the same value does nothing; a change re-points actualDeltaRatios at the
                // list that matches the new mode and notifies the grid and the caption.
                if (value != oneDeltaTable)
                {
                    oneDeltaTable = value;

                    if (oneDeltaTable)
                    {
                        actualDeltaRatios = commonDeltaRatios;
                    }
                    else if (actualRatioRelaxation != null)
                    {
                        actualDeltaRatios = actualRatioRelaxation.Deltas;
                    }
                    else
                    {
                        actualDeltaRatios = null;
                    }

                    RaisePropertyChanged("OneDeltaTable");
                    RaisePropertyChanged("ActualDeltaRatios");
                    RaisePropertyChanged("ActualRatioString");
                }
            }
        }
        #endregion

        #region Methods
        public void LoadFromData()
        {
            // Init discards the previous rows first, so calling this again rebuilds the lists
            // rather than appending duplicates.
            Init();
            if (dataTable != null)
            {
                int i = 0;
                foreach (var ratioItem in dataTable.RatioTable)
                {
                    // Counters i, j and k give each row its zero-based position in the source
                    // table as idRow.
                    RatioRelaxation ratioRelax = new RatioRelaxation(ratioItem.Ratio, ratioItem.FinalRelaxation, i);
                    int j = 0;
                    foreach (var deltaItem in ratioItem.DeltaTable)
                    {
                        // The stored RelativeRelaxation becomes the row's Ratio and DeltaT becomes
                        // its Delta, matching the DeltaRatio constructor's argument order.
                        ratioRelax.Deltas.Add(new DeltaRatio(deltaItem.RelativeRelaxation, deltaItem.DeltaT, j));
                        j++;
                    }

                    relaxations.Add(ratioRelax);
                    i++;
                }

                int k = 0;
                foreach (var deltaItem in dataTable.CommonDeltaTable)
                {
                    commonDeltaRatios.Add(new DeltaRatio(deltaItem.RelativeRelaxation, deltaItem.DeltaT, k));
                    k++;
                }

                // The mode is assigned to the field directly, so no change notification is raised
                // during loading.
                oneDeltaTable = dataTable.UseCommonDeltatTable;
            }
        }

        public bool SaveToData()
        {
            // Validation runs before anything is written, so a rejected table leaves the stored
            // data as it was.
            if (!CheckData())
            {
                return false;
            }

            if (dataTable == null)
            {
                return false;
            }

            dataTable.UseCommonDeltatTable = oneDeltaTable;
            // Both tables are cleared and refilled from the view-model lists, so rows deleted or
            // reordered in the grid are reflected; per-ratio deltas and the common list are
            // written whatever the mode, so switching mode loses neither.
            dataTable.RatioTable.Clear();
            foreach (var ratio in relaxations)
            {
                var ratioItem = dataTable.AddRatioTableItem(ratio.Ratio, ratio.Relaxation);
                foreach (var delta in ratio.Deltas)
                {
                    ratioItem.AddDeltaTableItem(delta.Delta, delta.Ratio);
                }
            }

            dataTable.CommonDeltaTable.Clear();
            foreach (var delta in commonDeltaRatios)
            {
                dataTable.AddCommonDeltaTableItem(delta.Delta, delta.Ratio);
            }

            return true;
        }

        public bool CheckData()
        {
            // Ratio rules, each reported with its own message: at least two rows, the first ratio
            // zero within 1e-09, and the last no greater than 1 within 1e-10.
            if (relaxations.Count < 2)
            {
                MessageBox.Show(Properties.Resources.MinNumberRowsFinalRelaxation, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!relaxations.First().Ratio.IsZero(1e-09))
            {
                MessageBox.Show(Properties.Resources.FirstValFinalRelaxationZero, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!relaxations.Last().Ratio.IsLesserOrEqual(1, 1e-10))
            {
                MessageBox.Show(Properties.Resources.LastValFinalRelaxationOne, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            bool first = true;
            double actual = 0;
            foreach (var ratio in this.Relaxations)
            {
                if (first)
                {
                    actual = ratio.Ratio;
                    first = false;
                }
                else
                {
                    // Ratios must rise strictly: with rows 0, 0.5, 0.5 the third row fails,
                    // because the previous 0.5 is greater than or equal to it within 1e-10.
                    if (actual.IsGreaterOrEqual(ratio.Ratio, 1e-10))
                    {
                        MessageBox.Show(Properties.Resources.RatioValsFinalRelaxationAscending, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    actual = ratio.Ratio;
                }
            }

            // Only the delta lists in use are checked: each ratio's own list in per-ratio mode,
            // otherwise only the common list; each needs at least two rows with Delta strictly
            // ascending.
            if (!oneDeltaTable)
            {
                foreach (var ratioItem in this.Relaxations)
                {
                    // The plain ratio text is appended to the per-ratio messages so the user can
                    // see which row's delta list failed.
                    string r = string.Format("{0}", ratioItem.Ratio);
                    var deltaList = ratioItem.Deltas;
                    if (deltaList.Count < 2)
                    {
                        MessageBox.Show(string.Format("{0} - {1} {2}", Properties.Resources.MinNumberRowsRelativeDecrease, Properties.Resources.Ratio, r), Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    first = true;
                    actual = 0;
                    foreach (var deltaItem in deltaList)
                    {
                        if (first)
                        {
                            actual = deltaItem.Delta;
                            first = false;
                        }
                        else
                        {
                            if (actual.IsGreaterOrEqual(deltaItem.Delta, 1e-10))
                            {
                                MessageBox.Show(string.Format("{0} - {1} {2}", Properties.Resources.DeltaValsRelativeDecreaseAscending, Properties.Resources.Ratio, r), Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            actual = deltaItem.Delta;
                        }
                    }
                }
            }
            else
            {
                if (commonDeltaRatios.Count < 2)
                {
                    MessageBox.Show(string.Format("{0}", Properties.Resources.MinNumberRowsRelativeDecrease), Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                first = true;
                actual = 0;
                foreach (var deltaItem in commonDeltaRatios)
                {
                    if (first)
                    {
                        actual = deltaItem.Delta;
                        first = false;
                    }
                    else
                    {
                        if (actual.IsGreaterOrEqual(deltaItem.Delta, 1e-10))
                        {
                            MessageBox.Show(Properties.Resources.DeltaValsRelativeDecreaseAscending, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        actual = deltaItem.Delta;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// New empty lists replace the old ones and the selection is cleared, so no rows from an
        /// earlier load remain in the view model.
        /// </summary>
        private void Init()
        {
            relaxations = new List<RatioRelaxation>();
            actualDeltaRatios = null;
            commonDeltaRatios = new List<DeltaRatio>();
            actualRatioRelaxation = null;
        }
        #endregion
    }

    #region Sub models
    /// <summary>
    /// One ratio row: Ratio and Relaxation are edited in the grid and raise change notifications,
    /// while Deltas is a list instance created once in the constructor and edited in place by the
    /// delta grid.
    /// </summary>
    public class RatioRelaxation : BindableBase
    {
        #region Members 
        private double ratio;

        private double relaxation;

        private int idRow;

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

        #region Properties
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
                ratio = value;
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
                relaxation = value;
                RaisePropertyChanged("Relaxation");
            }
        }
        #endregion
    }

    /// <summary>
    /// One delta row whose two values notify through SetProperty; CheckData orders rows by Delta,
    /// and SaveToData passes Delta and Ratio to the data table in that order.
    /// </summary>
    public class DeltaRatio : BindableBase
    {
        #region Members 
        private double ratio;

        private double delta;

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

        #region Properties
        public double Ratio
        {
            get
            {
                return ratio;
            }

            set
            {
                SetProperty(ref ratio, value);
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
                SetProperty(ref delta, value);
            }
        }
        #endregion
    }
    #endregion
}
