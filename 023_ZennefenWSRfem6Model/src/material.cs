// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class material : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Reference-typed, so XmlSerializer leaves out a null comment. An empty string is still
        /// written, as an empty element.
        /// </summary>
        private string commentField;
        private material_definition_type definition_typeField;
        /// <summary>
        /// Starts false, so the enum's default zero value never reaches the XML unless a caller
        /// sets this to true alongside definition_type.
        /// </summary>
        private bool definition_typeFieldSpecified;
        private material_material_model material_modelField;
        private bool material_modelFieldSpecified;
        private string nameField;
        private int noField;
        /// <summary>
        /// Array of numbered rows. Each entry carries its own no and a nested material_temperature
        /// payload.
        /// </summary>
        private material_temperature_row[] temperatureField;
        private bool user_definedField;
        /// <summary>
        /// While this is false, a user_defined of false and an unset user_defined both produce no
        /// element. After reading XML, the flag tells the two apart.
        /// </summary>
        private bool user_definedFieldSpecified;
        
        /// <summary>
        /// Order values 0 to 6 follow declaration order, which is alphabetical by element name. A
        /// new element property needs an Order as well, because XmlSerializer rejects a type that
        /// mixes ordered and unordered element members.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public material_definition_type definition_type {
            get { return this.definition_typeField; }
            set { this.definition_typeField = value; this.RaisePropertyChanged("definition_type"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. XmlSerializer reads it by name to decide
        /// whether definition_type is written, and sets it to true when that element is present on
        /// read.
        /// </summary>
        [XmlIgnore]
        public bool definition_typeSpecified {
            get { return this.definition_typeFieldSpecified; }
            set { this.definition_typeFieldSpecified = value; this.RaisePropertyChanged("definition_typeSpecified"); }
        }
        
        /// <summary>
        /// An enum is written as the name of its member. If material_modelSpecified is true and the
        /// field holds a value that matches no member, serialization throws.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public material_material_model material_model {
            get { return this.material_modelField; }
            set { this.material_modelField = value; this.RaisePropertyChanged("material_model"); }
        }
        
        [XmlIgnore]
        public bool material_modelSpecified {
            get { return this.material_modelFieldSpecified; }
            set { this.material_modelFieldSpecified = value; this.RaisePropertyChanged("material_modelSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        /// <summary>
        /// no has no flag and is always written. A brand-new material with nothing assigned
        /// serializes to just a no element holding 0, since comment, name and temperature start
        /// null and every flag starts false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// XmlArray writes a temperature wrapper, and XmlArrayItem names each child
        /// material_temperature. A null array leaves out the wrapper entirely.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=5)]
        [XmlArrayItem("material_temperature", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public material_temperature_row[] temperature {
            get { return this.temperatureField; }
            set { this.temperatureField = value; this.RaisePropertyChanged("temperature"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public bool user_defined {
            get { return this.user_definedField; }
            set { this.user_definedField = value; this.RaisePropertyChanged("user_defined"); }
        }
        
        [XmlIgnore]
        public bool user_definedSpecified {
            get { return this.user_definedFieldSpecified; }
            set { this.user_definedFieldSpecified = value; this.RaisePropertyChanged("user_definedSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Every setter above calls this with its own property name, so listeners can tell a value
        /// change from a flag change.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
