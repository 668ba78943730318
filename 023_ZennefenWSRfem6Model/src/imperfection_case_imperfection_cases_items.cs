// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class imperfection_case_imperfection_cases_items : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Every field here is a value type with a Specified flag, so factor, name and
        /// operator_type can each be left out of the XML independently.
        /// </summary>
        private double factorField;
        private bool factorFieldSpecified;
        /// <summary>
        /// name is an int, not a string, and its element is written only when nameSpecified is
        /// true.
        /// </summary>
        private int nameField;
        private bool nameFieldSpecified;
        private operator_type operator_typeField;
        private bool operator_typeFieldSpecified;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double factor {
            get { return this.factorField; }
            set { this.factorField = value; this.RaisePropertyChanged("factor"); }
        }
        
        /// <summary>
        /// XmlSerializer omits factor while this is false and sets it true when the element is
        /// read. factor = 1.5 alone does not set it, so the 1.5 would not be written.
        /// </summary>
        [XmlIgnore]
        public bool factorSpecified {
            get { return this.factorFieldSpecified; }
            set { this.factorFieldSpecified = value; this.RaisePropertyChanged("factorSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        [XmlIgnore]
        public bool nameSpecified {
            get { return this.nameFieldSpecified; }
            set { this.nameFieldSpecified = value; this.RaisePropertyChanged("nameSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public operator_type operator_type {
            get { return this.operator_typeField; }
            set { this.operator_typeField = value; this.RaisePropertyChanged("operator_type"); }
        }
        
        /// <summary>
        /// Governs operator_type the same way. The enum's zero value is what gets written if this
        /// flag is set without operator_type being assigned.
        /// </summary>
        [XmlIgnore]
        public bool operator_typeSpecified {
            get { return this.operator_typeFieldSpecified; }
            set { this.operator_typeFieldSpecified = value; this.RaisePropertyChanged("operator_typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads PropertyChanged into a local so the null check and the call see the same delegate.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
