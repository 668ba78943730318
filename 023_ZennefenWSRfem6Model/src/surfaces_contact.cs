// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_contact : object, INotifyPropertyChanged {
        
        /// <summary>
        /// comment and no have no Specified flag: no is always written, and comment is written only
        /// when it is not null.
        /// </summary>
        private string commentField;
        private int noField;
        /// <summary>
        /// surfaces_contact_type is stored here as an int number, not as an object, and its flag
        /// decides whether the element is written. A 0 with the flag false is dropped.
        /// </summary>
        private int surfaces_contact_typeField;
        private bool surfaces_contact_typeFieldSpecified;
        /// <summary>
        /// Each group array backs an int[] property for code and a string property for the
        /// serializer, so the two views of a group never drift apart.
        /// </summary>
        private int[] surfaces_group1Field;
        private int[] surfaces_group2Field;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int surfaces_contact_type {
            get { return this.surfaces_contact_typeField; }
            set { this.surfaces_contact_typeField = value; this.RaisePropertyChanged("surfaces_contact_type"); }
        }
        
        [XmlIgnore]
        public bool surfaces_contact_typeSpecified {
            get { return this.surfaces_contact_typeFieldSpecified; }
            set { this.surfaces_contact_typeFieldSpecified = value; this.RaisePropertyChanged("surfaces_contact_typeSpecified"); }
        }
        
        /// <summary>
        /// Element surfaces_group1 is serialized through this string. Reading formats the array
        /// with XsdIntList.Format; writing stores XsdIntList.Parse's result and raises the notice
        /// under the array's name.
        /// </summary>
        [XmlElement("surfaces_group1", Form=XmlSchemaForm.Unqualified, Order=3)]
        public string surfaces_group1_string {
            get { return XsdIntList.Format(this.surfaces_group1Field); }
            set { this.surfaces_group1Field = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces_group1"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML. The getter returns the stored array, so
        /// editing its items raises no notice.
        /// </summary>
        [XmlIgnore]
        public int[] surfaces_group1 {
            get { return this.surfaces_group1Field; }
            set { this.surfaces_group1Field = value; this.RaisePropertyChanged("surfaces_group1"); }
        }
        
        /// <summary>
        /// Follows the same scheme as group 1, under element surfaces_group2 at Order 4, directly
        /// after group 1.
        /// </summary>
        [XmlElement("surfaces_group2", Form=XmlSchemaForm.Unqualified, Order=4)]
        public string surfaces_group2_string {
            get { return XsdIntList.Format(this.surfaces_group2Field); }
            set { this.surfaces_group2Field = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces_group2"); }
        }
        
        [XmlIgnore]
        public int[] surfaces_group2 {
            get { return this.surfaces_group2Field; }
            set { this.surfaces_group2Field = value; this.RaisePropertyChanged("surfaces_group2"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the event to a local before testing it for null, then calls listeners
        /// synchronously once per assignment.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
