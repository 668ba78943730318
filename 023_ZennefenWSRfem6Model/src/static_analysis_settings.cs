// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_settings : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Backing value for analysis_type; it is written to XML only while
        /// analysis_typeFieldSpecified is true, so a value assigned without the flag is silently
        /// left out of the serialized element.
        /// </summary>
        private static_analysis_settings_analysis_type analysis_typeField;
        private bool analysis_typeFieldSpecified;
        private string commentField;
        private bool exceptional_handling_enabledField;
        private bool exceptional_handling_enabledFieldSpecified;
        private int max_number_of_iterationsField;
        private bool max_number_of_iterationsFieldSpecified;
        /// <summary>
        /// Unlike the other value fields, noField has no Specified partner, so XmlSerializer always
        /// writes the no element, emitting 0 when it was never assigned.
        /// </summary>
        private int noField;
        private int number_of_iterations_for_loading_prestressField;
        private bool number_of_iterations_for_loading_prestressFieldSpecified;
        private int number_of_load_incrementsField;
        private bool number_of_load_incrementsFieldSpecified;
        
        /// <summary>
        /// The Order values 0 to 6 fix the element sequence in the serialized XML; XmlSerializer
        /// rejects a type where some serialized members carry Order and others do not, so any new
        /// element member needs its own Order value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public static_analysis_settings_analysis_type analysis_type {
            get { return this.analysis_typeField; }
            // The setter raises PropertyChanged on every assignment, even when the new value
            // equals the old one, and it does not touch analysis_typeSpecified.
            set { this.analysis_typeField = value; this.RaisePropertyChanged("analysis_type"); }
        }
        
        /// <summary>
        /// XmlSerializer links this flag to analysis_type by the Specified name suffix, and
        /// XmlIgnore keeps the flag from becoming an element itself. On reading, the flag becomes
        /// true only when the analysis_type element is present.
        /// </summary>
        [XmlIgnore]
        public bool analysis_typeSpecified {
            get { return this.analysis_typeFieldSpecified; }
            set { this.analysis_typeFieldSpecified = value; this.RaisePropertyChanged("analysis_typeSpecified"); }
        }
        
        /// <summary>
        /// comment has no Specified flag; a null string is left out of the output, while an empty
        /// string is written as an empty element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public bool exceptional_handling_enabled {
            get { return this.exceptional_handling_enabledField; }
            set { this.exceptional_handling_enabledField = value; this.RaisePropertyChanged("exceptional_handling_enabled"); }
        }
        
        [XmlIgnore]
        public bool exceptional_handling_enabledSpecified {
            get { return this.exceptional_handling_enabledFieldSpecified; }
            set { this.exceptional_handling_enabledFieldSpecified = value; this.RaisePropertyChanged("exceptional_handling_enabledSpecified"); }
        }
        
        /// <summary>
        /// Example: setting max_number_of_iterations to 50 while max_number_of_iterationsSpecified
        /// stays false sends no max_number_of_iterations element, and the receiving side keeps its
        /// own value; both properties must be set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int max_number_of_iterations {
            get { return this.max_number_of_iterationsField; }
            set { this.max_number_of_iterationsField = value; this.RaisePropertyChanged("max_number_of_iterations"); }
        }
        
        [XmlIgnore]
        public bool max_number_of_iterationsSpecified {
            get { return this.max_number_of_iterationsFieldSpecified; }
            set { this.max_number_of_iterationsFieldSpecified = value; this.RaisePropertyChanged("max_number_of_iterationsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int number_of_iterations_for_loading_prestress {
            get { return this.number_of_iterations_for_loading_prestressField; }
            set { this.number_of_iterations_for_loading_prestressField = value; this.RaisePropertyChanged("number_of_iterations_for_loading_prestress"); }
        }
        
        [XmlIgnore]
        public bool number_of_iterations_for_loading_prestressSpecified {
            get { return this.number_of_iterations_for_loading_prestressFieldSpecified; }
            set { this.number_of_iterations_for_loading_prestressFieldSpecified = value; this.RaisePropertyChanged("number_of_iterations_for_loading_prestressSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int number_of_load_increments {
            get { return this.number_of_load_incrementsField; }
            set { this.number_of_load_incrementsField = value; this.RaisePropertyChanged("number_of_load_increments"); }
        }
        
        [XmlIgnore]
        public bool number_of_load_incrementsSpecified {
            get { return this.number_of_load_incrementsFieldSpecified; }
            set { this.number_of_load_incrementsFieldSpecified = value; this.RaisePropertyChanged("number_of_load_incrementsSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copying the delegate into a local first means a handler removed on another thread
        /// between the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
