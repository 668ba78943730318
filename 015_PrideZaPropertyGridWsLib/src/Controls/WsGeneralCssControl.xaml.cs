/*
 * Shows general cross-section data held in a property-grid record and edits it through a dialog.
 * OnStateChanged keeps the record and unwraps the GeneralCssWsData for binding. The command sends
 * the current value and a SetValue callback through LibItemCommands.OpenGeneralCssDialog. SetValue
 * rewraps the kept record, writes the edited value into it and hands that record back to the grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SyneLin.GeometricItems;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.UI.Controls;
using PrideZa.Mvvm.Command;
using SyneLin.WsLibCssService;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
    /// <summary>
    /// Interaction logic for WsGeneralCssControl.xaml
    /// </summary>
    public partial class WsGeneralCssControl : StandardPGControl<DataRec>
    {
        private DataRec _data;
        private GeneralCssWsData _generalCss;

        public GeneralCssWsData GeneralCss
        {
            get { return _generalCss; }
            set
            {
                SetProperty(ref _generalCss, value);
            }
        }

        public DelegateCommand EditThinWalledSectionCommand { get; }

        public WsGeneralCssControl()
        {            
            InitializeComponent();
            // The control is its own binding source, so its bindings resolve against GeneralCss
            // and the command.
            DataContext = this;
            EditThinWalledSectionCommand = new DelegateCommand(EditThinWalledSectionCommand_Execute, null);
        }

        protected override void OnStateChanged(PrideZa.PropertyGrid.Presentation.Properties.PropertyPresenterState<DataRec> state)
        {
            base.OnStateChanged(state);

            // The record is kept so that SetValue writes the dialog's result back into this same
            // object.
            _data = state.PropertyValue.SingleValue;
            var thinWalledSectionWs = new DataWrapper<GeneralCssWsData>(_data);
            GeneralCss = thinWalledSectionWs.Value;
        }

        private void SetValue(GeneralCssWsData centerline)
        {
            var data = new DataWrapper<GeneralCssWsData>(_data);
            data.Value = centerline;
            data.UpdateData();
            // The record was updated in place by UpdateData, so the same instance is passed back
            // to the grid.
            SetValue(_data, true, true);
        }

        private void EditThinWalledSectionCommand_Execute()
        {
            this.InvokeCommand(LibItemCommands.OpenGeneralCssDialog, (_generalCss, (Action<GeneralCssWsData>)SetValue));
        }
    }
}
