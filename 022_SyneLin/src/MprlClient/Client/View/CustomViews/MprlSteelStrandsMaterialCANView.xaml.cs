/*
 * Edits a Canadian steel strand material held in DataContext, with relaxation settings exposed as
 * properties on the view itself for its XAML bindings to use. Getters read through
 * MprlSteelStrandPresenter. Setters write into the material's RelaxationTable or RelaxationUser
 * object and then call UpdateTarget on named controls' bindings so dependent fields re-read their
 * values. The relaxation table type decides which grid rows are shown. SetEditability applies an
 * editability entry resolved from the IoC container to the whole control or to selected child
 * controls.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CI.DataModel;
using CI.UI.Common;
using CI.UI.ReadWriteOperation;
using CI.UI.Resources;
using SyneLin.MprlClient.ViewModel.CAN;
using SyneLin.MprlModel.SteelStrands;
using SyneLin.MprlClient.ViewModel;
using PrideZa.IoC;
using CI.StructModel.Libraries.Material.Canadian;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlSteelStrandsMaterialCANView.xaml
    /// </summary>
    public partial class MprlSteelStrandsMaterialCANView : UserControl
    {
        /// <summary>
        /// Subscribes to DataContextChanged so every binding and the row visibility are refreshed
        /// whenever a different material is assigned.
        /// </summary>
        public  MprlSteelStrandsMaterialCANView()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        #region MyRegion
        /// <summary>
        /// Returns null when there is no material. Before the type is switched, the setter makes
        /// sure the object for the chosen type exists. Table creates an empty
        /// MprlRelaxationTableCAN, and User creates an MprlRelaxationUserCAN seeded with
        /// material.GetRelaxationClass(). Objects that already exist are left as they are, so their
        /// data survives switching back and forth.
        /// </summary>
        public RelaxationTableTypeCAN? RelaxationTableType
        {
            get => GetMaterial()?.RelaxationTableType;
            set
            {
                IMprlSteelStrandsCAN material = GetMaterial();
                if (material == null)
                {
                    return;
                }

                switch (value)
                {
                    case RelaxationTableTypeCAN.Table:
                        if (material.RelaxationTable == null) { material.RelaxationTable = new MprlRelaxationTableCAN(); }
                        break;
                    case RelaxationTableTypeCAN.User:
                        if (material.RelaxationUser == null) {
                            material.RelaxationUser = new MprlRelaxationUserCAN();
                            material.RelaxationUser.RelaxationClass = material.GetRelaxationClass();
                        }
                        break;
                    default:
                        break;
                }

                // Bindings are refreshed only on a real change, because Ro1000, capacity and class
                // are read through the presenter and depend on the type. Row visibility below is
                // recalculated even when the type is unchanged.
                if (material.RelaxationTableType != value)
                {
                    material.RelaxationTableType = value.Value;
                    editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
                    editRo1000.GetBindingExpression(IsEnabledProperty).UpdateTarget();
                    editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
                    comboRelaxClass.GetBindingExpression(Selector.SelectedValueProperty).UpdateTarget();
                    comboRelaxClass.GetBindingExpression(IsEnabledProperty).UpdateTarget();
                }
                SetRelaxationTableVisibility();
             }
        }

        /// <summary>
        /// The getter delegates to the presenter. The setter stores the value only when the type is
        /// User and the value is non-null, and otherwise ignores it. The Ro1000 and capacity fields
        /// are refreshed in both cases.
        /// </summary>
        public RelaxationClassTypeCAN? RelaxationClass
        {
            get
            {
                IMprlSteelStrandsCAN material = GetMaterial();
                return material == null ? null : MprlSteelStrandPresenter.GetRelaxationClass(material);
            }
            set
            {
                IMprlSteelStrandsCAN material = GetMaterial();
                if (material == null)
                {
                    return;
                }

                if (material.RelaxationTableType == RelaxationTableTypeCAN.User && value.HasValue)
                {
                    material.RelaxationUser.RelaxationClass = value.Value;
                }

                editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
                editRo1000.GetBindingExpression(IsEnabledProperty).UpdateTarget();
                editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
            }
        }


        /// <summary>
        /// The attribute carries the bounds 0 and 0.2 for Ro1000. The setter stores the value only
        /// for the User type, then refreshes the capacity field and the class combo, which follow
        /// from Ro1000.
        /// </summary>
        [LimitingValues(0, 0.2)]
        public double? Ro1000
        {
            get
            {
                IMprlSteelStrandsCAN material = GetMaterial();
                return material == null ? null : MprlSteelStrandPresenter.GetRo1000(material);
            }
            set
            {
                IMprlSteelStrandsCAN material = GetMaterial();
                if (material == null)
                {
                    return;
                }

                if (material.RelaxationTableType == RelaxationTableTypeCAN.User && value.HasValue)
                {
                    material.RelaxationUser.Ro1000 = value.Value;
                }

                editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
                comboRelaxClass.GetBindingExpression(Selector.SelectedValueProperty).UpdateTarget();
                comboRelaxClass.GetBindingExpression(IsEnabledProperty).UpdateTarget();
            }
        }

        /// <summary>
        /// The empty setter discards assigned values, so only the presenter-derived value is ever
        /// shown.
        /// </summary>
        public double? RoInfinity
        {
            get
            {
                IMprlSteelStrandsCAN material = GetMaterial();
                return material == null ? null : MprlSteelStrandPresenter.GetRoInfinity(material);
            }
            set {}
        }


        /// <summary>
        /// True only when a material is present and its type is User. It is false when there is no
        /// material or when the type is Table.
        /// </summary>
        public bool EnableEditRelaxation => RelaxationTableType.HasValue ? RelaxationTableType.Value == RelaxationTableTypeCAN.User : false;

        #endregion MyRegion

        #region Fabric handling
        /// <summary>
        /// Set all controls based on editability table, If editable is custom (=2) then use list of properties
        /// </summary>
        internal void SetEditability(PrideZa.IoC.IIdeaContainer container)
        {
            // When ControlEditabilityDictionary is not registered, the table is null, the
            // condition below is false, and the enabled state is left unchanged.
            var tableOfEditability = container.IsRegistered<ControlEditabilityDictionary>() ? container.Resolve<ControlEditabilityDictionary>() : null;
            // The lookup is keyed by the view's runtime type.
            if (tableOfEditability?.TryGetValue(GetType(), out var controleditable) ?? false)
            {
                switch (controleditable.Editable)
                {
                    case IsEditable.Editable:
                        this.IsEnabled = true;
                        break;
                    case IsEditable.NonEditable:
                        this.IsEnabled = false;
                        break;
                    // Custom keeps the view enabled and passes the listed bound properties with
                    // true to EnableSelected. Only direct children of MainGrid that are
                    // EditableTextBlockControl, DataModelComboBox or CheckBox are considered.
                    // CustomNonEditable below does the same but passes false.
                    case IsEditable.Custom:
                        IsEnabled = true;

                        this.MainGrid.Children.OfType<EditableTextBlockControl>().EnableSelected(EditableTextBlockControl.TextProperty, controleditable.BindedProperties, true);
                        this.MainGrid.Children.OfType<DataModelComboBox>().EnableSelected(Selector.SelectedValueProperty, controleditable.BindedProperties, true);
                        this.MainGrid.Children.OfType<CheckBox>().EnableSelected(ToggleButton.IsCheckedProperty, controleditable.BindedProperties, true);
                        break;

                    case IsEditable.CustomNonEditable:
                        IsEnabled = true;

                        this.MainGrid.Children.OfType<EditableTextBlockControl>().EnableSelected(EditableTextBlockControl.TextProperty, controleditable.BindedProperties, false);
                        this.MainGrid.Children.OfType<DataModelComboBox>().EnableSelected(Selector.SelectedValueProperty, controleditable.BindedProperties, false);
                        this.MainGrid.Children.OfType<CheckBox>().EnableSelected(ToggleButton.IsCheckedProperty, controleditable.BindedProperties, false);
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion
        #region events handlers
        /// <summary>
        /// Returns null both when DataContext is empty and when it is not an IMprlSteelStrandsCAN.
        /// Every property checks for this, so any other DataContext leaves the view inert.
        /// </summary>
        IMprlSteelStrandsCAN GetMaterial()
        {
            if (this.DataContext == null)
            {
                return null;
            }

            if (!(DataContext is IMprlSteelStrandsCAN material))
            {
                return null;
            }

            return material;
        }

        /// <summary>
        /// Re-reads every bound control, including the b-suffixed TextBlocks, then sets row
        /// visibility. When a material is present, EditTable.Tag gets a new
        /// MprlRelaxationTableCANVM wrapping that material. With no material, Tag keeps its
        /// previous value.
        /// </summary>
        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var view = sender as MprlSteelStrandsMaterialCANView;
            view.comboRelaxType.GetBindingExpression(Selector.SelectedValueProperty).UpdateTarget();
            view.editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
            view.editRo1000b.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
            view.editRo1000.GetBindingExpression(IsEnabledProperty).UpdateTarget();
            view.editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
            view.editRelaxCapacityb.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
            view.comboRelaxClass.GetBindingExpression(Selector.SelectedValueProperty).UpdateTarget();
            view.comboRelaxClass.GetBindingExpression(IsEnabledProperty).UpdateTarget();

            view.SetRelaxationTableVisibility();
            var material = view.GetMaterial();
            if (material != null)
            {
                view.EditTable.Tag = new MprlRelaxationTableCANVM(material);
            }
        }




        /// <summary>
        /// For the Table type, rows 20 to 22 are collapsed and row 23 is shown. For any other type,
        /// or with no material, rows 20 to 22 are shown and row 23 is hidden.
        /// </summary>
        private void SetRelaxationTableVisibility()
        {
            IMprlSteelStrandsCAN material = GetMaterial();
            if (material != null && material.RelaxationTableType == RelaxationTableTypeCAN.Table)
            {

                SetRowVisibility(20, false);
                SetRowVisibility(21, false);
                SetRowVisibility(22, false);
                SetRowVisibility(23, true);
            }
            else
            {
                SetRowVisibility(20, true);
                SetRowVisibility(21, true);
                SetRowVisibility(22, true);
                SetRowVisibility(23, false);
            }
        }


        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableCalculatedControl(true);
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            EnableCalculatedControl(false);
        }

        #endregion Events handlers

        #region Methods
        /// <summary>
        /// Tolerates a control whose Text has no binding, because the null-conditional call skips
        /// the refresh.
        /// </summary>
        private void RefreshControl(EditableTextBlockControl element)
        {
            var binding = element.GetBindingExpression(EditableTextBlockControl.TextProperty);
            binding?.UpdateTarget();
        }

        /// <summary>
        /// The text binding is re-read after the enabled state changes.
        /// </summary>
        private void EnableControl(EditableTextBlockControl element, bool enable)
        {
            element.IsEnabled = enable;
            RefreshControl(element);
        }

        private void EnableCalculatedControl(bool enable)
        {
        }

        /// <summary>
        /// Visibility of row
        /// </summary>
        /// <param name="inxRow"></param>
        /// <param name="visible"></param>
        void SetRowVisibility(int inxRow, bool visible)
        {
            // A visible row gets star height and a hidden row gets height 0. Children sitting in
            // that row are also collapsed, and controls are taken out of the tab order. The index
            // must exist in MainGrid.RowDefinitions.
            if (visible)
            {
                GridLengthConverter gridLengthConvert = new GridLengthConverter();
                GridLength gridLength = (GridLength)gridLengthConvert.ConvertFromString("*");
                this.MainGrid.RowDefinitions[inxRow].Height = gridLength;
            }
            else
            {
                this.MainGrid.RowDefinitions[inxRow].Height = new GridLength(0);
            }

            // Only children whose Grid.Row equals the index exactly are changed. An element that
            // starts in an earlier row and spans into this one is left alone.
            foreach (UIElement el in this.MainGrid.Children)
                if (Grid.GetRow(el) == inxRow) {
                    el.Visibility = visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        if (el is Control)
                        {
                            (el as Control).IsTabStop = visible;
                        }
                }
        }
        #endregion methods
    }
}
