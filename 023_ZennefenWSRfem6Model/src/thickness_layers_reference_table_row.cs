// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class thickness_layers_reference_table_row : object, INotifyPropertyChanged {
        
        /// <summary>
        /// No flag, so no is always written, and 0 is written for a row whose number was never set.
        /// </summary>
        private int noField;
        /// <summary>
        /// The layer data for this row. A null row writes no row element.
        /// </summary>
        private thickness_layers_reference_table rowField;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public thickness_layers_reference_table row {
            get { return this.rowField; }
            // Raises only for replacing the whole row object. Changes inside that object raise
            // that object's own event.
            set { this.rowField = value; this.RaisePropertyChanged("row"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
