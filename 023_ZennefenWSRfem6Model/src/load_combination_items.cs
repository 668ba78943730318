// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class load_combination_items : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Holds the factor value. A double cannot be null, so a zero here looks the same as "never
        /// set" unless the flag below is checked.
        /// </summary>
        private double factorField;
        /// <summary>
        /// Starts false. A new instance therefore writes no factor element even after factor is
        /// assigned, because the factor setter never touches this flag.
        /// </summary>
        private bool factorFieldSpecified;
        private int load_caseField;
        private bool load_caseFieldSpecified;
        
        /// <summary>
        /// Order 0 puts factor ahead of load_case. Unqualified writes the child element without the
        /// type's XML namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double factor {
            get { return this.factorField; }
            set { this.factorField = value; this.RaisePropertyChanged("factor"); }
        }
        
        /// <summary>
        /// XmlSerializer pairs a public bool named after a member plus "Specified" with that
        /// member. When it is false the element is left out on write, and reading XML that contains
        /// the element sets it to true. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool factorSpecified {
            get { return this.factorFieldSpecified; }
            set { this.factorFieldSpecified = value; this.RaisePropertyChanged("factorSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int load_case {
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        /// <summary>
        /// Both members here have a flag, so a fresh instance serializes to an empty element until
        /// load_caseSpecified or factorSpecified is set to true.
        /// </summary>
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local before the null check stops a handler removed on
            // another thread from causing a null invocation between the check and the call.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
