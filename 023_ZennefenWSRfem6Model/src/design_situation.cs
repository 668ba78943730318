// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class design_situation : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The value of active reaches the XML only when activeFieldSpecified is true. The two are
        /// stored separately, so setting active alone leaves the flag false and the element out of
        /// the written document.
        /// </summary>
        private bool activeField;
        private bool activeFieldSpecified;
        private string commentField;
        private string design_situation_typeField;
        private string nameField;
        private int noField;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public bool active {
            get { return this.activeField; }
            set { this.activeField = value; this.RaisePropertyChanged("active"); }
        }
        
        /// <summary>
        /// XmlSerializer pairs a public bool named after a member plus Specified with that member.
        /// When false, the active element is omitted on writing, and reading a document that
        /// contains active sets it to true.
        /// </summary>
        [XmlIgnore]
        public bool activeSpecified {
            get { return this.activeFieldSpecified; }
            set { this.activeFieldSpecified = value; this.RaisePropertyChanged("activeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string design_situation_type {
            get { return this.design_situation_typeField; }
            set { this.design_situation_typeField = value; this.RaisePropertyChanged("design_situation_type"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        /// <summary>
        /// no has no Specified partner, so as an int it is always written, as 0 if never assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads the event into a local before the null check, so a handler removed between the
        /// check and the call cannot produce a null invocation. It fires on every set, even when
        /// the value is unchanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
