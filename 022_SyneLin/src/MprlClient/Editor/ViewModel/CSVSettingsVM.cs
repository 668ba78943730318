/*
 * Holds the decimal separator, number group separator and field delimiter strings for binding. The
 * constructor loads them from Settings.Default, and edits stay in this view model until
 * WriteSettings assigns them back.
 */
namespace SyneLin.MprlClient.Editor.ViewModel {
    using System;
    using PrideZa.NotificationBase.Vm;

    class CSVSettingsVM : BindableBase {
        #region binded properties

        /// <summary>
        /// Decimal separator.
        /// </summary>
        private string myDecimalSeparator;

        /// <summary>
        /// Number group separator.
        /// </summary>
        private string myNumberGroupSeparator;

        /// <summary>
        /// Input/Output fields delimiter.
        /// </summary>
        private string myFieldDelimiter;

        #endregion

        /// <summary>
        /// With no stored user value these are the defaults from the settings: "," for decimals,
        /// empty for grouping and ";" for fields.
        /// </summary>
        public CSVSettingsVM() {
            myDecimalSeparator = SyneLin.MprlClient.Properties.Settings.Default.DecimalSeparator;
            myFieldDelimiter = SyneLin.MprlClient.Properties.Settings.Default.FieldsDelimiter;
            myNumberGroupSeparator = SyneLin.MprlClient.Properties.Settings.Default.NumberGroupSeparator;
        }

        /// <summary>
        /// The bound FieldDelimiter maps to the setting named FieldsDelimiter.
        /// </summary>
        public void WriteSettings() {
            SyneLin.MprlClient.Properties.Settings.Default.DecimalSeparator = myDecimalSeparator;
            SyneLin.MprlClient.Properties.Settings.Default.FieldsDelimiter = myFieldDelimiter;
            SyneLin.MprlClient.Properties.Settings.Default.NumberGroupSeparator = myNumberGroupSeparator;
        }

        /// <summary>
        /// Each setter raises change notification on every assignment, even an unchanged one, and
        /// validates nothing, so empty or equal separators are accepted.
        /// </summary>
        public string DecimalSeparator
        {
            get { return myDecimalSeparator; }
            set
            {
                myDecimalSeparator = value;
                base.RaisePropertyChanged(nameof(DecimalSeparator));
            }
        }

        public string NumberGroupSeparator
        {
            get { return myNumberGroupSeparator; }
            set
            {
                myNumberGroupSeparator = value;
                base.RaisePropertyChanged(nameof(NumberGroupSeparator));
            }
        }

        public string FieldDelimiter
        {
            get { return myFieldDelimiter; }
            set
            {
                myFieldDelimiter = value;
                base.RaisePropertyChanged(nameof(FieldDelimiter));
            }
        }
    }
}
