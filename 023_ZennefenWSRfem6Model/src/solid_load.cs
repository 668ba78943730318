// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The comment is omitted from the XML while it is null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Here coordinate_system is an int with a presence flag, unlike the text coordinate_system
        /// in opening_load.
        /// </summary>
        private int coordinate_systemField;
        private bool coordinate_systemFieldSpecified;
        /// <summary>
        /// gas_behaviour and gas_magnitude form their own value-and-flag pairs, separate from
        /// uniform_magnitude at the end, so each magnitude can be present without the other.
        /// </summary>
        private solid_load_gas_behaviour gas_behaviourField;
        private bool gas_behaviourFieldSpecified;
        private double gas_magnitudeField;
        private bool gas_magnitudeFieldSpecified;
        /// <summary>
        /// load_case and the three load_ settings below it each need their flag set to true to be
        /// serialized.
        /// </summary>
        private int load_caseField;
        private bool load_caseFieldSpecified;
        private solid_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private solid_load_load_distribution load_distributionField;
        private bool load_distributionFieldSpecified;
        private solid_load_load_type load_typeField;
        private bool load_typeFieldSpecified;
        /// <summary>
        /// no has no flag and appears in every serialized solid_load.
        /// </summary>
        private int noField;
        /// <summary>
        /// Shared by solids_string and solids.
        /// </summary>
        private int[] solidsField;
        /// <summary>
        /// uniform_magnitude is written last in the sequence, only while its flag is true.
        /// </summary>
        private double uniform_magnitudeField;
        private bool uniform_magnitudeFieldSpecified;
        
        /// <summary>
        /// The Order values 0 to 10 fix the element sequence. A new serialized member must get its
        /// own Order value, because XmlSerializer requires Order on all members once any has it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Assigning coordinate_system does not set coordinate_systemSpecified. Without the flag,
        /// the element is dropped on write.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer finds it by the Specified suffix
        /// and sets it to true when coordinate_system is read.
        /// </summary>
        [XmlIgnore]
        public bool coordinate_systemSpecified {
            get { return this.coordinate_systemFieldSpecified; }
            set { this.coordinate_systemFieldSpecified = value; this.RaisePropertyChanged("coordinate_systemSpecified"); }
        }
        
        /// <summary>
        /// gas_behaviour is written only while gas_behaviourSpecified is true. Otherwise the
        /// element is left out.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public solid_load_gas_behaviour gas_behaviour {
            get { return this.gas_behaviourField; }
            set { this.gas_behaviourField = value; this.RaisePropertyChanged("gas_behaviour"); }
        }
        
        [XmlIgnore]
        public bool gas_behaviourSpecified {
            get { return this.gas_behaviourFieldSpecified; }
            set { this.gas_behaviourFieldSpecified = value; this.RaisePropertyChanged("gas_behaviourSpecified"); }
        }
        
        /// <summary>
        /// Example: gas_magnitude = 1.5 with its flag true and uniform_magnitudeSpecified false
        /// writes gas_magnitude third in sequence and no uniform_magnitude element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double gas_magnitude {
            get { return this.gas_magnitudeField; }
            set { this.gas_magnitudeField = value; this.RaisePropertyChanged("gas_magnitude"); }
        }
        
        [XmlIgnore]
        public bool gas_magnitudeSpecified {
            get { return this.gas_magnitudeFieldSpecified; }
            set { this.gas_magnitudeFieldSpecified = value; this.RaisePropertyChanged("gas_magnitudeSpecified"); }
        }
        
        /// <summary>
        /// Reading a document without load_case leaves load_case 0 and load_caseSpecified false,
        /// which is how absence is distinguished from 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int load_case {
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        /// <summary>
        /// load_direction is serialized fifth in sequence, only while load_directionSpecified is
        /// true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public solid_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        /// <summary>
        /// load_distribution is dropped on write when its flag is false, even if a value was
        /// assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public solid_load_load_distribution load_distribution {
            get { return this.load_distributionField; }
            set { this.load_distributionField = value; this.RaisePropertyChanged("load_distribution"); }
        }
        
        [XmlIgnore]
        public bool load_distributionSpecified {
            get { return this.load_distributionFieldSpecified; }
            set { this.load_distributionFieldSpecified = value; this.RaisePropertyChanged("load_distributionSpecified"); }
        }
        
        /// <summary>
        /// load_type is written seventh in sequence, under the same flag rule as the other
        /// settings.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public solid_load_load_type load_type {
            get { return this.load_typeField; }
            set { this.load_typeField = value; this.RaisePropertyChanged("load_type"); }
        }
        
        [XmlIgnore]
        public bool load_typeSpecified {
            get { return this.load_typeFieldSpecified; }
            set { this.load_typeFieldSpecified = value; this.RaisePropertyChanged("load_typeSpecified"); }
        }
        
        /// <summary>
        /// no is written after the load settings and before solids, with no flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Serialized under the element name solids. The getter formats the current array on each
        /// call.
        /// </summary>
        [XmlElement("solids", Form=XmlSchemaForm.Unqualified, Order=9)]
        public string solids_string {
            get { return XsdIntList.Format(this.solidsField); }
            // Parses the text into a new array and reports "solids", the same name as the array
            // property.
            set { this.solidsField = XsdIntList.Parse(value); this.RaisePropertyChanged("solids"); }
        }
        
        [XmlIgnore]
        public int[] solids {
            // Returns the stored array itself. Changing its elements raises no PropertyChanged but
            // does change the next serialized text.
            get { return this.solidsField; }
            set { this.solidsField = value; this.RaisePropertyChanged("solids"); }
        }
        
        /// <summary>
        /// uniform_magnitude is the last element, at Order 10, and is written only while
        /// uniform_magnitudeSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double uniform_magnitude {
            get { return this.uniform_magnitudeField; }
            set { this.uniform_magnitudeField = value; this.RaisePropertyChanged("uniform_magnitude"); }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with uniform_magnitude by its Specified suffix. The flag
        /// is false until it is set or a read finds the element.
        /// </summary>
        [XmlIgnore]
        public bool uniform_magnitudeSpecified {
            get { return this.uniform_magnitudeFieldSpecified; }
            set { this.uniform_magnitudeFieldSpecified = value; this.RaisePropertyChanged("uniform_magnitudeSpecified"); }
        }
        
        /// <summary>
        /// Raised once per assignment from any setter, with no check for an unchanged value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Taking a local copy first means a concurrent unsubscribe between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the caller's thread, after the field has been
                // updated.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
