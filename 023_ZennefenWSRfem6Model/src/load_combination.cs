// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class load_combination : object, INotifyPropertyChanged {
        
        private string commentField;
        private bool consider_initial_stateField;
        private bool consider_initial_stateFieldSpecified;
        /// <summary>
        /// An int written only while design_situationSpecified is true, so an unset 0 is left out.
        /// </summary>
        private int design_situationField;
        private bool design_situationFieldSpecified;
        /// <summary>
        /// Written only while initial_state_caseSpecified is true.
        /// </summary>
        private int initial_state_caseField;
        private bool initial_state_caseFieldSpecified;
        /// <summary>
        /// Rows of a nested type, serialized inside one wrapper element. There is no Specified
        /// flag; a null array leaves the wrapper out.
        /// </summary>
        private load_combination_items_row[] itemsField;
        private string nameField;
        private int noField;
        private int static_analysis_settingsField;
        private bool static_analysis_settingsFieldSpecified;
        
        /// <summary>
        /// Order values 0 to 7 fix the child sequence for both writing and reading.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Assigning this alone writes nothing. consider_initial_stateSpecified must also be true
        /// before the element, even false, is emitted.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public bool consider_initial_state {
            get { return this.consider_initial_stateField; }
            set { this.consider_initial_stateField = value; this.RaisePropertyChanged("consider_initial_state"); }
        }
        
        [XmlIgnore]
        public bool consider_initial_stateSpecified {
            get { return this.consider_initial_stateFieldSpecified; }
            set { this.consider_initial_stateFieldSpecified = value; this.RaisePropertyChanged("consider_initial_stateSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int design_situation {
            get { return this.design_situationField; }
            set { this.design_situationField = value; this.RaisePropertyChanged("design_situation"); }
        }
        
        [XmlIgnore]
        public bool design_situationSpecified {
            get { return this.design_situationFieldSpecified; }
            set { this.design_situationFieldSpecified = value; this.RaisePropertyChanged("design_situationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int initial_state_case {
            get { return this.initial_state_caseField; }
            set { this.initial_state_caseField = value; this.RaisePropertyChanged("initial_state_case"); }
        }
        
        [XmlIgnore]
        public bool initial_state_caseSpecified {
            get { return this.initial_state_caseFieldSpecified; }
            set { this.initial_state_caseFieldSpecified = value; this.RaisePropertyChanged("initial_state_caseSpecified"); }
        }
        
        /// <summary>
        /// XmlArray writes a wrapper element named items, and XmlArrayItem writes each row inside
        /// it as a load_combination_items element.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=4)]
        [XmlArrayItem("load_combination_items", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public load_combination_items_row[] items {
            // Returns the stored array itself. Replacing a row inside it raises no notification;
            // only assigning a new array does.
            get { return this.itemsField; }
            set { this.itemsField = value; this.RaisePropertyChanged("items"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        /// <summary>
        /// Has no flag, so it is written in every output, including 0 when never assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Written only while static_analysis_settingsSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int static_analysis_settings {
            get { return this.static_analysis_settingsField; }
            set { this.static_analysis_settingsField = value; this.RaisePropertyChanged("static_analysis_settings"); }
        }
        
        [XmlIgnore]
        public bool static_analysis_settingsSpecified {
            get { return this.static_analysis_settingsFieldSpecified; }
            set { this.static_analysis_settingsFieldSpecified = value; this.RaisePropertyChanged("static_analysis_settingsSpecified"); }
        }
        
        /// <summary>
        /// Each setter raises this after its store, including for an unchanged value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Does nothing when nothing is subscribed. It is protected, so derived code can use it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy stops a concurrent unsubscribe from turning the checked delegate into
            // a null before it is invoked.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously, so an exception from a handler reaches the setter's
                // caller after the field has already changed.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
