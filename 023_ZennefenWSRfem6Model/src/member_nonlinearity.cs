// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_nonlinearity : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The string comment needs no flag, because XmlSerializer omits it while it is null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// compression_force, slippage and tension_force are independent doubles, each written only
        /// while its own Specified flag is true. Nothing here checks their sign, or how they relate
        /// to one another or to type.
        /// </summary>
        private double compression_forceField;
        private bool compression_forceFieldSpecified;
        /// <summary>
        /// no has no Specified flag, so it is always serialized, as 0 if never assigned.
        /// </summary>
        private int noField;
        private double slippageField;
        private bool slippageFieldSpecified;
        private double tension_forceField;
        private bool tension_forceFieldSpecified;
        /// <summary>
        /// Starts at the enum's zero value, which stays out of the XML until typeSpecified is set
        /// to true.
        /// </summary>
        private member_nonlinearity_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// Orders 0 to 5 follow the alphabetical field order. A new serialized member must get an
        /// Order too, since XmlSerializer rejects a mix of ordered and unordered members.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double compression_force {
            get { return this.compression_forceField; }
            // Setting compression_force leaves compression_forceSpecified untouched, so both must
            // be set for the value to be sent.
            set { this.compression_forceField = value; this.RaisePropertyChanged("compression_force"); }
        }
        
        /// <summary>
        /// Linked to compression_force only by its name. XmlSerializer reads it to decide whether
        /// to write the element, and sets it to true when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool compression_forceSpecified {
            get { return this.compression_forceFieldSpecified; }
            set { this.compression_forceFieldSpecified = value; this.RaisePropertyChanged("compression_forceSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double slippage {
            get { return this.slippageField; }
            set { this.slippageField = value; this.RaisePropertyChanged("slippage"); }
        }
        
        [XmlIgnore]
        public bool slippageSpecified {
            get { return this.slippageFieldSpecified; }
            set { this.slippageFieldSpecified = value; this.RaisePropertyChanged("slippageSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double tension_force {
            get { return this.tension_forceField; }
            set { this.tension_forceField = value; this.RaisePropertyChanged("tension_force"); }
        }
        
        [XmlIgnore]
        public bool tension_forceSpecified {
            get { return this.tension_forceFieldSpecified; }
            set { this.tension_forceFieldSpecified = value; this.RaisePropertyChanged("tension_forceSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public member_nonlinearity_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler is removed meanwhile.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
