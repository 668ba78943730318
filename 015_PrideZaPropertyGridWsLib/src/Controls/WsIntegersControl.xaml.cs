/*
 * Edits a CI.Common.Integers value as text in the property grid. The stored value is unwrapped and
 * formatted with IntegersHelper.ToMyString for both display and editing, and the edited text is
 * parsed back with IntegersHelper.FromString.
 */
using CI.Common;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
    public partial class WsIntegersControl : WsLibPGSimpleControl<CI.Common.Integers>
    {
        public WsIntegersControl()
        {
            InitializeComponent();

            this.DataContext = this;
        }

        protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
        {
            base.OnStateChanged(state);
            // Gives the text box an automation ID derived from the current property state, after
            // the base handling has run.
            SetAutomationID(state, tbValue);
        }

        protected override CI.Common.Integers GetCurrentValue()
        {
            return IntegersHelper.FromString(this.EditValue);
        }

        protected override string GetDisplayValue()
        {
            Integers ints = Unwrap<Integers>(_data);
            // A record without an Integers value shows as null instead of being formatted.
            if (ints == null)
                return null;

            return IntegersHelper.ToMyString(ints);
        }

        protected override string GetEditValue()
        {
            Integers ints =  Unwrap<Integers>(_data);
            if (ints == null)
                return null;

            return IntegersHelper.ToMyString(ints);
        }
    }
}
