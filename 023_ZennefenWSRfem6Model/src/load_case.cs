// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class load_case : object, INotifyPropertyChanged {
        
        /// <summary>
        /// A string without a Specified flag. It is omitted from the XML only when null, and it is
        /// written first, at Order 0.
        /// </summary>
        private string action_categoryField;
        private string commentField;
        /// <summary>
        /// A bool with a flag, so false can be written explicitly or left out. With
        /// consider_initial_stateSpecified false, nothing is written; with it true, the stored
        /// value is written, even false.
        /// </summary>
        private bool consider_initial_stateField;
        private bool consider_initial_stateFieldSpecified;
        /// <summary>
        /// An int reference to another case. It is written only while initial_state_caseSpecified
        /// is true, so an unset 0 does not appear in the XML.
        /// </summary>
        private int initial_state_caseField;
        private bool initial_state_caseFieldSpecified;
        /// <summary>
        /// Null leaves the name element out. There is no Specified flag.
        /// </summary>
        private string nameField;
        /// <summary>
        /// Always written because it has no flag, so an unassigned object writes 0.
        /// </summary>
        private int noField;
        /// <summary>
        /// Optional like the other bools: its element appears only when self_weight_activeSpecified
        /// is true.
        /// </summary>
        private bool self_weight_activeField;
        private bool self_weight_activeFieldSpecified;
        /// <summary>
        /// Each of the three factors has its own flag. For example, with only
        /// self_weight_factor_zSpecified set, only the z factor is written.
        /// </summary>
        private double self_weight_factor_xField;
        private bool self_weight_factor_xFieldSpecified;
        private double self_weight_factor_yField;
        private bool self_weight_factor_yFieldSpecified;
        private double self_weight_factor_zField;
        private bool self_weight_factor_zFieldSpecified;
        /// <summary>
        /// An int with a flag. Leaving static_analysis_settingsSpecified false omits the element
        /// entirely, rather than writing 0.
        /// </summary>
        private int static_analysis_settingsField;
        private bool static_analysis_settingsFieldSpecified;
        /// <summary>
        /// The last serialized member, at Order 11, with its own flag like the other optional
        /// bools.
        /// </summary>
        private bool to_solveField;
        private bool to_solveFieldSpecified;
        
        /// <summary>
        /// Order values 0 to 11 fix the child element sequence for writing and reading. Unqualified
        /// drops the type's namespace from child names.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string action_category {
            get { return this.action_categoryField; }
            set { this.action_categoryField = value; this.RaisePropertyChanged("action_category"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Assigning this does not set consider_initial_stateSpecified. Callers must set the flag
        /// too, or the value is not written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public bool consider_initial_state {
            get { return this.consider_initial_stateField; }
            set { this.consider_initial_stateField = value; this.RaisePropertyChanged("consider_initial_state"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer finds it through the
        /// Specified suffix and sets it true on reading when the element is present.
        /// </summary>
        [XmlIgnore]
        public bool consider_initial_stateSpecified {
            get { return this.consider_initial_stateFieldSpecified; }
            set { this.consider_initial_stateFieldSpecified = value; this.RaisePropertyChanged("consider_initial_stateSpecified"); }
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
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public bool self_weight_active {
            get { return this.self_weight_activeField; }
            set { this.self_weight_activeField = value; this.RaisePropertyChanged("self_weight_active"); }
        }
        
        [XmlIgnore]
        public bool self_weight_activeSpecified {
            get { return this.self_weight_activeFieldSpecified; }
            set { this.self_weight_activeFieldSpecified = value; this.RaisePropertyChanged("self_weight_activeSpecified"); }
        }
        
        /// <summary>
        /// Assigning 1.0 alone writes nothing. The element appears only after
        /// self_weight_factor_xSpecified is set to true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double self_weight_factor_x {
            get { return this.self_weight_factor_xField; }
            set { this.self_weight_factor_xField = value; this.RaisePropertyChanged("self_weight_factor_x"); }
        }
        
        [XmlIgnore]
        public bool self_weight_factor_xSpecified {
            get { return this.self_weight_factor_xFieldSpecified; }
            set { this.self_weight_factor_xFieldSpecified = value; this.RaisePropertyChanged("self_weight_factor_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double self_weight_factor_y {
            get { return this.self_weight_factor_yField; }
            set { this.self_weight_factor_yField = value; this.RaisePropertyChanged("self_weight_factor_y"); }
        }
        
        [XmlIgnore]
        public bool self_weight_factor_ySpecified {
            get { return this.self_weight_factor_yFieldSpecified; }
            set { this.self_weight_factor_yFieldSpecified = value; this.RaisePropertyChanged("self_weight_factor_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double self_weight_factor_z {
            get { return this.self_weight_factor_zField; }
            set { this.self_weight_factor_zField = value; this.RaisePropertyChanged("self_weight_factor_z"); }
        }
        
        [XmlIgnore]
        public bool self_weight_factor_zSpecified {
            get { return this.self_weight_factor_zFieldSpecified; }
            set { this.self_weight_factor_zFieldSpecified = value; this.RaisePropertyChanged("self_weight_factor_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int static_analysis_settings {
            get { return this.static_analysis_settingsField; }
            set { this.static_analysis_settingsField = value; this.RaisePropertyChanged("static_analysis_settings"); }
        }
        
        [XmlIgnore]
        public bool static_analysis_settingsSpecified {
            get { return this.static_analysis_settingsFieldSpecified; }
            set { this.static_analysis_settingsFieldSpecified = value; this.RaisePropertyChanged("static_analysis_settingsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public bool to_solve {
            get { return this.to_solveField; }
            set { this.to_solveField = value; this.RaisePropertyChanged("to_solve"); }
        }
        
        [XmlIgnore]
        public bool to_solveSpecified {
            get { return this.to_solveFieldSpecified; }
            set { this.to_solveFieldSpecified = value; this.RaisePropertyChanged("to_solveSpecified"); }
        }
        
        /// <summary>
        /// Raised after each store, even when the new value equals the old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Does nothing without subscribers. It is protected, so derived code can also raise it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against an unsubscribe on another thread between the null
            // check and the call.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
