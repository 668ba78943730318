// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// comment and coordinate_system are plain string references with no flag. null means
        /// absent, and XmlSerializer omits the element for a null string.
        /// </summary>
        private string commentField;
        private string coordinate_systemField;
        /// <summary>
        /// From count_n on, each value-typed field has a FieldSpecified flag beside it, because an
        /// int, double, bool or enum can never be null. The flag alone records whether the value
        /// takes part in the XML.
        /// </summary>
        private int count_nField;
        private bool count_nFieldSpecified;
        /// <summary>
        /// Each of the three distance values is kept on its own. Nothing in this class checks their
        /// order against each other or their range, so any double is stored and serialized as
        /// given.
        /// </summary>
        private double distance_a_absoluteField;
        private bool distance_a_absoluteFieldSpecified;
        private double distance_b_absoluteField;
        private bool distance_b_absoluteFieldSpecified;
        private double distance_c_absoluteField;
        private bool distance_c_absoluteFieldSpecified;
        /// <summary>
        /// The four form-finding enum fields each hold the enum value 0 until they are set or read.
        /// The flag next to each one decides whether that value is written.
        /// </summary>
        private member_set_load_form_finding_definition_type form_finding_definition_typeField;
        private bool form_finding_definition_typeFieldSpecified;
        private member_set_load_form_finding_force_definition form_finding_force_definitionField;
        private bool form_finding_force_definitionFieldSpecified;
        private member_set_load_form_finding_geometry_definition form_finding_geometry_definitionField;
        private bool form_finding_geometry_definitionFieldSpecified;
        private member_set_load_form_finding_internal_force form_finding_internal_forceField;
        private bool form_finding_internal_forceFieldSpecified;
        private double form_finding_magnitude_absoluteField;
        private bool form_finding_magnitude_absoluteFieldSpecified;
        /// <summary>
        /// This bool has its own Specified flag, which gives three states: absent, false and true.
        /// A false value is written only when its flag is set.
        /// </summary>
        private bool form_finding_magnitude_is_defined_as_relativeField;
        private bool form_finding_magnitude_is_defined_as_relativeFieldSpecified;
        /// <summary>
        /// The relative and absolute form-finding magnitudes are both stored and serialized side by
        /// side. The bool above does not select or clear either of them in this class.
        /// </summary>
        private double form_finding_magnitude_relativeField;
        private bool form_finding_magnitude_relativeFieldSpecified;
        private int load_caseField;
        private bool load_caseFieldSpecified;
        private member_set_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private member_set_load_load_distribution load_distributionField;
        private bool load_distributionFieldSpecified;
        private member_set_load_load_type load_typeField;
        private bool load_typeFieldSpecified;
        /// <summary>
        /// Each of magnitude, magnitude_1 to magnitude_3, magnitude_delta_t and magnitude_t_c has
        /// its own flag. Setting one magnitude to true-specified leaves the others absent.
        /// </summary>
        private double magnitudeField;
        private bool magnitudeFieldSpecified;
        private double magnitude_1Field;
        private bool magnitude_1FieldSpecified;
        private double magnitude_2Field;
        private bool magnitude_2FieldSpecified;
        private double magnitude_3Field;
        private bool magnitude_3FieldSpecified;
        private double magnitude_delta_tField;
        private bool magnitude_delta_tFieldSpecified;
        private double magnitude_t_cField;
        private bool magnitude_t_cFieldSpecified;
        /// <summary>
        /// This one array field backs both the member_sets and member_sets_string properties below.
        /// It is null until one of them is assigned.
        /// </summary>
        private int[] member_setsField;
        /// <summary>
        /// no has no Specified flag, so its element is always written, as 0 when never set.
        /// </summary>
        private int noField;
        
        /// <summary>
        /// Order is the element's place in the serialized sequence and runs 0 to 24 in this class.
        /// XmlSerializer needs Order on every serialized member once one uses it, so a new element
        /// needs its own free number. Unqualified writes the child element without the type's
        /// namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            // Each setter stores first and then raises PropertyChanged. A handler that reads the
            // property back therefore sees the new value.
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int count_n {
            get { return this.count_nField; }
            // Assigning count_n does not set count_nSpecified. Unless the caller also sets that
            // flag to true, the serializer drops count_n and the value is lost on the way out.
            set { this.count_nField = value; this.RaisePropertyChanged("count_n"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. XmlSerializer still links it to count_n by the
        /// Specified suffix: it reads the flag when writing and sets it to true when the count_n
        /// element is read.
        /// </summary>
        [XmlIgnore]
        public bool count_nSpecified {
            get { return this.count_nFieldSpecified; }
            set { this.count_nFieldSpecified = value; this.RaisePropertyChanged("count_nSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double distance_a_absolute {
            get { return this.distance_a_absoluteField; }
            // A value set here is written only while distance_a_absoluteSpecified is true.
            // Clearing the flag hides the value from the XML without resetting it.
            set { this.distance_a_absoluteField = value; this.RaisePropertyChanged("distance_a_absolute"); }
        }
        
        [XmlIgnore]
        public bool distance_a_absoluteSpecified {
            get { return this.distance_a_absoluteFieldSpecified; }
            set { this.distance_a_absoluteFieldSpecified = value; this.RaisePropertyChanged("distance_a_absoluteSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double distance_b_absolute {
            get { return this.distance_b_absoluteField; }
            set { this.distance_b_absoluteField = value; this.RaisePropertyChanged("distance_b_absolute"); }
        }
        
        [XmlIgnore]
        public bool distance_b_absoluteSpecified {
            get { return this.distance_b_absoluteFieldSpecified; }
            set { this.distance_b_absoluteFieldSpecified = value; this.RaisePropertyChanged("distance_b_absoluteSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double distance_c_absolute {
            get { return this.distance_c_absoluteField; }
            set { this.distance_c_absoluteField = value; this.RaisePropertyChanged("distance_c_absolute"); }
        }
        
        [XmlIgnore]
        public bool distance_c_absoluteSpecified {
            get { return this.distance_c_absoluteFieldSpecified; }
            set { this.distance_c_absoluteFieldSpecified = value; this.RaisePropertyChanged("distance_c_absoluteSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public member_set_load_form_finding_definition_type form_finding_definition_type {
            get { return this.form_finding_definition_typeField; }
            // Reading form_finding_definition_type always returns an enum value, even when the
            // element was absent. Check form_finding_definition_typeSpecified first.
            set { this.form_finding_definition_typeField = value; this.RaisePropertyChanged("form_finding_definition_type"); }
        }
        
        [XmlIgnore]
        public bool form_finding_definition_typeSpecified {
            get { return this.form_finding_definition_typeFieldSpecified; }
            set { this.form_finding_definition_typeFieldSpecified = value; this.RaisePropertyChanged("form_finding_definition_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public member_set_load_form_finding_force_definition form_finding_force_definition {
            get { return this.form_finding_force_definitionField; }
            set { this.form_finding_force_definitionField = value; this.RaisePropertyChanged("form_finding_force_definition"); }
        }
        
        [XmlIgnore]
        public bool form_finding_force_definitionSpecified {
            get { return this.form_finding_force_definitionFieldSpecified; }
            set { this.form_finding_force_definitionFieldSpecified = value; this.RaisePropertyChanged("form_finding_force_definitionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public member_set_load_form_finding_geometry_definition form_finding_geometry_definition {
            get { return this.form_finding_geometry_definitionField; }
            set { this.form_finding_geometry_definitionField = value; this.RaisePropertyChanged("form_finding_geometry_definition"); }
        }
        
        [XmlIgnore]
        public bool form_finding_geometry_definitionSpecified {
            get { return this.form_finding_geometry_definitionFieldSpecified; }
            set { this.form_finding_geometry_definitionFieldSpecified = value; this.RaisePropertyChanged("form_finding_geometry_definitionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public member_set_load_form_finding_internal_force form_finding_internal_force {
            get { return this.form_finding_internal_forceField; }
            set { this.form_finding_internal_forceField = value; this.RaisePropertyChanged("form_finding_internal_force"); }
        }
        
        [XmlIgnore]
        public bool form_finding_internal_forceSpecified {
            get { return this.form_finding_internal_forceFieldSpecified; }
            set { this.form_finding_internal_forceFieldSpecified = value; this.RaisePropertyChanged("form_finding_internal_forceSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double form_finding_magnitude_absolute {
            get { return this.form_finding_magnitude_absoluteField; }
            set { this.form_finding_magnitude_absoluteField = value; this.RaisePropertyChanged("form_finding_magnitude_absolute"); }
        }
        
        [XmlIgnore]
        public bool form_finding_magnitude_absoluteSpecified {
            get { return this.form_finding_magnitude_absoluteFieldSpecified; }
            set { this.form_finding_magnitude_absoluteFieldSpecified = value; this.RaisePropertyChanged("form_finding_magnitude_absoluteSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public bool form_finding_magnitude_is_defined_as_relative {
            get { return this.form_finding_magnitude_is_defined_as_relativeField; }
            // Because the value is a bool, false and absent look the same here.
            // form_finding_magnitude_is_defined_as_relativeSpecified is the only way to tell them
            // apart.
            set { this.form_finding_magnitude_is_defined_as_relativeField = value; this.RaisePropertyChanged("form_finding_magnitude_is_defined_as_relative"); }
        }
        
        [XmlIgnore]
        public bool form_finding_magnitude_is_defined_as_relativeSpecified {
            get { return this.form_finding_magnitude_is_defined_as_relativeFieldSpecified; }
            set { this.form_finding_magnitude_is_defined_as_relativeFieldSpecified = value; this.RaisePropertyChanged("form_finding_magnitude_is_defined_as_relativeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double form_finding_magnitude_relative {
            get { return this.form_finding_magnitude_relativeField; }
            set { this.form_finding_magnitude_relativeField = value; this.RaisePropertyChanged("form_finding_magnitude_relative"); }
        }
        
        [XmlIgnore]
        public bool form_finding_magnitude_relativeSpecified {
            get { return this.form_finding_magnitude_relativeFieldSpecified; }
            set { this.form_finding_magnitude_relativeFieldSpecified = value; this.RaisePropertyChanged("form_finding_magnitude_relativeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int load_case {
            // When load_case was missing from the input, it reads as the int default 0.
            // load_caseSpecified shows whether 0 was actually sent.
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public member_set_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public member_set_load_load_distribution load_distribution {
            get { return this.load_distributionField; }
            set { this.load_distributionField = value; this.RaisePropertyChanged("load_distribution"); }
        }
        
        [XmlIgnore]
        public bool load_distributionSpecified {
            get { return this.load_distributionFieldSpecified; }
            set { this.load_distributionFieldSpecified = value; this.RaisePropertyChanged("load_distributionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public member_set_load_load_type load_type {
            get { return this.load_typeField; }
            set { this.load_typeField = value; this.RaisePropertyChanged("load_type"); }
        }
        
        [XmlIgnore]
        public bool load_typeSpecified {
            get { return this.load_typeFieldSpecified; }
            set { this.load_typeFieldSpecified = value; this.RaisePropertyChanged("load_typeSpecified"); }
        }
        
        /// <summary>
        /// Like every double here, magnitude is serialized only when magnitudeSpecified is true. A
        /// caller setting magnitude to 5.0 without the flag gets no magnitude element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public double magnitude {
            get { return this.magnitudeField; }
            set { this.magnitudeField = value; this.RaisePropertyChanged("magnitude"); }
        }
        
        [XmlIgnore]
        public bool magnitudeSpecified {
            get { return this.magnitudeFieldSpecified; }
            set { this.magnitudeFieldSpecified = value; this.RaisePropertyChanged("magnitudeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public double magnitude_1 {
            get { return this.magnitude_1Field; }
            set { this.magnitude_1Field = value; this.RaisePropertyChanged("magnitude_1"); }
        }
        
        [XmlIgnore]
        public bool magnitude_1Specified {
            get { return this.magnitude_1FieldSpecified; }
            set { this.magnitude_1FieldSpecified = value; this.RaisePropertyChanged("magnitude_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public double magnitude_2 {
            get { return this.magnitude_2Field; }
            set { this.magnitude_2Field = value; this.RaisePropertyChanged("magnitude_2"); }
        }
        
        [XmlIgnore]
        public bool magnitude_2Specified {
            get { return this.magnitude_2FieldSpecified; }
            set { this.magnitude_2FieldSpecified = value; this.RaisePropertyChanged("magnitude_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public double magnitude_3 {
            get { return this.magnitude_3Field; }
            set { this.magnitude_3Field = value; this.RaisePropertyChanged("magnitude_3"); }
        }
        
        [XmlIgnore]
        public bool magnitude_3Specified {
            get { return this.magnitude_3FieldSpecified; }
            set { this.magnitude_3FieldSpecified = value; this.RaisePropertyChanged("magnitude_3Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public double magnitude_delta_t {
            get { return this.magnitude_delta_tField; }
            set { this.magnitude_delta_tField = value; this.RaisePropertyChanged("magnitude_delta_t"); }
        }
        
        [XmlIgnore]
        public bool magnitude_delta_tSpecified {
            get { return this.magnitude_delta_tFieldSpecified; }
            set { this.magnitude_delta_tFieldSpecified = value; this.RaisePropertyChanged("magnitude_delta_tSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public double magnitude_t_c {
            get { return this.magnitude_t_cField; }
            set { this.magnitude_t_cField = value; this.RaisePropertyChanged("magnitude_t_c"); }
        }
        
        [XmlIgnore]
        public bool magnitude_t_cSpecified {
            get { return this.magnitude_t_cFieldSpecified; }
            set { this.magnitude_t_cFieldSpecified = value; this.RaisePropertyChanged("magnitude_t_cSpecified"); }
        }
        
        /// <summary>
        /// The member_sets element is carried as text. The getter formats member_setsField through
        /// XsdIntList on each read, and the setter parses into that same field, so no separate
        /// string is ever stored.
        /// </summary>
        [XmlElement("member_sets", Form=XmlSchemaForm.Unqualified, Order=23)]
        public string member_sets_string {
            get { return XsdIntList.Format(this.member_setsField); }
            // The notification name is member_sets, not member_sets_string. Listeners watching
            // member_sets hear about changes made through either property.
            set { this.member_setsField = XsdIntList.Parse(value); this.RaisePropertyChanged("member_sets"); }
        }
        
        /// <summary>
        /// The int array view is marked XmlIgnore so the list is not written twice. The array is
        /// kept by reference, so changing its elements afterwards alters this object without any
        /// notification.
        /// </summary>
        [XmlIgnore]
        public int[] member_sets {
            get { return this.member_setsField; }
            set { this.member_setsField = value; this.RaisePropertyChanged("member_sets"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Every property setter raises this event, with no check for an unchanged value. Assigning
        /// the same value twice therefore notifies twice.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is copied to a local before it is tested and invoked. An unsubscribe on
        /// another thread in between then cannot turn the call into a null call. With no handlers
        /// attached, the method does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
