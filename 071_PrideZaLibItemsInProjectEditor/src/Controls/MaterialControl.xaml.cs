/*
 * A property-grid editor for an integer material id: it lists the materials of one slot type and
 * lets the user pick, add or edit one. State initialisation reads the slot type and edit flag from
 * the presenter parameters, then subscribes to the materials feed, filtered to that slot type.
 * Each change of SelectedId writes the value back through SetValue and refreshes both commands.
 * Add and Edit hand the work to named commands with a callback that sets SelectedId to the
 * resulting id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.CssDialogService;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.UI.Controls;
using System.Diagnostics.CodeAnalysis;
namespace PrideZa.LibItemsInProjectEditor.Controls
{
    public partial class MaterialControl : PGControl<int>
    {
        private MaterialSlotType _slotType;
        private IDisposable? _materialsFeedSubscription;
        private bool _materialCanEditParamPresent;
        private bool _materialCanEditParamValue;


        [ObservableProperty] private int _selectedId;
        /// <summary>
        /// Replacing the list also raises a change for SelectedId, so bindings on the selection are
        /// evaluated again against the new items.
        /// </summary>
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(SelectedId))]
        private List<MaterialView> _materialList = new List<MaterialView>();
        [ObservableProperty] private bool _isMixedValues;


        /// <summary>
        /// Precedence groups this as ((present &amp;&amp; value &amp;&amp; !IsReadOnly) ||
        /// !present) &amp;&amp; selected material editable. If the parameter is absent, IsReadOnly
        /// is ignored; if it is present but false, Edit is always disabled. Example: present=true,
        /// value=true, IsReadOnly=false, selected item CanEdit=true gives true; if no item matches
        /// SelectedId, the result is false.
        /// </summary>
        public bool EditCommandCanExecute =>
            (   _materialCanEditParamPresent && _materialCanEditParamValue && !IsReadOnly || !_materialCanEditParamPresent) 
            && 
            MaterialList.FirstOrDefault(m=> m.Id == SelectedId) is { CanEdit: true };

        public bool AddCommandCanExecute => !IsReadOnly;


        public MaterialControl(bool canEditMaterials = true)
        {
            InitializeComponent();
            DataContext = this;
            // Hidden, unlike Collapsed, keeps the button's layout space.
            editButton.Visibility = canEditMaterials ? Visibility.Visible : Visibility.Hidden;
        }

        protected override void OnStateInitialized(PropertyPresenterState<int> state)
        {
            base.OnStateChanged(state);
            IsMixedValues = state.PropertyValue!.IsMixedValues;

            // Without this parameter, _slotType keeps its previous or default value.
            if (state.Parameters.TryGet(MaterialHandlerHelpers.SlotTypeParameter, out MaterialSlotType type))
            {
                _slotType = type;
            }
            _materialCanEditParamPresent = state.Parameters.TryGet(
                LibItemsInProjectEditor.LibItemsInProjectEditorParameters.MaterialCanEdit, out bool canEditParam);
            _materialCanEditParamValue = canEditParam;
            SelectedId = state.PropertyValue.SingleValue;

            IDataFeed<List<MaterialView>> materialsFeed = GetDataFeed(
                    MaterialHandlerHelpers.MaterialsFeed)
                .Select(x=>
            {
                // Only feed entries whose Type equals the slot type become views.
                return x.Where(b => b.Value.Type == _slotType).Select(y=> new MaterialView(y.Value)).ToList();
            });
            

            // Drops any earlier subscription, so initialising again does not leave two handlers
            // setting MaterialList.
            _materialsFeedSubscription?.Dispose();
            _materialsFeedSubscription = materialsFeed.Subscribe(x =>
            {
                MaterialList = x;
            });

            // Reads the feed's current value directly, so the list is set here as well as by later
            // pushes.
            MaterialList = materialsFeed.GetValue();

            RefreshCommandStates();
        }

        protected override void DestroyInternal()
        {
            _materialsFeedSubscription?.Dispose();
            _materialsFeedSubscription = null;
        }

        protected override void OnStateChanged(PropertyPresenterState<int> state)
        {
            base.OnStateChanged(state);
            IsMixedValues = state.PropertyValue!.IsMixedValues;
            SelectedId = state.PropertyValue.SingleValue;
            OnPropertyChanged(nameof(SelectedId));
            RefreshCommandStates();
        }

        partial void OnSelectedIdChanged(int value)
        {
            // Pushes the new id back to the edited property.
            SetValue(value, false, false);
            RefreshCommandStates();
        }

        partial void OnMaterialListChanged(List<MaterialView> value)
        {
            RefreshCommandStates();
        }

        private void RefreshCommandStates()
        {
            OnPropertyChanged(nameof(AddCommandCanExecute));
            OnPropertyChanged(nameof(EditCommandCanExecute));
            AddCommand.NotifyCanExecuteChanged();
            EditCommand.NotifyCanExecuteChanged();
        }

        [RelayCommand(CanExecute = nameof(AddCommandCanExecute))]
        private void Add()
        {
            // The argument is a tuple of the slot type and a callback; the callback sets
            // SelectedId, which triggers the write-back above.
            InvokeCommand(MaterialHandlerHelpers.AddMaterialCommand, (_slotType, ((int id) =>
            {
                SelectedId = id;
            })));
        }

        [RelayCommand(CanExecute = nameof(EditCommandCanExecute))]
        private void Edit()
        {
            // Passes the current id along with the slot type, and a callback that selects
            // whichever id the handler reports.
            InvokeCommand(MaterialHandlerHelpers.EditMaterialCommand, (_slotType, SelectedId, new Action<int>((id =>
            {
                SelectedId = id;
            }))));
        }

        public sealed class MaterialView
        {
            private readonly string _name;

            public MaterialView(MaterialRef material)
            {
                Id = material.Id;
                CanEdit = material.CanEdit;
                _name = material.Name;
            }

            public int Id { get; }
            public bool CanEdit { get; }
            /// <summary>
            /// Returns the material name as the item's display text.
            /// </summary>
            public override string ToString() => _name;
        }
    }
}
