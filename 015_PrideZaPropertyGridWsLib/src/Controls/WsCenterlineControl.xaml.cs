/*
 * Shows a thin-walled section centerline held in a property-grid record and edits it through a
 * dialog. OnStateChanged keeps the record and unwraps the centerline for binding. The edit command
 * sends the current centerline and a SetValue callback through
 * LibItemCommands.OpenThinWalledSectionDialog. SetValue wraps the kept record again, writes the
 * new centerline into it and passes that record back to the grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SyneLin.GeometricItems;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.UI.Controls;
using PrideZa.Mvvm.Command;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
    /// <summary>
    /// Interaction logic for WsCenterlineControl.xaml
    /// </summary>
    public partial class WsCenterlineControl : StandardPGControl<DataRec>
    {
        private DataRec _data;
        private ThinWalledSectCenterline _centerline;

        public ThinWalledSectCenterline Centerline
        {
            get { return _centerline; }
            set
            {
                SetProperty(ref _centerline, value);
            }
        }

        public DelegateCommand EditThinWalledSectionCommand { get; }

        public WsCenterlineControl()
        {            
            InitializeComponent();
            // The control is its own binding source, so its bindings resolve against Centerline
            // and the edit command.
            DataContext = this;
            EditThinWalledSectionCommand = new DelegateCommand(EditThinWalledSectionCommand_Execute, null);
        }

        protected override void OnStateChanged(PrideZa.PropertyGrid.Presentation.Properties.PropertyPresenterState<DataRec> state)
        {
            base.OnStateChanged(state);

            // The record is kept so that SetValue later writes the edited centerline into this
            // same object.
            _data = state.PropertyValue.SingleValue;
            var thinWalledSectionWs = new DataWrapper<ThinWalledSectCenterline>(_data);
            Centerline = thinWalledSectionWs.Value;
        }

        private void SetValue(ThinWalledSectCenterline centerline)
        {
            var data = new DataWrapper<ThinWalledSectCenterline>(_data);
            data.Value = centerline;
            data.UpdateData();
            // UpdateData has already written the centerline into _data in place, so the same
            // record instance is handed back to the grid.
            SetValue(_data, true, true);
        }

        private void EditThinWalledSectionCommand_Execute()
        {
            this.InvokeCommand(LibItemCommands.OpenThinWalledSectionDialog, (_centerline, (Action<ThinWalledSectCenterline>)SetValue));
        }
    }
}
