// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Thirty-one element properties follow, and all but comment and no have a bool Specified
        /// partner. A new member therefore serializes to just a no element holding 0, since comment
        /// starts null and every flag starts false.
        /// </summary>
        private int aluminum_effective_lengthsField;
        /// <summary>
        /// Flags are independent of their values. Setting aluminum_effective_lengths to 3 leaves
        /// this false, so nothing is written until the flag is also set to true.
        /// </summary>
        private bool aluminum_effective_lengthsFieldSpecified;
        /// <summary>
        /// A string, so null rather than a flag marks it absent. XmlSerializer omits a null comment
        /// but writes an empty string as an empty element.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Enum fields start at the enum's zero value. That value stays out of the XML while the
        /// matching flag is false.
        /// </summary>
        private member_cross_section_alignment cross_section_alignmentField;
        private bool cross_section_alignmentFieldSpecified;
        private member_cross_section_distribution_type cross_section_distribution_typeField;
        private bool cross_section_distribution_typeFieldSpecified;
        /// <summary>
        /// These int fields hold bare numbers, not object references. The serializer writes just
        /// the integer.
        /// </summary>
        private int cross_section_endField;
        private bool cross_section_endFieldSpecified;
        private int cross_section_startField;
        private bool cross_section_startFieldSpecified;
        private int lineField;
        private bool lineFieldSpecified;
        private int member_aluminum_design_uls_configurationField;
        private bool member_aluminum_design_uls_configurationFieldSpecified;
        private int member_eccentricity_endField;
        private bool member_eccentricity_endFieldSpecified;
        private int member_eccentricity_startField;
        private bool member_eccentricity_startFieldSpecified;
        private int member_hinge_endField;
        private bool member_hinge_endFieldSpecified;
        private int member_hinge_startField;
        private bool member_hinge_startFieldSpecified;
        private int member_nonlinearityField;
        private bool member_nonlinearityFieldSpecified;
        private int member_steel_design_uls_configurationField;
        private bool member_steel_design_uls_configurationFieldSpecified;
        private int member_timber_design_uls_configurationField;
        private bool member_timber_design_uls_configurationFieldSpecified;
        private int member_type_definable_stiffnessField;
        private bool member_type_definable_stiffnessFieldSpecified;
        /// <summary>
        /// The only int here without a flag, so no is written on every serialization, including a 0
        /// that was never assigned.
        /// </summary>
        private int noField;
        /// <summary>
        /// The only double in this class. Its flag is what tells a deliberate 0.0 apart from "not
        /// sent".
        /// </summary>
        private double rotation_angleField;
        private bool rotation_angleFieldSpecified;
        private int rotation_help_nodeField;
        private bool rotation_help_nodeFieldSpecified;
        private member_rotation_plane_type rotation_plane_typeField;
        private bool rotation_plane_typeFieldSpecified;
        private member_rotation_specification_type rotation_specification_typeField;
        private bool rotation_specification_typeFieldSpecified;
        private int rotation_surfaceField;
        private bool rotation_surfaceFieldSpecified;
        private member_rotation_surface_plane_type rotation_surface_plane_typeField;
        private bool rotation_surface_plane_typeFieldSpecified;
        private int steel_boundary_conditionsField;
        private bool steel_boundary_conditionsFieldSpecified;
        private int steel_effective_lengthsField;
        private bool steel_effective_lengthsFieldSpecified;
        private int stress_analysis_configurationField;
        private bool stress_analysis_configurationFieldSpecified;
        private int timber_effective_lengthsField;
        private bool timber_effective_lengthsFieldSpecified;
        private int timber_moisture_classField;
        private bool timber_moisture_classFieldSpecified;
        private int timber_service_classField;
        private bool timber_service_classFieldSpecified;
        private int timber_service_conditionsField;
        private bool timber_service_conditionsFieldSpecified;
        /// <summary>
        /// The type field comes last in both declaration and element order.
        /// </summary>
        private member_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// Order runs 0 to 30 in declaration order, which is alphabetical by element name, and
        /// elements are written in that sequence. A new element property must also get an Order,
        /// because XmlSerializer rejects a type where some element members have one and others do
        /// not.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int aluminum_effective_lengths {
            get { return this.aluminum_effective_lengthsField; }
            set { this.aluminum_effective_lengthsField = value; this.RaisePropertyChanged("aluminum_effective_lengths"); }
        }
        
        /// <summary>
        /// XmlSerializer finds this flag by its name. False leaves aluminum_effective_lengths out
        /// on write, and the element's presence on read sets it to true. XmlIgnore keeps the flag
        /// itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool aluminum_effective_lengthsSpecified {
            get { return this.aluminum_effective_lengthsFieldSpecified; }
            set { this.aluminum_effective_lengthsFieldSpecified = value; this.RaisePropertyChanged("aluminum_effective_lengthsSpecified"); }
        }
        
        /// <summary>
        /// comment sits at Order 1 between aluminum_effective_lengths and cross_section_alignment,
        /// and has no flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// An enum is written as its member name. With cross_section_alignmentSpecified true, a
        /// field value that matches no member makes serialization throw.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public member_cross_section_alignment cross_section_alignment {
            get { return this.cross_section_alignmentField; }
            set { this.cross_section_alignmentField = value; this.RaisePropertyChanged("cross_section_alignment"); }
        }
        
        [XmlIgnore]
        public bool cross_section_alignmentSpecified {
            get { return this.cross_section_alignmentFieldSpecified; }
            set { this.cross_section_alignmentFieldSpecified = value; this.RaisePropertyChanged("cross_section_alignmentSpecified"); }
        }
        
        /// <summary>
        /// cross_section_distribution_type is stored separately from cross_section_start and
        /// cross_section_end. The setters do not check these values against each other.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public member_cross_section_distribution_type cross_section_distribution_type {
            get { return this.cross_section_distribution_typeField; }
            set { this.cross_section_distribution_typeField = value; this.RaisePropertyChanged("cross_section_distribution_type"); }
        }
        
        [XmlIgnore]
        public bool cross_section_distribution_typeSpecified {
            get { return this.cross_section_distribution_typeFieldSpecified; }
            set { this.cross_section_distribution_typeFieldSpecified = value; this.RaisePropertyChanged("cross_section_distribution_typeSpecified"); }
        }
        
        /// <summary>
        /// Because ordering is alphabetical, cross_section_end is written before
        /// cross_section_start.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int cross_section_end {
            get { return this.cross_section_endField; }
            set { this.cross_section_endField = value; this.RaisePropertyChanged("cross_section_end"); }
        }
        
        [XmlIgnore]
        public bool cross_section_endSpecified {
            get { return this.cross_section_endFieldSpecified; }
            set { this.cross_section_endFieldSpecified = value; this.RaisePropertyChanged("cross_section_endSpecified"); }
        }
        
        /// <summary>
        /// cross_section_start is at Order 5, right after cross_section_end.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int cross_section_start {
            get { return this.cross_section_startField; }
            set { this.cross_section_startField = value; this.RaisePropertyChanged("cross_section_start"); }
        }
        
        [XmlIgnore]
        public bool cross_section_startSpecified {
            get { return this.cross_section_startFieldSpecified; }
            set { this.cross_section_startFieldSpecified = value; this.RaisePropertyChanged("cross_section_startSpecified"); }
        }
        
        /// <summary>
        /// line has no link to any other member here. Like the other ints, it needs lineSpecified
        /// set to true to be written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int line {
            get { return this.lineField; }
            set { this.lineField = value; this.RaisePropertyChanged("line"); }
        }
        
        [XmlIgnore]
        public bool lineSpecified {
            get { return this.lineFieldSpecified; }
            set { this.lineFieldSpecified = value; this.RaisePropertyChanged("lineSpecified"); }
        }
        
        /// <summary>
        /// The design configuration ints for aluminum, steel and timber are separate properties at
        /// Orders 7, 13 and 14. Each is written only when its own flag is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int member_aluminum_design_uls_configuration {
            get { return this.member_aluminum_design_uls_configurationField; }
            set { this.member_aluminum_design_uls_configurationField = value; this.RaisePropertyChanged("member_aluminum_design_uls_configuration"); }
        }
        
        [XmlIgnore]
        public bool member_aluminum_design_uls_configurationSpecified {
            get { return this.member_aluminum_design_uls_configurationFieldSpecified; }
            set { this.member_aluminum_design_uls_configurationFieldSpecified = value; this.RaisePropertyChanged("member_aluminum_design_uls_configurationSpecified"); }
        }
        
        /// <summary>
        /// As with the cross sections, the end eccentricity precedes the start one in the XML:
        /// Order 8 comes before Order 9.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int member_eccentricity_end {
            get { return this.member_eccentricity_endField; }
            set { this.member_eccentricity_endField = value; this.RaisePropertyChanged("member_eccentricity_end"); }
        }
        
        [XmlIgnore]
        public bool member_eccentricity_endSpecified {
            get { return this.member_eccentricity_endFieldSpecified; }
            set { this.member_eccentricity_endFieldSpecified = value; this.RaisePropertyChanged("member_eccentricity_endSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int member_eccentricity_start {
            get { return this.member_eccentricity_startField; }
            set { this.member_eccentricity_startField = value; this.RaisePropertyChanged("member_eccentricity_start"); }
        }
        
        [XmlIgnore]
        public bool member_eccentricity_startSpecified {
            get { return this.member_eccentricity_startFieldSpecified; }
            set { this.member_eccentricity_startFieldSpecified = value; this.RaisePropertyChanged("member_eccentricity_startSpecified"); }
        }
        
        /// <summary>
        /// member_hinge_end at Order 10 is written before member_hinge_start at Order 11.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int member_hinge_end {
            get { return this.member_hinge_endField; }
            set { this.member_hinge_endField = value; this.RaisePropertyChanged("member_hinge_end"); }
        }
        
        [XmlIgnore]
        public bool member_hinge_endSpecified {
            get { return this.member_hinge_endFieldSpecified; }
            set { this.member_hinge_endFieldSpecified = value; this.RaisePropertyChanged("member_hinge_endSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int member_hinge_start {
            get { return this.member_hinge_startField; }
            set { this.member_hinge_startField = value; this.RaisePropertyChanged("member_hinge_start"); }
        }
        
        [XmlIgnore]
        public bool member_hinge_startSpecified {
            get { return this.member_hinge_startFieldSpecified; }
            set { this.member_hinge_startFieldSpecified = value; this.RaisePropertyChanged("member_hinge_startSpecified"); }
        }
        
        /// <summary>
        /// member_nonlinearity is at Order 12. Reading XML without this element leaves the value 0
        /// and the flag false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int member_nonlinearity {
            get { return this.member_nonlinearityField; }
            set { this.member_nonlinearityField = value; this.RaisePropertyChanged("member_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool member_nonlinearitySpecified {
            get { return this.member_nonlinearityFieldSpecified; }
            set { this.member_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("member_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int member_steel_design_uls_configuration {
            get { return this.member_steel_design_uls_configurationField; }
            set { this.member_steel_design_uls_configurationField = value; this.RaisePropertyChanged("member_steel_design_uls_configuration"); }
        }
        
        [XmlIgnore]
        public bool member_steel_design_uls_configurationSpecified {
            get { return this.member_steel_design_uls_configurationFieldSpecified; }
            set { this.member_steel_design_uls_configurationFieldSpecified = value; this.RaisePropertyChanged("member_steel_design_uls_configurationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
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
        /// member_type_definable_stiffness is at Order 15, the last element before no.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public int member_type_definable_stiffness {
            get { return this.member_type_definable_stiffnessField; }
            set { this.member_type_definable_stiffnessField = value; this.RaisePropertyChanged("member_type_definable_stiffness"); }
        }
        
        [XmlIgnore]
        public bool member_type_definable_stiffnessSpecified {
            get { return this.member_type_definable_stiffnessFieldSpecified; }
            set { this.member_type_definable_stiffnessFieldSpecified = value; this.RaisePropertyChanged("member_type_definable_stiffnessSpecified"); }
        }
        
        /// <summary>
        /// no is at Order 16. It has no flag, so it appears even when it is 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// rotation_angle is written in the culture-invariant schema double format. For example,
        /// 0.5 appears as 0.5 regardless of the thread's culture.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public double rotation_angle {
            get { return this.rotation_angleField; }
            set { this.rotation_angleField = value; this.RaisePropertyChanged("rotation_angle"); }
        }
        
        /// <summary>
        /// Setting only rotation_angle = 30 writes nothing. Setting this flag as well writes the
        /// 30, and the two assignments raise two separate notifications.
        /// </summary>
        [XmlIgnore]
        public bool rotation_angleSpecified {
            get { return this.rotation_angleFieldSpecified; }
            set { this.rotation_angleFieldSpecified = value; this.RaisePropertyChanged("rotation_angleSpecified"); }
        }
        
        /// <summary>
        /// rotation_help_node, rotation_plane_type, rotation_specification_type, rotation_surface
        /// and rotation_surface_plane_type are independent fields. The class does not force any
        /// combination of them to be set together.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public int rotation_help_node {
            get { return this.rotation_help_nodeField; }
            set { this.rotation_help_nodeField = value; this.RaisePropertyChanged("rotation_help_node"); }
        }
        
        [XmlIgnore]
        public bool rotation_help_nodeSpecified {
            get { return this.rotation_help_nodeFieldSpecified; }
            set { this.rotation_help_nodeFieldSpecified = value; this.RaisePropertyChanged("rotation_help_nodeSpecified"); }
        }
        
        /// <summary>
        /// An enum with its own flag. While rotation_plane_typeSpecified is false, its zero default
        /// is never written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public member_rotation_plane_type rotation_plane_type {
            get { return this.rotation_plane_typeField; }
            set { this.rotation_plane_typeField = value; this.RaisePropertyChanged("rotation_plane_type"); }
        }
        
        [XmlIgnore]
        public bool rotation_plane_typeSpecified {
            get { return this.rotation_plane_typeFieldSpecified; }
            set { this.rotation_plane_typeFieldSpecified = value; this.RaisePropertyChanged("rotation_plane_typeSpecified"); }
        }
        
        /// <summary>
        /// rotation_specification_type is at Order 20. A value that matches no enum member throws
        /// during serialization only if its flag is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public member_rotation_specification_type rotation_specification_type {
            get { return this.rotation_specification_typeField; }
            set { this.rotation_specification_typeField = value; this.RaisePropertyChanged("rotation_specification_type"); }
        }
        
        [XmlIgnore]
        public bool rotation_specification_typeSpecified {
            get { return this.rotation_specification_typeFieldSpecified; }
            set { this.rotation_specification_typeFieldSpecified = value; this.RaisePropertyChanged("rotation_specification_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public int rotation_surface {
            get { return this.rotation_surfaceField; }
            set { this.rotation_surfaceField = value; this.RaisePropertyChanged("rotation_surface"); }
        }
        
        [XmlIgnore]
        public bool rotation_surfaceSpecified {
            get { return this.rotation_surfaceFieldSpecified; }
            set { this.rotation_surfaceFieldSpecified = value; this.RaisePropertyChanged("rotation_surfaceSpecified"); }
        }
        
        /// <summary>
        /// rotation_surface_plane_type is at Order 22, directly after rotation_surface.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public member_rotation_surface_plane_type rotation_surface_plane_type {
            get { return this.rotation_surface_plane_typeField; }
            set { this.rotation_surface_plane_typeField = value; this.RaisePropertyChanged("rotation_surface_plane_type"); }
        }
        
        [XmlIgnore]
        public bool rotation_surface_plane_typeSpecified {
            get { return this.rotation_surface_plane_typeFieldSpecified; }
            set { this.rotation_surface_plane_typeFieldSpecified = value; this.RaisePropertyChanged("rotation_surface_plane_typeSpecified"); }
        }
        
        /// <summary>
        /// steel_boundary_conditions and steel_effective_lengths are at Orders 23 and 24. Each is
        /// written only when its own flag is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)]
        public int steel_boundary_conditions {
            get { return this.steel_boundary_conditionsField; }
            set { this.steel_boundary_conditionsField = value; this.RaisePropertyChanged("steel_boundary_conditions"); }
        }
        
        [XmlIgnore]
        public bool steel_boundary_conditionsSpecified {
            get { return this.steel_boundary_conditionsFieldSpecified; }
            set { this.steel_boundary_conditionsFieldSpecified = value; this.RaisePropertyChanged("steel_boundary_conditionsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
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
        /// stress_analysis_configuration is at Order 25, between the steel and timber blocks.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=25)]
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
        /// The four timber ints, Orders 26 to 29, each carry a separate flag. Setting one flag
        /// leaves the other three elements omitted.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=26)]
        public int timber_effective_lengths {
            get { return this.timber_effective_lengthsField; }
            set { this.timber_effective_lengthsField = value; this.RaisePropertyChanged("timber_effective_lengths"); }
        }
        
        [XmlIgnore]
        public bool timber_effective_lengthsSpecified {
            get { return this.timber_effective_lengthsFieldSpecified; }
            set { this.timber_effective_lengthsFieldSpecified = value; this.RaisePropertyChanged("timber_effective_lengthsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=27)]
        public int timber_moisture_class {
            get { return this.timber_moisture_classField; }
            set { this.timber_moisture_classField = value; this.RaisePropertyChanged("timber_moisture_class"); }
        }
        
        [XmlIgnore]
        public bool timber_moisture_classSpecified {
            get { return this.timber_moisture_classFieldSpecified; }
            set { this.timber_moisture_classFieldSpecified = value; this.RaisePropertyChanged("timber_moisture_classSpecified"); }
        }
        
        /// <summary>
        /// A missing timber_service_class element on read leaves 0 in the field and false in the
        /// flag. Check the flag before treating 0 as a real value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=28)]
        public int timber_service_class {
            get { return this.timber_service_classField; }
            set { this.timber_service_classField = value; this.RaisePropertyChanged("timber_service_class"); }
        }
        
        [XmlIgnore]
        public bool timber_service_classSpecified {
            get { return this.timber_service_classFieldSpecified; }
            set { this.timber_service_classFieldSpecified = value; this.RaisePropertyChanged("timber_service_classSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=29)]
        public int timber_service_conditions {
            get { return this.timber_service_conditionsField; }
            set { this.timber_service_conditionsField = value; this.RaisePropertyChanged("timber_service_conditions"); }
        }
        
        [XmlIgnore]
        public bool timber_service_conditionsSpecified {
            get { return this.timber_service_conditionsFieldSpecified; }
            set { this.timber_service_conditionsFieldSpecified = value; this.RaisePropertyChanged("timber_service_conditionsSpecified"); }
        }
        
        /// <summary>
        /// type is at Order 30, the last element written for a member.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=30)]
        public member_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        /// <summary>
        /// False by default, so type is left out of the XML until this is set to true, whatever
        /// value type holds.
        /// </summary>
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        /// <summary>
        /// Listeners get one event per setter call. Assigning a value and then its flag produces
        /// two events, in that order.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by every value and flag setter with that property's own name, even when the
        /// assignment does not change the stored value.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps a handler removed on another thread between the null check and
            // the call from causing a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
