// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Most settings here are ints paired with a Specified flag, so an unset value and a
        /// deliberate 0 can be told apart. While a flag is false, its int is left out of the XML.
        /// </summary>
        private int aluminum_effective_lengthsField;
        private bool aluminum_effective_lengthsFieldSpecified;
        private string commentField;
        /// <summary>
        /// A plain bool, so false and never-set look alike unless
        /// design_properties_activatedSpecified is checked.
        /// </summary>
        private bool design_properties_activatedField;
        private bool design_properties_activatedFieldSpecified;
        private int member_aluminum_design_uls_configurationField;
        private bool member_aluminum_design_uls_configurationFieldSpecified;
        private int member_steel_design_uls_configurationField;
        private bool member_steel_design_uls_configurationFieldSpecified;
        private int member_timber_design_uls_configurationField;
        private bool member_timber_design_uls_configurationFieldSpecified;
        /// <summary>
        /// Single store behind both members and members_string. With no Specified flag, whether it
        /// appears in the XML rests on what XsdIntList.Format returns for it.
        /// </summary>
        private int[] membersField;
        private int moisture_class_timber_designField;
        private bool moisture_class_timber_designFieldSpecified;
        /// <summary>
        /// name and comment are strings without flags, and XmlSerializer skips each while it is
        /// null.
        /// </summary>
        private string nameField;
        /// <summary>
        /// no is the one value-typed field with no Specified partner, so it is always written, as 0
        /// when never set.
        /// </summary>
        private int noField;
        private int service_class_timber_designField;
        private bool service_class_timber_designFieldSpecified;
        private int service_conditions_timber_designField;
        private bool service_conditions_timber_designFieldSpecified;
        /// <summary>
        /// set_type starts at the enum's zero value and is only written once set_typeSpecified is
        /// true. XmlSerializer rejects incoming text that matches no member of the enum.
        /// </summary>
        private member_set_set_type set_typeField;
        private bool set_typeFieldSpecified;
        private int steel_boundary_conditionsField;
        private bool steel_boundary_conditionsFieldSpecified;
        private int steel_effective_lengthsField;
        private bool steel_effective_lengthsFieldSpecified;
        private int stress_analysis_configurationField;
        private bool stress_analysis_configurationFieldSpecified;
        private int supportField;
        private bool supportFieldSpecified;
        private int timber_effective_lengthsField;
        private bool timber_effective_lengthsFieldSpecified;
        
        /// <summary>
        /// Order numbers run 0 to 17 in the same sequence as the fields and set the element order
        /// both written and expected on reading. Inserting a member means giving it a number and
        /// shifting those after it, since XmlSerializer won't accept ordered and unordered members
        /// together.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int aluminum_effective_lengths {
            get { return this.aluminum_effective_lengthsField; }
            // Every setter stores first and then raises PropertyChanged, even if the new value
            // equals the old one.
            set { this.aluminum_effective_lengthsField = value; this.RaisePropertyChanged("aluminum_effective_lengths"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer pairs it with
        /// aluminum_effective_lengths by the XSpecified name pattern, checking it before writing
        /// and setting it to true when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool aluminum_effective_lengthsSpecified {
            get { return this.aluminum_effective_lengthsFieldSpecified; }
            // Fires its own notification, so assigning a value and its flag produces two events in
            // the order the setters are called.
            set { this.aluminum_effective_lengthsFieldSpecified = value; this.RaisePropertyChanged("aluminum_effective_lengthsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public bool design_properties_activated {
            get { return this.design_properties_activatedField; }
            // Assigning design_properties_activated doesn't set its flag. A caller sending true or
            // false must also set design_properties_activatedSpecified.
            set { this.design_properties_activatedField = value; this.RaisePropertyChanged("design_properties_activated"); }
        }
        
        [XmlIgnore]
        public bool design_properties_activatedSpecified {
            get { return this.design_properties_activatedFieldSpecified; }
            set { this.design_properties_activatedFieldSpecified = value; this.RaisePropertyChanged("design_properties_activatedSpecified"); }
        }
        
        /// <summary>
        /// The three design configuration ints are independent. Nothing here stops more than one
        /// being set at once or checks that a value is positive.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int member_aluminum_design_uls_configuration {
            get { return this.member_aluminum_design_uls_configurationField; }
            set { this.member_aluminum_design_uls_configurationField = value; this.RaisePropertyChanged("member_aluminum_design_uls_configuration"); }
        }
        
        [XmlIgnore]
        public bool member_aluminum_design_uls_configurationSpecified {
            get { return this.member_aluminum_design_uls_configurationFieldSpecified; }
            set { this.member_aluminum_design_uls_configurationFieldSpecified = value; this.RaisePropertyChanged("member_aluminum_design_uls_configurationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int member_steel_design_uls_configuration {
            get { return this.member_steel_design_uls_configurationField; }
            set { this.member_steel_design_uls_configurationField = value; this.RaisePropertyChanged("member_steel_design_uls_configuration"); }
        }
        
        [XmlIgnore]
        public bool member_steel_design_uls_configurationSpecified {
            get { return this.member_steel_design_uls_configurationFieldSpecified; }
            set { this.member_steel_design_uls_configurationFieldSpecified = value; this.RaisePropertyChanged("member_steel_design_uls_configurationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int member_timber_design_uls_configuration {
            get { return this.member_timber_design_uls_configurationField; }
            set { this.member_timber_design_uls_configurationField = value; this.RaisePropertyChanged("member_timber_design_uls_configuration"); }
        }
        
        [XmlIgnore]
        public bool member_timber_design_uls_configurationSpecified {
            get { return this.member_timber_design_uls_configurationFieldSpecified; }
            set { this.member_timber_design_uls_configurationFieldSpecified = value; this.RaisePropertyChanged("member_timber_design_uls_configurationSpecified"); }
        }
        
        /// <summary>
        /// XmlSerializer sees this string under the element name members, not the ignored int
        /// array. Each read formats the current array afresh through XsdIntList.Format, so in-place
        /// edits to the array show up in the next write without raising any event.
        /// </summary>
        [XmlElement("members", Form=XmlSchemaForm.Unqualified, Order=6)]
        public string members_string {
            get { return XsdIntList.Format(this.membersField); }
            // Replaces the array with the parsed result and notifies under members, so a listener
            // on the array learns of changes arriving through XML. No event is ever raised under
            // the name members_string.
            set { this.membersField = XsdIntList.Parse(value); this.RaisePropertyChanged("members"); }
        }
        
        /// <summary>
        /// Hidden from XmlSerializer, so members_string is its only route into and out of XML.
        /// </summary>
        [XmlIgnore]
        public int[] members {
            get { return this.membersField; }
            // Keeps the caller's array reference, so the caller's later edits to it change this
            // set's members with no notification.
            set { this.membersField = value; this.RaisePropertyChanged("members"); }
        }
        
        /// <summary>
        /// moisture_class_timber_design, service_class_timber_design and
        /// service_conditions_timber_design are plain ints with flags. No range is checked, so any
        /// int, negative included, is stored and sent once flagged.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int moisture_class_timber_design {
            get { return this.moisture_class_timber_designField; }
            set { this.moisture_class_timber_designField = value; this.RaisePropertyChanged("moisture_class_timber_design"); }
        }
        
        [XmlIgnore]
        public bool moisture_class_timber_designSpecified {
            get { return this.moisture_class_timber_designFieldSpecified; }
            set { this.moisture_class_timber_designFieldSpecified = value; this.RaisePropertyChanged("moisture_class_timber_designSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("name"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int service_class_timber_design {
            get { return this.service_class_timber_designField; }
            set { this.service_class_timber_designField = value; this.RaisePropertyChanged("service_class_timber_design"); }
        }
        
        [XmlIgnore]
        public bool service_class_timber_designSpecified {
            get { return this.service_class_timber_designFieldSpecified; }
            set { this.service_class_timber_designFieldSpecified = value; this.RaisePropertyChanged("service_class_timber_designSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int service_conditions_timber_design {
            get { return this.service_conditions_timber_designField; }
            set { this.service_conditions_timber_designField = value; this.RaisePropertyChanged("service_conditions_timber_design"); }
        }
        
        [XmlIgnore]
        public bool service_conditions_timber_designSpecified {
            get { return this.service_conditions_timber_designFieldSpecified; }
            set { this.service_conditions_timber_designFieldSpecified = value; this.RaisePropertyChanged("service_conditions_timber_designSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public member_set_set_type set_type {
            get { return this.set_typeField; }
            set { this.set_typeField = value; this.RaisePropertyChanged("set_type"); }
        }
        
        [XmlIgnore]
        public bool set_typeSpecified {
            get { return this.set_typeFieldSpecified; }
            set { this.set_typeFieldSpecified = value; this.RaisePropertyChanged("set_typeSpecified"); }
        }
        
        /// <summary>
        /// steel_boundary_conditions, steel_effective_lengths and timber_effective_lengths are
        /// independent ints, like aluminum_effective_lengths. The class keeps no link between them
        /// and set_type or design_properties_activated.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int steel_boundary_conditions {
            get { return this.steel_boundary_conditionsField; }
            set { this.steel_boundary_conditionsField = value; this.RaisePropertyChanged("steel_boundary_conditions"); }
        }
        
        [XmlIgnore]
        public bool steel_boundary_conditionsSpecified {
            get { return this.steel_boundary_conditionsFieldSpecified; }
            set { this.steel_boundary_conditionsFieldSpecified = value; this.RaisePropertyChanged("steel_boundary_conditionsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public int steel_effective_lengths {
            get { return this.steel_effective_lengthsField; }
            set { this.steel_effective_lengthsField = value; this.RaisePropertyChanged("steel_effective_lengths"); }
        }
        
        [XmlIgnore]
        public bool steel_effective_lengthsSpecified {
            get { return this.steel_effective_lengthsFieldSpecified; }
            set { this.steel_effective_lengthsFieldSpecified = value; this.RaisePropertyChanged("steel_effective_lengthsSpecified"); }
        }
        
        /// <summary>
        /// stress_analysis_configuration is another flagged int. A value assigned without its flag
        /// is held in memory but never reaches the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public int stress_analysis_configuration {
            get { return this.stress_analysis_configurationField; }
            set { this.stress_analysis_configurationField = value; this.RaisePropertyChanged("stress_analysis_configuration"); }
        }
        
        [XmlIgnore]
        public bool stress_analysis_configurationSpecified {
            get { return this.stress_analysis_configurationFieldSpecified; }
            set { this.stress_analysis_configurationFieldSpecified = value; this.RaisePropertyChanged("stress_analysis_configurationSpecified"); }
        }
        
        /// <summary>
        /// support follows the same pattern: a 0 is only sent while supportSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public int support {
            get { return this.supportField; }
            set { this.supportField = value; this.RaisePropertyChanged("support"); }
        }
        
        [XmlIgnore]
        public bool supportSpecified {
            get { return this.supportFieldSpecified; }
            set { this.supportFieldSpecified = value; this.RaisePropertyChanged("supportSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public int timber_effective_lengths {
            get { return this.timber_effective_lengthsField; }
            set { this.timber_effective_lengthsField = value; this.RaisePropertyChanged("timber_effective_lengths"); }
        }
        
        [XmlIgnore]
        public bool timber_effective_lengthsSpecified {
            get { return this.timber_effective_lengthsFieldSpecified; }
            set { this.timber_effective_lengthsFieldSpecified = value; this.RaisePropertyChanged("timber_effective_lengthsSpecified"); }
        }
        
        /// <summary>
        /// Raised by every setter, flags included, with members_string reporting under the name
        /// members.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so other parts of this partial class or a subclass can raise the event as
        /// well.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local means the null check and the call use the same
            // handler list, even if another thread unsubscribes in between.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread before the setter returns,
                // with this object as sender.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
