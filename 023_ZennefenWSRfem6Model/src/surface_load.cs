// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each double, int and enum field below has a bool partner ending in FieldSpecified. A
        /// value reaches the XML only while its partner is true, so a 0 and a value never set look
        /// the same until the flag is checked.
        /// </summary>
        private double axis_definition_p1_xField;
        private bool axis_definition_p1_xFieldSpecified;
        private double axis_definition_p1_yField;
        private bool axis_definition_p1_yFieldSpecified;
        private double axis_definition_p1_zField;
        private bool axis_definition_p1_zFieldSpecified;
        /// <summary>
        /// The p2 coordinates come after the p1 coordinates in element order (Order 3 to 5 after 0
        /// to 2). Each of the six coordinates has its own flag, so a caller can send one coordinate
        /// without the others.
        /// </summary>
        private double axis_definition_p2_xField;
        private bool axis_definition_p2_xFieldSpecified;
        private double axis_definition_p2_yField;
        private bool axis_definition_p2_yFieldSpecified;
        private double axis_definition_p2_zField;
        private bool axis_definition_p2_zFieldSpecified;
        /// <summary>
        /// Holds the enum's zero value until it is set. While axis_definition_typeFieldSpecified is
        /// false, that default never appears in the XML.
        /// </summary>
        private surface_load_axis_definition_type axis_definition_typeField;
        private bool axis_definition_typeFieldSpecified;
        /// <summary>
        /// The two string fields have no flag. Null means the element is omitted, while an empty
        /// string is still written as an empty element.
        /// </summary>
        private string commentField;
        private string coordinate_systemField;
        private surface_load_form_finding_calculation_method form_finding_calculation_methodField;
        private bool form_finding_calculation_methodFieldSpecified;
        private surface_load_form_finding_definition form_finding_definitionField;
        private bool form_finding_definitionFieldSpecified;
        /// <summary>
        /// load_case is an int with a flag, unlike no further down. A load with no load case is
        /// sent by leaving the flag false.
        /// </summary>
        private int load_caseField;
        private bool load_caseFieldSpecified;
        private surface_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private surface_load_load_distribution load_distributionField;
        private bool load_distributionFieldSpecified;
        private surface_load_load_type load_typeField;
        private bool load_typeFieldSpecified;
        /// <summary>
        /// magnitude_1 to magnitude_3 are three independent values with three independent flags.
        /// Nothing in this class ties which of them must be set to load_distribution or load_type.
        /// </summary>
        private double magnitude_1Field;
        private bool magnitude_1FieldSpecified;
        private double magnitude_2Field;
        private bool magnitude_2FieldSpecified;
        private double magnitude_3Field;
        private bool magnitude_3FieldSpecified;
        /// <summary>
        /// The r and t force and stress magnitudes, like the uniform x and y ones after them, are
        /// only stored. No code here converts between force and stress values.
        /// </summary>
        private double magnitude_force_rField;
        private bool magnitude_force_rFieldSpecified;
        private double magnitude_force_tField;
        private bool magnitude_force_tFieldSpecified;
        private double magnitude_stress_rField;
        private bool magnitude_stress_rFieldSpecified;
        private double magnitude_stress_tField;
        private bool magnitude_stress_tFieldSpecified;
        private double magnitude_uniform_force_xField;
        private bool magnitude_uniform_force_xFieldSpecified;
        private double magnitude_uniform_force_yField;
        private bool magnitude_uniform_force_yFieldSpecified;
        private double magnitude_uniform_stress_xField;
        private bool magnitude_uniform_stress_xFieldSpecified;
        private double magnitude_uniform_stress_yField;
        private bool magnitude_uniform_stress_yFieldSpecified;
        /// <summary>
        /// no is the only int field without a flag, so it is written on every serialization, as 0
        /// when it was never assigned.
        /// </summary>
        private int noField;
        /// <summary>
        /// node_1 to node_3 each carry their own flag. A node number assigned without setting its
        /// flag stays out of the XML.
        /// </summary>
        private int node_1Field;
        private bool node_1FieldSpecified;
        private int node_2Field;
        private bool node_2FieldSpecified;
        private int node_3Field;
        private bool node_3FieldSpecified;
        /// <summary>
        /// Backing store shared by the surfaces and surfaces_string properties. It is null until
        /// one of them is assigned.
        /// </summary>
        private int[] surfacesField;
        /// <summary>
        /// uniform_magnitude, uniform_magnitude_delta_t and uniform_magnitude_t_c are separate
        /// values with separate flags. Setting one does not mark the others as specified.
        /// </summary>
        private double uniform_magnitudeField;
        private bool uniform_magnitudeFieldSpecified;
        private double uniform_magnitude_delta_tField;
        private bool uniform_magnitude_delta_tFieldSpecified;
        private double uniform_magnitude_t_cField;
        private bool uniform_magnitude_t_cFieldSpecified;
        /// <summary>
        /// Null until assigned, and it has no flag, so whether the varying_load_parameters wrapper
        /// is written depends only on whether this reference is null.
        /// </summary>
        private surface_load_varying_load_parameters_row[] varying_load_parametersField;
        
        /// <summary>
        /// Element order follows the Order values 0 to 34. Once any member uses Order, the
        /// serializer requires it on every serialized member, so a new member needs its own unused
        /// Order number.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double axis_definition_p1_x {
            get { return this.axis_definition_p1_xField; }
            set { this.axis_definition_p1_xField = value; this.RaisePropertyChanged("axis_definition_p1_x"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself from becoming an element. The serializer still finds it
        /// by its name suffix to decide whether axis_definition_p1_x is written, and sets it to
        /// true when that element is read.
        /// </summary>
        [XmlIgnore]
        public bool axis_definition_p1_xSpecified {
            get { return this.axis_definition_p1_xFieldSpecified; }
            set { this.axis_definition_p1_xFieldSpecified = value; this.RaisePropertyChanged("axis_definition_p1_xSpecified"); }
        }
        
        /// <summary>
        /// Example: axis_definition_p1_y = 2.5 with axis_definition_p1_ySpecified = false produces
        /// no axis_definition_p1_y element. After the flag is set to true, the output holds
        /// &lt;axis_definition_p1_y&gt;2.5&lt;/axis_definition_p1_y&gt;.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double axis_definition_p1_y {
            get { return this.axis_definition_p1_yField; }
            set { this.axis_definition_p1_yField = value; this.RaisePropertyChanged("axis_definition_p1_y"); }
        }
        
        [XmlIgnore]
        public bool axis_definition_p1_ySpecified {
            get { return this.axis_definition_p1_yFieldSpecified; }
            set { this.axis_definition_p1_yFieldSpecified = value; this.RaisePropertyChanged("axis_definition_p1_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double axis_definition_p1_z {
            get { return this.axis_definition_p1_zField; }
            set { this.axis_definition_p1_zField = value; this.RaisePropertyChanged("axis_definition_p1_z"); }
        }
        
        [XmlIgnore]
        public bool axis_definition_p1_zSpecified {
            get { return this.axis_definition_p1_zFieldSpecified; }
            set { this.axis_definition_p1_zFieldSpecified = value; this.RaisePropertyChanged("axis_definition_p1_zSpecified"); }
        }
        
        /// <summary>
        /// The setter stores the value and raises PropertyChanged under the property's own name,
        /// but leaves axis_definition_p2_xSpecified untouched. Both must be set for the value to
        /// serialize.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double axis_definition_p2_x {
            get { return this.axis_definition_p2_xField; }
            set { this.axis_definition_p2_xField = value; this.RaisePropertyChanged("axis_definition_p2_x"); }
        }
        
        [XmlIgnore]
        public bool axis_definition_p2_xSpecified {
            get { return this.axis_definition_p2_xFieldSpecified; }
            set { this.axis_definition_p2_xFieldSpecified = value; this.RaisePropertyChanged("axis_definition_p2_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double axis_definition_p2_y {
            get { return this.axis_definition_p2_yField; }
            set { this.axis_definition_p2_yField = value; this.RaisePropertyChanged("axis_definition_p2_y"); }
        }
        
        [XmlIgnore]
        public bool axis_definition_p2_ySpecified {
            get { return this.axis_definition_p2_yFieldSpecified; }
            set { this.axis_definition_p2_yFieldSpecified = value; this.RaisePropertyChanged("axis_definition_p2_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double axis_definition_p2_z {
            get { return this.axis_definition_p2_zField; }
            set { this.axis_definition_p2_zField = value; this.RaisePropertyChanged("axis_definition_p2_z"); }
        }
        
        [XmlIgnore]
        public bool axis_definition_p2_zSpecified {
            get { return this.axis_definition_p2_zFieldSpecified; }
            set { this.axis_definition_p2_zFieldSpecified = value; this.RaisePropertyChanged("axis_definition_p2_zSpecified"); }
        }
        
        /// <summary>
        /// Reading XML without this element leaves the field at the enum's zero value and the flag
        /// false. Test axis_definition_typeSpecified before relying on the value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public surface_load_axis_definition_type axis_definition_type {
            get { return this.axis_definition_typeField; }
            set { this.axis_definition_typeField = value; this.RaisePropertyChanged("axis_definition_type"); }
        }
        
        [XmlIgnore]
        public bool axis_definition_typeSpecified {
            get { return this.axis_definition_typeFieldSpecified; }
            set { this.axis_definition_typeFieldSpecified = value; this.RaisePropertyChanged("axis_definition_typeSpecified"); }
        }
        
        /// <summary>
        /// Form=Unqualified writes this child element, like every other one here, with no
        /// namespace, even though the type itself is declared in the namespace given on XmlType.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// coordinate_system is a string, not an int like load_case, so its content is passed
        /// through as given. This class does no parsing of it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// form_finding_calculation_method and form_finding_definition are independent enums with
        /// independent flags. The class does not check that they are set together.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public surface_load_form_finding_calculation_method form_finding_calculation_method {
            get { return this.form_finding_calculation_methodField; }
            set { this.form_finding_calculation_methodField = value; this.RaisePropertyChanged("form_finding_calculation_method"); }
        }
        
        [XmlIgnore]
        public bool form_finding_calculation_methodSpecified {
            get { return this.form_finding_calculation_methodFieldSpecified; }
            set { this.form_finding_calculation_methodFieldSpecified = value; this.RaisePropertyChanged("form_finding_calculation_methodSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public surface_load_form_finding_definition form_finding_definition {
            get { return this.form_finding_definitionField; }
            set { this.form_finding_definitionField = value; this.RaisePropertyChanged("form_finding_definition"); }
        }
        
        [XmlIgnore]
        public bool form_finding_definitionSpecified {
            get { return this.form_finding_definitionFieldSpecified; }
            set { this.form_finding_definitionFieldSpecified = value; this.RaisePropertyChanged("form_finding_definitionSpecified"); }
        }
        
        /// <summary>
        /// On deserialization, a load_case element sets both the value and load_caseSpecified to
        /// true. An object read from XML and written again therefore keeps the element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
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
        /// Each assignment raises PropertyChanged, even when the new direction equals the current
        /// one, so a listener may see the same value reported twice.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public surface_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public surface_load_load_distribution load_distribution {
            get { return this.load_distributionField; }
            set { this.load_distributionField = value; this.RaisePropertyChanged("load_distribution"); }
        }
        
        [XmlIgnore]
        public bool load_distributionSpecified {
            get { return this.load_distributionFieldSpecified; }
            set { this.load_distributionFieldSpecified = value; this.RaisePropertyChanged("load_distributionSpecified"); }
        }
        
        /// <summary>
        /// An unset load_type holds the enum's zero value. Only load_typeSpecified tells an unset
        /// type from one set to that zero value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public surface_load_load_type load_type {
            get { return this.load_typeField; }
            set { this.load_typeField = value; this.RaisePropertyChanged("load_type"); }
        }
        
        [XmlIgnore]
        public bool load_typeSpecified {
            get { return this.load_typeFieldSpecified; }
            set { this.load_typeFieldSpecified = value; this.RaisePropertyChanged("load_typeSpecified"); }
        }
        
        /// <summary>
        /// Example: magnitude_1 = 10 with magnitude_1Specified = true, and magnitude_2 = 20 left
        /// unflagged, serializes only the magnitude_1 element. The 20 is not sent.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double magnitude_1 {
            get { return this.magnitude_1Field; }
            set { this.magnitude_1Field = value; this.RaisePropertyChanged("magnitude_1"); }
        }
        
        /// <summary>
        /// Setting the flag raises a change named magnitude_1Specified, separate from magnitude_1.
        /// A listener that watches only the value name does not see flag changes.
        /// </summary>
        [XmlIgnore]
        public bool magnitude_1Specified {
            get { return this.magnitude_1FieldSpecified; }
            set { this.magnitude_1FieldSpecified = value; this.RaisePropertyChanged("magnitude_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public double magnitude_2 {
            get { return this.magnitude_2Field; }
            set { this.magnitude_2Field = value; this.RaisePropertyChanged("magnitude_2"); }
        }
        
        [XmlIgnore]
        public bool magnitude_2Specified {
            get { return this.magnitude_2FieldSpecified; }
            set { this.magnitude_2FieldSpecified = value; this.RaisePropertyChanged("magnitude_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public double magnitude_3 {
            get { return this.magnitude_3Field; }
            set { this.magnitude_3Field = value; this.RaisePropertyChanged("magnitude_3"); }
        }
        
        [XmlIgnore]
        public bool magnitude_3Specified {
            get { return this.magnitude_3FieldSpecified; }
            set { this.magnitude_3FieldSpecified = value; this.RaisePropertyChanged("magnitude_3Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public double magnitude_force_r {
            get { return this.magnitude_force_rField; }
            set { this.magnitude_force_rField = value; this.RaisePropertyChanged("magnitude_force_r"); }
        }
        
        [XmlIgnore]
        public bool magnitude_force_rSpecified {
            get { return this.magnitude_force_rFieldSpecified; }
            set { this.magnitude_force_rFieldSpecified = value; this.RaisePropertyChanged("magnitude_force_rSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public double magnitude_force_t {
            get { return this.magnitude_force_tField; }
            set { this.magnitude_force_tField = value; this.RaisePropertyChanged("magnitude_force_t"); }
        }
        
        [XmlIgnore]
        public bool magnitude_force_tSpecified {
            get { return this.magnitude_force_tFieldSpecified; }
            set { this.magnitude_force_tFieldSpecified = value; this.RaisePropertyChanged("magnitude_force_tSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public double magnitude_stress_r {
            get { return this.magnitude_stress_rField; }
            set { this.magnitude_stress_rField = value; this.RaisePropertyChanged("magnitude_stress_r"); }
        }
        
        [XmlIgnore]
        public bool magnitude_stress_rSpecified {
            get { return this.magnitude_stress_rFieldSpecified; }
            set { this.magnitude_stress_rFieldSpecified = value; this.RaisePropertyChanged("magnitude_stress_rSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public double magnitude_stress_t {
            get { return this.magnitude_stress_tField; }
            set { this.magnitude_stress_tField = value; this.RaisePropertyChanged("magnitude_stress_t"); }
        }
        
        [XmlIgnore]
        public bool magnitude_stress_tSpecified {
            get { return this.magnitude_stress_tFieldSpecified; }
            set { this.magnitude_stress_tFieldSpecified = value; this.RaisePropertyChanged("magnitude_stress_tSpecified"); }
        }
        
        /// <summary>
        /// Order 22 to 25 place the uniform force and stress x and y values after the r and t
        /// values. Changing those numbers changes the element sequence in the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public double magnitude_uniform_force_x {
            get { return this.magnitude_uniform_force_xField; }
            set { this.magnitude_uniform_force_xField = value; this.RaisePropertyChanged("magnitude_uniform_force_x"); }
        }
        
        [XmlIgnore]
        public bool magnitude_uniform_force_xSpecified {
            get { return this.magnitude_uniform_force_xFieldSpecified; }
            set { this.magnitude_uniform_force_xFieldSpecified = value; this.RaisePropertyChanged("magnitude_uniform_force_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)]
        public double magnitude_uniform_force_y {
            get { return this.magnitude_uniform_force_yField; }
            set { this.magnitude_uniform_force_yField = value; this.RaisePropertyChanged("magnitude_uniform_force_y"); }
        }
        
        [XmlIgnore]
        public bool magnitude_uniform_force_ySpecified {
            get { return this.magnitude_uniform_force_yFieldSpecified; }
            set { this.magnitude_uniform_force_yFieldSpecified = value; this.RaisePropertyChanged("magnitude_uniform_force_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
        public double magnitude_uniform_stress_x {
            get { return this.magnitude_uniform_stress_xField; }
            set { this.magnitude_uniform_stress_xField = value; this.RaisePropertyChanged("magnitude_uniform_stress_x"); }
        }
        
        [XmlIgnore]
        public bool magnitude_uniform_stress_xSpecified {
            get { return this.magnitude_uniform_stress_xFieldSpecified; }
            set { this.magnitude_uniform_stress_xFieldSpecified = value; this.RaisePropertyChanged("magnitude_uniform_stress_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=25)]
        public double magnitude_uniform_stress_y {
            get { return this.magnitude_uniform_stress_yField; }
            set { this.magnitude_uniform_stress_yField = value; this.RaisePropertyChanged("magnitude_uniform_stress_y"); }
        }
        
        [XmlIgnore]
        public bool magnitude_uniform_stress_ySpecified {
            get { return this.magnitude_uniform_stress_yFieldSpecified; }
            set { this.magnitude_uniform_stress_yFieldSpecified = value; this.RaisePropertyChanged("magnitude_uniform_stress_ySpecified"); }
        }
        
        /// <summary>
        /// With no matching flag, this is written on every pass, and 0 goes out when no value was
        /// assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=26)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Order 27 to 29 put the three node numbers directly after no. Each one is written only
        /// while its own flag is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=27)]
        public int node_1 {
            get { return this.node_1Field; }
            set { this.node_1Field = value; this.RaisePropertyChanged("node_1"); }
        }
        
        [XmlIgnore]
        public bool node_1Specified {
            get { return this.node_1FieldSpecified; }
            set { this.node_1FieldSpecified = value; this.RaisePropertyChanged("node_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=28)]
        public int node_2 {
            get { return this.node_2Field; }
            set { this.node_2Field = value; this.RaisePropertyChanged("node_2"); }
        }
        
        [XmlIgnore]
        public bool node_2Specified {
            get { return this.node_2FieldSpecified; }
            set { this.node_2FieldSpecified = value; this.RaisePropertyChanged("node_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=29)]
        public int node_3 {
            get { return this.node_3Field; }
            set { this.node_3Field = value; this.RaisePropertyChanged("node_3"); }
        }
        
        [XmlIgnore]
        public bool node_3Specified {
            get { return this.node_3FieldSpecified; }
            set { this.node_3FieldSpecified = value; this.RaisePropertyChanged("node_3Specified"); }
        }
        
        /// <summary>
        /// The only member mapped to the surfaces element. The serializer reads and writes this
        /// string, while the int[] surfaces property below is XmlIgnore and is never serialized
        /// directly.
        /// </summary>
        [XmlElement("surfaces", Form=XmlSchemaForm.Unqualified, Order=30)]
        public string surfaces_string {
            // Each read formats the current array through XsdIntList.Format, and no string is
            // cached. After surfaces is replaced, the next read reflects the new array.
            get { return XsdIntList.Format(this.surfacesField); }
            // Parses the incoming text into the shared field and raises the change under the name
            // surfaces, not surfaces_string. Listeners see one name whichever property was used.
            set { this.surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces"); }
        }
        
        /// <summary>
        /// Gives code the integer view of the same field. Assigning here changes what
        /// surfaces_string returns on its next read.
        /// </summary>
        [XmlIgnore]
        public int[] surfaces {
            get { return this.surfacesField; }
            // Stores the caller's array reference itself. Changing its elements afterwards changes
            // the serialized list without raising PropertyChanged.
            set { this.surfacesField = value; this.RaisePropertyChanged("surfaces"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=31)]
        public double uniform_magnitude {
            get { return this.uniform_magnitudeField; }
            set { this.uniform_magnitudeField = value; this.RaisePropertyChanged("uniform_magnitude"); }
        }
        
        /// <summary>
        /// Same flag rule as the other values: uniform_magnitude is written only while this is
        /// true.
        /// </summary>
        [XmlIgnore]
        public bool uniform_magnitudeSpecified {
            get { return this.uniform_magnitudeFieldSpecified; }
            set { this.uniform_magnitudeFieldSpecified = value; this.RaisePropertyChanged("uniform_magnitudeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=32)]
        public double uniform_magnitude_delta_t {
            get { return this.uniform_magnitude_delta_tField; }
            set { this.uniform_magnitude_delta_tField = value; this.RaisePropertyChanged("uniform_magnitude_delta_t"); }
        }
        
        [XmlIgnore]
        public bool uniform_magnitude_delta_tSpecified {
            get { return this.uniform_magnitude_delta_tFieldSpecified; }
            set { this.uniform_magnitude_delta_tFieldSpecified = value; this.RaisePropertyChanged("uniform_magnitude_delta_tSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=33)]
        public double uniform_magnitude_t_c {
            get { return this.uniform_magnitude_t_cField; }
            set { this.uniform_magnitude_t_cField = value; this.RaisePropertyChanged("uniform_magnitude_t_c"); }
        }
        
        [XmlIgnore]
        public bool uniform_magnitude_t_cSpecified {
            get { return this.uniform_magnitude_t_cFieldSpecified; }
            set { this.uniform_magnitude_t_cFieldSpecified = value; this.RaisePropertyChanged("uniform_magnitude_t_cSpecified"); }
        }
        
        /// <summary>
        /// XmlArray writes a varying_load_parameters wrapper element with one
        /// surface_load_varying_load_parameters element per row. IsNullable=false means an entry is
        /// never written as an xsi:nil element.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=34)]
        [XmlArrayItem("surface_load_varying_load_parameters", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public surface_load_varying_load_parameters_row[] varying_load_parameters {
            // Returns the stored array itself, so replacing one of its slots bypasses
            // PropertyChanged. Only assigning a whole new array raises it.
            get { return this.varying_load_parametersField; }
            set { this.varying_load_parametersField = value; this.RaisePropertyChanged("varying_load_parameters"); }
        }
        
        /// <summary>
        /// Has no subscribers by default. Every setter in the class raises it through
        /// RaisePropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so this class or a subclass can raise the event. A name that matches no
        /// property is passed on unchecked.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the null check and the call on the same delegate, so a handler
            // removed on another thread in between cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers, the method returns without allocating PropertyChangedEventArgs.
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
