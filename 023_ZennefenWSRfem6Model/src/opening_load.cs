// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class opening_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The comment is omitted from the XML while it is null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Here coordinate_system is text with no Specified flag, unlike in solid_load, where it is
        /// an int with one. A null value is simply left out of the XML.
        /// </summary>
        private string coordinate_systemField;
        /// <summary>
        /// load_case pairs with load_caseFieldSpecified. The number alone cannot say whether the
        /// element was present, since 0 is also the default.
        /// </summary>
        private int load_caseField;
        private bool load_caseFieldSpecified;
        /// <summary>
        /// load_direction, load_distribution and load_type are each written only while their own
        /// ...FieldSpecified flag is true. A value that was set without its flag is dropped on
        /// serialization.
        /// </summary>
        private opening_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private opening_load_load_distribution load_distributionField;
        private bool load_distributionFieldSpecified;
        private opening_load_load_type load_typeField;
        private bool load_typeFieldSpecified;
        /// <summary>
        /// magnitude follows the same pair scheme. Example: magnitude = 5.0 with magnitudeSpecified
        /// true writes a magnitude element sixth in sequence, after load_type and before no.
        /// </summary>
        private double magnitudeField;
        private bool magnitudeFieldSpecified;
        /// <summary>
        /// no has no flag, so it appears in every serialized opening_load, as 0 if it was never
        /// assigned.
        /// </summary>
        private int noField;
        /// <summary>
        /// Shared by openings_string and openings. Assigning either view replaces this array.
        /// </summary>
        private int[] openingsField;
        
        /// <summary>
        /// The Order values run without gaps from 0 to 8 and set the element sequence. Inserting an
        /// element means renumbering, because XmlSerializer requires Order on all serialized
        /// members once one has it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// Assigning load_case leaves load_caseSpecified unchanged. Set both for the value to reach
        /// the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int load_case {
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        /// <summary>
        /// Not serialized itself. XmlSerializer reads it before writing load_case and sets it to
        /// true when reading a document that contains load_case.
        /// </summary>
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        /// <summary>
        /// The element name and the change name are both load_direction. Its flag's change is
        /// reported separately as load_directionSpecified.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public opening_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public opening_load_load_distribution load_distribution {
            get { return this.load_distributionField; }
            set { this.load_distributionField = value; this.RaisePropertyChanged("load_distribution"); }
        }
        
        [XmlIgnore]
        public bool load_distributionSpecified {
            get { return this.load_distributionFieldSpecified; }
            set { this.load_distributionFieldSpecified = value; this.RaisePropertyChanged("load_distributionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public opening_load_load_type load_type {
            get { return this.load_typeField; }
            set { this.load_typeField = value; this.RaisePropertyChanged("load_type"); }
        }
        
        [XmlIgnore]
        public bool load_typeSpecified {
            get { return this.load_typeFieldSpecified; }
            set { this.load_typeFieldSpecified = value; this.RaisePropertyChanged("load_typeSpecified"); }
        }
        
        /// <summary>
        /// Reading a document without a magnitude element leaves magnitude at 0 and
        /// magnitudeSpecified false, which is how absence is told apart from an explicit 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double magnitude {
            get { return this.magnitudeField; }
            set { this.magnitudeField = value; this.RaisePropertyChanged("magnitude"); }
        }
        
        [XmlIgnore]
        public bool magnitudeSpecified {
            get { return this.magnitudeFieldSpecified; }
            set { this.magnitudeFieldSpecified = value; this.RaisePropertyChanged("magnitudeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Serialized under the element name openings. Each write calls XsdIntList.Format on the
        /// current array, so the text always reflects the array as it is at that moment.
        /// </summary>
        [XmlElement("openings", Form=XmlSchemaForm.Unqualified, Order=8)]
        public string openings_string {
            get { return XsdIntList.Format(this.openingsField); }
            // The setter replaces the array with what XsdIntList.Parse returns and reports the
            // change as "openings", the same name the array property uses.
            set { this.openingsField = XsdIntList.Parse(value); this.RaisePropertyChanged("openings"); }
        }
        
        /// <summary>
        /// Returns the stored array reference. Element edits through it raise no change event but
        /// still show up in the next serialization.
        /// </summary>
        [XmlIgnore]
        public int[] openings {
            get { return this.openingsField; }
            set { this.openingsField = value; this.RaisePropertyChanged("openings"); }
        }
        
        /// <summary>
        /// Delivered synchronously from each setter, once per assignment and with no comparison to
        /// the old value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the null check and the call on the same delegate, even if
            // handlers are removed concurrently.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
