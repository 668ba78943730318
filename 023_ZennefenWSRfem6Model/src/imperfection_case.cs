// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class imperfection_case : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Both assignment lists are kept as int arrays and reach the XML only through the string
        /// properties built by XsdIntList.
        /// </summary>
        private int[] assigned_to_load_casesField;
        private int[] assigned_to_load_combinationsField;
        private string commentField;
        private imperfection_case_imperfection_cases_items_row[] imperfection_cases_itemsField;
        private bool is_activeField;
        private bool is_activeFieldSpecified;
        private string nameField;
        private int noField;
        private imperfection_case_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// The serializer writes this string under the element name assigned_to_load_cases. The
        /// getter calls XsdIntList.Format on each read, and the setter replaces the array with
        /// XsdIntList.Parse of the text.
        /// </summary>
        [XmlElement("assigned_to_load_cases", Form=XmlSchemaForm.Unqualified, Order=0)]
        public string assigned_to_load_cases_string {
            get { return XsdIntList.Format(this.assigned_to_load_casesField); }
            // Raises assigned_to_load_cases instead of the string property's own name, matching
            // the int[] setter so both views report one change name.
            set { this.assigned_to_load_casesField = XsdIntList.Parse(value); this.RaisePropertyChanged("assigned_to_load_cases"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps this array out of the XML, since the string view above already carries
        /// the same field. Assigning it stores the caller's array itself.
        /// </summary>
        [XmlIgnore]
        public int[] assigned_to_load_cases {
            get { return this.assigned_to_load_casesField; }
            set { this.assigned_to_load_casesField = value; this.RaisePropertyChanged("assigned_to_load_cases"); }
        }
        
        /// <summary>
        /// Same string-to-array pairing as assigned_to_load_cases, at Order 1, under the element
        /// name assigned_to_load_combinations.
        /// </summary>
        [XmlElement("assigned_to_load_combinations", Form=XmlSchemaForm.Unqualified, Order=1)]
        public string assigned_to_load_combinations_string {
            get { return XsdIntList.Format(this.assigned_to_load_combinationsField); }
            set { this.assigned_to_load_combinationsField = XsdIntList.Parse(value); this.RaisePropertyChanged("assigned_to_load_combinations"); }
        }
        
        [XmlIgnore]
        public int[] assigned_to_load_combinations {
            get { return this.assigned_to_load_combinationsField; }
            set { this.assigned_to_load_combinationsField = value; this.RaisePropertyChanged("assigned_to_load_combinations"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Rows are wrapped in an imperfection_cases_items element, with each entry named
        /// imperfection_case_imperfection_cases_items. IsNullable false gives a null entry no
        /// xsi:nil element.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=3)]
        [XmlArrayItem("imperfection_case_imperfection_cases_items", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public imperfection_case_imperfection_cases_items_row[] imperfection_cases_items {
            get { return this.imperfection_cases_itemsField; }
            set { this.imperfection_cases_itemsField = value; this.RaisePropertyChanged("imperfection_cases_items"); }
        }
        
        /// <summary>
        /// is_active is written only when is_activeSpecified is true. Setting is_active = true
        /// without the flag leaves the element out, and deserializing that XML leaves is_active at
        /// its default false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public bool is_active {
            get { return this.is_activeField; }
            set { this.is_activeField = value; this.RaisePropertyChanged("is_active"); }
        }
        
        [XmlIgnore]
        public bool is_activeSpecified {
            get { return this.is_activeFieldSpecified; }
            set { this.is_activeFieldSpecified = value; this.RaisePropertyChanged("is_activeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        /// <summary>
        /// no is always written because it is an int with no flag, so an unassigned case serializes
        /// as 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// type defaults to the enum's zero value and is written only while typeSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public imperfection_case_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the event to a local before the null test. Every setter calls it after storing,
        /// even when the value is unchanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
