/*
 * Edits the relaxation table of an IMprlSteelStrandsECEN material through view-model rows.
 * Construction attaches an empty MprlRelaxationTableECEN when the material has none, then loads
 * the ratio rows with their own delta rows, the common delta rows, and the mode flag. The
 * selection and mode setters keep ActualDeltaRatios and the caption in step with the chosen row
 * and mode. The model changes only when SaveToData is called and CheckData accepts the edited
 * rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI;
using CI.Common.UnitConverters;
using PrideZa.NotificationBase.Vm;
using SyneLin.MprlModel;
using SyneLin.MprlModel.SteelStrands;

namespace SyneLin.MprlClient.ViewModel
    {

        public class MprlRelaxationTableEc2VM : BindableBase
            {
                /// <summary>
                /// Ratio rows as loaded. Each load builds a new list, and SaveToData alone copies
                /// it back.
                /// </summary>
                IList<RatioRelaxation> relaxations;
                IMprlRelaxationTableECEN dataTable;
                /// <summary>
                /// Selected ratio row, or null with no selection or a non-row item.
                /// </summary>
                RatioRelaxation actualRatioRelaxation;
                /// <summary>
                /// Shares its list with commonDeltaRatios or with the selected row's Deltas
                /// (reference, not copy), so rows edited in the grid change those lists.
                /// </summary>
                IList<DeltaRatio> actualDeltaRatios;
                IList<DeltaRatio> commonDeltaRatios;
                /// <summary>
                /// Mode flag: true means one common delta table instead of one per ratio row.
                /// </summary>
                bool oneDeltaTable;
                string materialName;
                /// <summary>
                /// Assigns a new table to the material when it has none, so the material is changed
                /// even if the user never saves. Reading Name requires the material to implement
                /// IMprlElement as well, or the null from the as-cast throws.
                /// </summary>
                public MprlRelaxationTableEc2VM(IMprlSteelStrandsECEN mat)
                {
                    if (mat.RelaxationTable == null)
                    {
                        mat.RelaxationTable = new MprlRelaxationTableECEN();
                    }
                    dataTable = mat.RelaxationTable;
                    materialName = (mat as IMprlElement).Name;
                    LoadFromData();
                }

                public IList<RatioRelaxation> Relaxations
                {
                    get { return relaxations; }
                }

                public IList<DeltaRatio> ActualDeltaRatios
                {
                    get { return actualDeltaRatios; }
                }

                /// <summary>
                /// Takes only the first selected item. Fields are reset first, so an empty or null
                /// selection means no row and, in per-row mode, no delta list. In common mode the
                /// common list is shown regardless.
                /// </summary>
                public IEnumerable SelectedRelaxationItems
                {
                    set
                        {
                            actualRatioRelaxation = null;
                            actualDeltaRatios = null;
                            if (value != null)
                            {
                                foreach (var item in value)
                                {
                                    actualRatioRelaxation = item as RatioRelaxation;
                                    break;
                                }
                            }
                            // podle oneTable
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
                /// In common mode the caption is the span of every row's ratio: with rows 0, 0.3, 1
                /// it shows the converted 0 and 1 joined by " - ". In per-row mode it is the
                /// selected ratio alone. Empty rows or no selection leave the NoSelected resource
                /// text.
                /// </summary>
                public string ActualRatioString
                {
                    get
                        {
                            string atomicValsRelaxationInitialVal = Properties.Resources.NoSelected;
                            // podle oneTable
                            if (oneDeltaTable)
                            {
                                // Guards Min and Max, which throw on an empty sequence.
                                if (relaxations.Any())
                                {
                                    double minVal = relaxations.Min(it => it.Ratio);
                                    double maxVal = relaxations.Max(it => it.Ratio);
                                    CoeffConverter valConv = new CoeffConverter();
                                    atomicValsRelaxationInitialVal = string.Format("{0} - {1}", valConv.Convert(minVal, typeof(double), null, System.Threading.Thread.CurrentThread.CurrentUICulture), valConv.Convert(maxVal, typeof(double), null, System.Threading.Thread.CurrentThread.CurrentUICulture));
                                }
                            }
                            else
                            {
                                if (actualRatioRelaxation != null)
                                {
                                    CoeffConverter valConv = new CoeffConverter();
                                    atomicValsRelaxationInitialVal = string.Format("{0}", valConv.Convert(actualRatioRelaxation.Ratio, typeof(double), null, System.Threading.Thread.CurrentThread.CurrentUICulture));
                                }
                            }
                            return atomicValsRelaxationInitialVal;
                        }
                }

                public string MaterialName
                {
                    get => materialName;
                }
                /// <summary>
                /// Ignores a set to the current value. Otherwise it swaps the delta list to fit the
                /// new mode, using null if per-row mode has no selection, and notifies the flag,
                /// list and caption.
                /// </summary>
                public bool OneDeltaTable
                {
                    get { return oneDeltaTable; }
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
                                { // pro ne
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

                /// <summary>
                /// Replaces the lists rather than clearing them, so views bound to the old
                /// instances keep stale data.
                /// </summary>
                private void Init()
                {
                    relaxations = new List<RatioRelaxation>();
                    actualDeltaRatios = null;
                    commonDeltaRatios = new List<DeltaRatio>();
                    actualRatioRelaxation = null;
                }

                /// <summary>
                /// Rebuilds rows from the model. Ratio rows and their deltas are indexed 0, 1, 2…
                /// in source order, and common deltas restart at 0. The flag goes straight into the
                /// field, so no notification is raised and the delta list stays null until a
                /// selection is made. A null table leaves Init's empty lists.
                /// </summary>
                public void LoadFromData()
                {
                    Init();
                    if (dataTable == null)
                    {
                        return;
                    }
                    int cnt = 0;
                    foreach (IMprlRatioRelaxationTable ratioRel in dataTable.RatioTable)
                    {
                        RatioRelaxation obj = new RatioRelaxation(ratioRel.Ratio, ratioRel.FinalRelaxation, cnt);
                        int cntDt = 0;
                        foreach (IMprlRatioDeltaTable ratioDt in ratioRel.DeltaTable)
                        {
                            obj.Deltas.Add(new DeltaRatio(ratioDt.RelativeRelaxation, ratioDt.DeltaT, cntDt));
                            cntDt++;
                        }
                        relaxations.Add(obj);
                        cnt++;
                    }

                    cnt = 0;
                    foreach (IMprlRatioDeltaTable ratioDt in dataTable.CommonDeltaTable)
                    {
                        commonDeltaRatios.Add(new DeltaRatio(ratioDt.RelativeRelaxation, ratioDt.DeltaT, cnt));
                        cnt++;
                    }
                    oneDeltaTable = dataTable.UseCommonDeltatTable;
                }

                /// <summary>
                /// Leaves the model untouched when validation fails or no table exists. Otherwise
                /// it rewrites the flag, every ratio row with its deltas, and the common delta
                /// rows, so both delta sets are kept whichever mode is on.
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
                    foreach (RatioRelaxation rel in relaxations)
                    {
                        IMprlRatioRelaxationTable ratioRel = dataTable.AddRatioTableItem(rel.Ratio, rel.Relaxation);
                        foreach (DeltaRatio dt in rel.Deltas)
                        {
                            // Delta comes first here, while loading builds DeltaRatio with the
                            // relative relaxation first.
                            ratioRel.AddDeltaTableItem(dt.Delta, dt.Ratio);
                        }
                    }
                    dataTable.CommonDeltaTable.Clear();
                    foreach (DeltaRatio dt in commonDeltaRatios)
                    {
                        dataTable.AddCommonDeltaTableItem(dt.Delta, dt.Ratio);
                    }
                    return true;
                }

                /// <summary>
                /// Returns on the first failure after showing an error box. It needs at least two
                /// ratio rows, a first ratio within 1e-9 of zero, and a last ratio no greater than
                /// 1 within 1e-10. Ratios must rise strictly. Only the delta set for the current
                /// mode is then checked: at least two rows each, with Delta rising strictly.
                /// </summary>
                public bool CheckData()
                {
                    // oranice pro T1
                    if (relaxations.Count < 2)
                    {
                        MessageBox.Show(Properties.Resources.MinNumberRowsFinalRelaxation, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    if (!relaxations.First().Ratio.IsZero(1e-9))
                    {
                        MessageBox.Show(Properties.Resources.FirstValFinalRelaxationZero, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    if (!relaxations.Last().Ratio.IsLesserOrEqual(1d, 1e-10))
                    {
                        MessageBox.Show(Properties.Resources.LastValFinalRelaxationOne, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // hodnoty ratio rostouci
                    bool first = true;
                    double prevVal = 0;
                    const double tol = 1e-10;
                    foreach (RatioRelaxation obj in Relaxations)
                    {
                        if (first)
                        {
                            prevVal = obj.Ratio;
                            first = false;
                        }
                        else
                        {
                            // Equal neighbours fail as well as falling ones, within tol. For
                            // example, 0, 0.2, 0.2 is rejected at the third row.
                            if (prevVal.IsGreaterOrEqual(obj.Ratio, tol))
                            {
                                MessageBox.Show(Properties.Resources.RatioValsFinalRelaxationAscending, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                            prevVal = obj.Ratio;
                        }
                    }
                    if (!oneDeltaTable)
                    {
                        foreach (RatioRelaxation obj in Relaxations)
                        {
                            // The message names the offending row by its ratio, formatted in the
                            // current culture without CoeffConverter.
                            string rstr = string.Format("{0}", obj.Ratio);
                            IList<DeltaRatio> deltasObj = obj.Deltas;
                            if (deltasObj.Count < 2)
                            {
                                MessageBox.Show(string.Format("{0} - {1} {2}", Properties.Resources.MinNumberRowsRelativeDecrease, Properties.Resources.Ratio, rstr), Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                            first = true;
                            double prevValInt = 0;
                            foreach (DeltaRatio dt in deltasObj)
                            {
                                if (first)
                                {
                                    prevValInt = dt.Delta;
                                    first = false;
                                }
                                else
                                {
                                    if (prevValInt.IsGreaterOrEqual(dt.Delta, tol))
                                    {
                                        MessageBox.Show(string.Format("{0} - {1} {2}", Properties.Resources.DeltaValsRelativeDecreaseAscending, Properties.Resources.Ratio, rstr), Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                                        return false;
                                    }
                                    prevValInt = dt.Delta;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the common list is validated in this mode. The per-row lists are
                        // saved unchecked.
                        if (commonDeltaRatios.Count < 2)
                        {
                            MessageBox.Show(string.Format("{0}", Properties.Resources.MinNumberRowsRelativeDecrease), Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                        first = true;
                        double prevValInt = 0;
                        foreach (DeltaRatio dt in commonDeltaRatios)
                        {
                            if (first)
                            {
                                prevValInt = dt.Delta;
                                first = false;
                            }
                            else
                            {
                                if (prevValInt.IsGreaterOrEqual(dt.Delta, tol))
                                {
                                    MessageBox.Show(Properties.Resources.DeltaValsRelativeDecreaseAscending, Properties.Resources.RelaxationTable, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return false;
                                }
                                prevValInt = dt.Delta;
                            }
                        }
                    }
                    return true;
                }
            }
    }
