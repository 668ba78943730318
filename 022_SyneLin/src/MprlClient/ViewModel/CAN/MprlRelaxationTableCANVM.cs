/*
 * Edits a steel strand material's CAN relaxation table in the view. The constructor takes the
 * material's table, creating an empty one if needed, and LoadFromData copies it into editable
 * RatioRelaxation rows, each with its own DeltaRatio list, plus a common DeltaRatio list.
 * Selection and the OneDeltaTable switch decide which delta list ActualDeltaRatios exposes,
 * raising notifications so the view rebinds. SaveToData calls CheckData and only on success clears
 * and rewrites the model tables, so edits stay in the view model's own objects until then.
 */
using SyneLin.MprlModel;
using SyneLin.MprlModel.SteelStrands;
using PrideZa.NotificationBase.Vm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SyneLin.MprlClient.ViewModel.CAN
{
    public class MprlRelaxationTableCANVM : BindableBase
    {
        #region Private variables

        /// <summary>
        /// Editable ratio rows in model order; Init replaces this list on every load.
        /// </summary>
        private IList<RatioRelaxation> relaxations;

        /// <summary>
        /// Model table read by LoadFromData and overwritten by SaveToData.
        /// </summary>
        private IMprlRelaxationTableCAN dataTable;

        /// <summary>
        /// First selected row; null when nothing is selected or that item is not a RatioRelaxation.
        /// </summary>
        private RatioRelaxation actualRatioRelaxation;

        /// <summary>
        /// Either commonDeltaRatios or the selected row's Deltas, held by reference so grid edits
        /// go straight into that list.
        /// </summary>
        private IList<DeltaRatio> actualDeltaRatios;

        /// <summary>
        /// Delta rows shared by all ratios when oneDeltaTable is true; still saved when it is
        /// false.
        /// </summary>
        private IList<DeltaRatio> commonDeltaRatios;

        /// <summary>
        /// Copy of the model's UseCommonDeltatTable flag.
        /// </summary>
        private bool oneDeltaTable;

        private string materialName;

        #endregion

        #region Constructor

        /// <summary>
        /// The material must also implement IMprlElement for the Name cast. A missing table is
        /// created on the material itself, so SaveToData later fills the table the material holds.
        /// </summary>
        public MprlRelaxationTableCANVM(IMprlSteelStrandsCAN mat)
        {
            if (mat.RelaxationTable == null)
            {
                mat.RelaxationTable = new MprlRelaxationTableCAN();
            }

            this.dataTable = mat.RelaxationTable;

            materialName = (mat as IMprlElement).Name;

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
        /// Only the first item of the selection is used. With one delta table the common list is
        /// shown regardless of the selection; otherwise nothing selected leaves ActualDeltaRatios
        /// null. Because fields are set directly, the notifications are raised explicitly.
        /// </summary>
        public IEnumerable SelectedRelaxationItems
        {
            set
            {
                IEnumerable selectedItems = value;

                actualRatioRelaxation = null;

                actualDeltaRatios = null;

                if (selectedItems != null)
                {
                    foreach (var Item in selectedItems)
                    {
                        actualRatioRelaxation = Item as RatioRelaxation;
                        break;
                    }
                }

                if (oneDeltaTable)
                {
                    actualDeltaRatios = commonDeltaRatios;
                }
                else
                {
                    if (actualRatioRelaxation != null)
                    {
                        actualDeltaRatios = actualRatioRelaxation.Deltas;
                    }
                }

                RaisePropertyChanged("ActualDeltaRatios");
                RaisePropertyChanged("ActualRatioString");
            }
        }


        /// <summary>
        /// With one delta table the text is the range of Ratio over all rows, e.g. rows 0, 0.4 and
        /// 1.0 give the converted 0 and 1.0 joined by " - "; otherwise it is the selected row's
        /// Ratio. With no rows, or no selection in per-ratio mode, it falls back to the NoSelected
        /// resource text.
        /// </summary>
        public string ActualRatioString
        {
            get
            {
                string RatioText = Properties.Resources.NoSelected;

                if (oneDeltaTable)
                {
                    if (relaxations.Any())
                    {
                        double MinRatio = relaxations.Min(it => it.Ratio);
                        double MaxRatio = relaxations.Max(it => it.Ratio);

                        // CoeffConverter formats the value using the current UI culture.
                        CI.Common.UnitConverters.CoeffConverter coeffConverter = new CI.Common.UnitConverters.CoeffConverter();
                        RatioText = $"{coeffConverter.Convert(MinRatio, typeof(double), null, System.Threading.Thread.CurrentThread.CurrentUICulture)} - {coeffConverter.Convert(MaxRatio, typeof(double), null, System.Threading.Thread.CurrentThread.CurrentUICulture)}";
                    }
                }
                else
                {
                    if (actualRatioRelaxation != null)
                    {
                        CI.Common.UnitConverters.CoeffConverter coeffConverter = new CI.Common.UnitConverters.CoeffConverter();
                        RatioText = $"{coeffConverter.Convert(actualRatioRelaxation.Ratio, typeof(double), null, System.Threading.Thread.CurrentThread.CurrentUICulture)}";
                    }
                }

                return RatioText;
            }
        }

        public string MaterialName
        {
            get
            {
                return materialName;
            }
        }
        /// <summary>
        /// Does nothing unless the value changes. On switching, ActualDeltaRatios is repointed at
        /// the common list, or at the selected row's deltas (null without a selection); no list is
        /// modified, so both sets of rows survive toggling.
        /// </summary>
        public bool OneDeltaTable
        {
            get
            {
                return oneDeltaTable;
            }
            set
            {
                if (value != oneDeltaTable)
                {
                    oneDeltaTable = value;

                    if (oneDeltaTable)
                    {
                        actualDeltaRatios = commonDeltaRatios;
                    }
                    else
                    {
                        if (actualRatioRelaxation != null)
                        {
                            actualDeltaRatios = actualRatioRelaxation.Deltas;
                        }
                        else
                        {
                            actualDeltaRatios = null;
                        }
                    }

                    RaisePropertyChanged("OneDeltaTable");
                    RaisePropertyChanged("ActualDeltaRatios");
                    RaisePropertyChanged("ActualRatioString");
                }
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Rebuilds the editable rows from dataTable, numbering ratio rows and each row's deltas
        /// from 0. Model RelativeRelaxation becomes DeltaRatio.Ratio and DeltaT becomes Delta;
        /// SaveToData reverses the same mapping.
        /// </summary>
        public void LoadFromData()
        {
            // Init comes before the null check, so the lists are empty rather than null even
            // without a table.
            Init();

            if (dataTable == null)
            {
                return;
            }

            int idRowRelaxation = 0;
            foreach (var relaxation in dataTable.RatioTable)
            {
                var objRelaxation = new RatioRelaxation(relaxation.Ratio, relaxation.FinalRelaxation, idRowRelaxation);

                int idRowDelta = 0;
                foreach (var delta in relaxation.DeltaTable)
                {
                    objRelaxation.Deltas.Add(new DeltaRatio(delta.RelativeRelaxation, delta.DeltaT, idRowDelta));

                    idRowDelta++;
                }

                relaxations.Add(objRelaxation);

                idRowRelaxation++;
            }

            int idRowCommonDelta = 0;
            foreach (var delta in dataTable.CommonDeltaTable)
            {
                commonDeltaRatios.Add(new DeltaRatio(delta.RelativeRelaxation, delta.DeltaT, idRowCommonDelta));
                idRowCommonDelta++;
            }

            // Written to the field directly, bypassing the OneDeltaTable setter, so no
            // notification fires and ActualDeltaRatios stays null until a selection is set.
            oneDeltaTable = dataTable.UseCommonDeltatTable;
        }

        /// <summary>
        /// Returns false without touching the model if validation fails or no table exists.
        /// Otherwise both model tables are cleared and rebuilt in row order, writing per-ratio
        /// deltas and the common list regardless of the active mode.
        /// </summary>
        public bool SaveToData()
        {
            if (!CheckData())
            {
                return false;
            }

            if (dataTable == null)
            {
                return false;
            }

            dataTable.UseCommonDeltatTable = oneDeltaTable;

            dataTable.RatioTable.Clear();

            foreach (var relaxation in relaxations)
            {
                // The returned model row receives this row's deltas in list order.
                var objRatioRelaxation = dataTable.AddRatioTableItem(relaxation.Ratio, relaxation.Relaxation);
                foreach (var delta in relaxation.Deltas)
                {
                    // Note the (Delta, Ratio) argument order, opposite to DeltaRatio's
                    // constructor.
                    objRatioRelaxation.AddDeltaTableItem(delta.Delta, delta.Ratio);
                }
            }
            dataTable.CommonDeltaTable.Clear();

            foreach (var delta in commonDeltaRatios)
            {
                dataTable.AddCommonDeltaTableItem(delta.Delta, delta.Ratio);
            }

            return true;
        }

        /// <summary>
        /// Stops at the first failed rule with an error box and false: at least two ratio rows,
        /// first Ratio zero, last Ratio at most 1.0, strictly ascending Ratio, then the delta rows
        /// of the active mode. For instance 0, 0.3, 0.9 passes, but 0, 0.6, 0.4 fails at the third
        /// row.
        /// </summary>
        public bool CheckData()
        {
            if (relaxations.Count < 2)
            {
                MessageBox.Show(Properties.Resources.MinNumberRowsFinalRelaxation, Properties.Resources.RelaxationTable, 
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // The count check above ensures at least two rows, so First and Last cannot throw.
            if (!CI.Extension.IsZero(relaxations.First().Ratio))
            {
                MessageBox.Show(Properties.Resources.FirstValFinalRelaxationZero, Properties.Resources.RelaxationTable, 
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!CI.Extension.IsLesserOrEqual(relaxations.Last().Ratio, 1.0))
            {
                MessageBox.Show(Properties.Resources.LastValFinalRelaxationOne, Properties.Resources.RelaxationTable, 
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // The first row seeds ratioOld; each following Ratio must exceed the previous one,
            // equal values fail.
            bool first = true;
            double ratioOld = 0;
            foreach (var item in Relaxations)
            {
                if (first)
                {
                    ratioOld = item.Ratio;
                    first = false;
                    continue;
                }
                else
                {
                    if (CI.Extension.IsGreaterOrEqual(ratioOld, item.Ratio))
                    {
                        MessageBox.Show(Properties.Resources.RatioValsFinalRelaxationAscending, Properties.Resources.RelaxationTable, 
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    ratioOld = item.Ratio;
                }
            }

            // In per-ratio mode every row needs at least two delta rows with strictly ascending
            // Delta; the error names the row by its Ratio in default ToString form.
            if (!oneDeltaTable)
            {
                foreach (var item in Relaxations)
                {

                    string ratioText = $"{item.Ratio}";

                    var deltaRatios = item.Deltas;

                    if (deltaRatios.Count < 2)
                    {
                        MessageBox.Show($"{Properties.Resources.MinNumberRowsRelativeDecrease} - {Properties.Resources.Ratio} {ratioText}",
                                         Properties.Resources.RelaxationTable,
                                         MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }


                    // first must be reset here, since the ratio loop above left it false.
                    first = true;
                    double deltaRatioOld = 0;
                    foreach (var deltaIt in deltaRatios)
                    {
                        if (first)
                        {
                            deltaRatioOld = deltaIt.Delta;
                            first = false;
                            continue;
                        }
                        else
                        {
                            if (CI.Extension.IsGreaterOrEqual(deltaRatioOld, deltaIt.Delta))
                            {
                                MessageBox.Show($"{Properties.Resources.DeltaValsRelativeDecreaseAscending} - {Properties.Resources.Ratio} {ratioText}",
                                                 Properties.Resources.RelaxationTable,
                                                 MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            deltaRatioOld = deltaIt.Delta;
                        }
                    }
                }
            }
            else
            {
                // With one delta table only the common list is validated, though per-ratio deltas
                // are still written by SaveToData.
                if (commonDeltaRatios.Count < 2)
                {
                    MessageBox.Show($"{Properties.Resources.MinNumberRowsRelativeDecrease}", Properties.Resources.RelaxationTable, 
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                first = true;
                double deltaRatioOld = 0;
                foreach (var deltaIt in commonDeltaRatios)
                {
                    if (first)
                    {
                        deltaRatioOld = deltaIt.Delta;
                        first = false;
                        continue;
                    }
                    else
                    {
                        if (CI.Extension.IsGreaterOrEqual(deltaRatioOld, deltaIt.Delta))
                        {
                            MessageBox.Show(Properties.Resources.DeltaValsRelativeDecreaseAscending, Properties.Resources.RelaxationTable, 
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        deltaRatioOld = deltaIt.Delta;
                    }
                }
            }

            return true;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Assigns fresh empty lists instead of clearing, so after a reload Relaxations returns a
        /// new list object.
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
}
