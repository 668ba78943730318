// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_support : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Most value fields come in pairs with a bool ...FieldSpecified flag. The flag, not the
        /// value, decides whether the element appears in the serialized XML. A value left at its
        /// default (0, false or the enum's zero value) therefore looks the same as one that was
        /// never set, unless the flag is also read.
        /// </summary>
        private nodal_support_axes_sequence axes_sequenceField;
        /// <summary>
        /// This flag starts false, like every flag here, so a newly built instance leaves
        /// axes_sequence out of the output until a caller sets axes_sequenceSpecified to true.
        /// </summary>
        private bool axes_sequenceFieldSpecified;
        private string commentField;
        /// <summary>
        /// directed_to_node_direction_node and directed_to_node_plane_node are plain ints with
        /// their own flags. A stored 0 with the flag false is not written, and with the flag true
        /// it is written as 0.
        /// </summary>
        private int directed_to_node_direction_nodeField;
        private bool directed_to_node_direction_nodeFieldSpecified;
        private nodal_support_directed_to_node_first_axis directed_to_node_first_axisField;
        private bool directed_to_node_first_axisFieldSpecified;
        private int directed_to_node_plane_nodeField;
        private bool directed_to_node_plane_nodeFieldSpecified;
        private nodal_support_directed_to_node_second_axis directed_to_node_second_axisField;
        private bool directed_to_node_second_axisFieldSpecified;
        /// <summary>
        /// The three friction coefficients are independent doubles. For example, setting only
        /// friction_coefficient_x = 0.3 and friction_coefficient_xSpecified = true writes one
        /// friction element; the y and z elements are omitted.
        /// </summary>
        private double friction_coefficient_xField;
        private bool friction_coefficient_xFieldSpecified;
        private double friction_coefficient_yField;
        private bool friction_coefficient_yFieldSpecified;
        private double friction_coefficient_zField;
        private bool friction_coefficient_zFieldSpecified;
        /// <summary>
        /// noField has no Specified partner, so it is written on every serialization. An instance
        /// whose no was never assigned goes out as 0.
        /// </summary>
        private int noField;
        /// <summary>
        /// This one array backs both nodes and nodes_string. Code reads and writes the array form,
        /// and the serializer only sees the string form. No second copy of the list is kept.
        /// </summary>
        private int[] nodesField;
        private int parallel_to_lineField;
        private bool parallel_to_lineFieldSpecified;
        private int parallel_to_memberField;
        private bool parallel_to_memberFieldSpecified;
        private double rotated_about_angle_1Field;
        private bool rotated_about_angle_1FieldSpecified;
        private double rotated_about_angle_2Field;
        private bool rotated_about_angle_2FieldSpecified;
        private double rotated_about_angle_3Field;
        private bool rotated_about_angle_3FieldSpecified;
        private double rotational_restraint_xField;
        private bool rotational_restraint_xFieldSpecified;
        private nodal_support_rotational_restraint_x_nonlinearity rotational_restraint_x_nonlinearityField;
        private bool rotational_restraint_x_nonlinearityFieldSpecified;
        private double rotational_restraint_yField;
        private bool rotational_restraint_yFieldSpecified;
        private nodal_support_rotational_restraint_y_nonlinearity rotational_restraint_y_nonlinearityField;
        private bool rotational_restraint_y_nonlinearityFieldSpecified;
        private double rotational_restraint_zField;
        private bool rotational_restraint_zFieldSpecified;
        private nodal_support_rotational_restraint_z_nonlinearity rotational_restraint_z_nonlinearityField;
        private bool rotational_restraint_z_nonlinearityFieldSpecified;
        /// <summary>
        /// The value and its flag are independent. With the flag true, a false value is written
        /// explicitly; with the flag false, nothing is written whatever the value.
        /// </summary>
        private bool specific_direction_enabledField;
        private bool specific_direction_enabledFieldSpecified;
        private nodal_support_specific_direction_type specific_direction_typeField;
        private bool specific_direction_typeFieldSpecified;
        private double spring_xField;
        private bool spring_xFieldSpecified;
        private nodal_support_spring_x_nonlinearity spring_x_nonlinearityField;
        private bool spring_x_nonlinearityFieldSpecified;
        private double spring_yField;
        private bool spring_yFieldSpecified;
        private nodal_support_spring_y_nonlinearity spring_y_nonlinearityField;
        private bool spring_y_nonlinearityFieldSpecified;
        private double spring_zField;
        private bool spring_zFieldSpecified;
        private nodal_support_spring_z_nonlinearity spring_z_nonlinearityField;
        private bool spring_z_nonlinearityFieldSpecified;
        
        /// <summary>
        /// Every serialized member has an explicit Order, which XmlSerializer requires on all
        /// element members once any one uses it. The numbers 0 to 29 fix the element sequence on
        /// write. Form Unqualified writes each child element with no namespace, even though the
        /// type itself is bound to one through XmlType.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public nodal_support_axes_sequence axes_sequence {
            get { return this.axes_sequenceField; }
            // The setter only stores and notifies; it leaves axes_sequenceSpecified untouched. A
            // caller who assigns this value must also set that flag, or the assignment never
            // reaches the serialized output.
            set { this.axes_sequenceField = value; this.RaisePropertyChanged("axes_sequence"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer pairs it with
        /// axes_sequence by the Specified suffix: it checks the flag before writing and sets it to
        /// true when it reads the element.
        /// </summary>
        [XmlIgnore]
        public bool axes_sequenceSpecified {
            get { return this.axes_sequenceFieldSpecified; }
            // Setting the flag raises PropertyChanged under the flag's own name. Listeners
            // watching axes_sequence are not told when only its flag changes.
            set { this.axes_sequenceFieldSpecified = value; this.RaisePropertyChanged("axes_sequenceSpecified"); }
        }
        
        /// <summary>
        /// A string has no Specified partner. XmlSerializer leaves the element out when the value
        /// is null and writes an empty element for an empty string.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int directed_to_node_direction_node {
            get { return this.directed_to_node_direction_nodeField; }
            // Only directed_to_node_direction_nodeSpecified separates a real 0 from no value.
            // After deserialization, check the flag before trusting a 0 read here.
            set { this.directed_to_node_direction_nodeField = value; this.RaisePropertyChanged("directed_to_node_direction_node"); }
        }
        
        [XmlIgnore]
        public bool directed_to_node_direction_nodeSpecified {
            get { return this.directed_to_node_direction_nodeFieldSpecified; }
            set { this.directed_to_node_direction_nodeFieldSpecified = value; this.RaisePropertyChanged("directed_to_node_direction_nodeSpecified"); }
        }
        
        /// <summary>
        /// On read, element text that matches no member of this enum makes XmlSerializer fail the
        /// whole deserialization rather than skip this one element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public nodal_support_directed_to_node_first_axis directed_to_node_first_axis {
            get { return this.directed_to_node_first_axisField; }
            set { this.directed_to_node_first_axisField = value; this.RaisePropertyChanged("directed_to_node_first_axis"); }
        }
        
        [XmlIgnore]
        public bool directed_to_node_first_axisSpecified {
            get { return this.directed_to_node_first_axisFieldSpecified; }
            set { this.directed_to_node_first_axisFieldSpecified = value; this.RaisePropertyChanged("directed_to_node_first_axisSpecified"); }
        }
        
        /// <summary>
        /// Nothing here checks that the plane node differs from the direction node or that either
        /// is positive. Any int is stored and written unchanged.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int directed_to_node_plane_node {
            get { return this.directed_to_node_plane_nodeField; }
            set { this.directed_to_node_plane_nodeField = value; this.RaisePropertyChanged("directed_to_node_plane_node"); }
        }
        
        [XmlIgnore]
        public bool directed_to_node_plane_nodeSpecified {
            get { return this.directed_to_node_plane_nodeFieldSpecified; }
            set { this.directed_to_node_plane_nodeFieldSpecified = value; this.RaisePropertyChanged("directed_to_node_plane_nodeSpecified"); }
        }
        
        /// <summary>
        /// The second-axis enum is set on its own, like the first. If a caller sets only one of the
        /// two Specified flags, only that axis element is written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public nodal_support_directed_to_node_second_axis directed_to_node_second_axis {
            get { return this.directed_to_node_second_axisField; }
            set { this.directed_to_node_second_axisField = value; this.RaisePropertyChanged("directed_to_node_second_axis"); }
        }
        
        [XmlIgnore]
        public bool directed_to_node_second_axisSpecified {
            get { return this.directed_to_node_second_axisFieldSpecified; }
            set { this.directed_to_node_second_axisFieldSpecified = value; this.RaisePropertyChanged("directed_to_node_second_axisSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double friction_coefficient_x {
            get { return this.friction_coefficient_xField; }
            // Doubles are written through the serializer's culture-invariant conversion, so 0.3
            // goes out as 0.3 whatever the machine's locale. Infinity and NaN become INF and NaN
            // in the XML text.
            set { this.friction_coefficient_xField = value; this.RaisePropertyChanged("friction_coefficient_x"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_xSpecified {
            get { return this.friction_coefficient_xFieldSpecified; }
            set { this.friction_coefficient_xFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double friction_coefficient_y {
            get { return this.friction_coefficient_yField; }
            set { this.friction_coefficient_yField = value; this.RaisePropertyChanged("friction_coefficient_y"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_ySpecified {
            get { return this.friction_coefficient_yFieldSpecified; }
            set { this.friction_coefficient_yFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double friction_coefficient_z {
            get { return this.friction_coefficient_zField; }
            set { this.friction_coefficient_zField = value; this.RaisePropertyChanged("friction_coefficient_z"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_zSpecified {
            get { return this.friction_coefficient_zFieldSpecified; }
            set { this.friction_coefficient_zFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_zSpecified"); }
        }
        
        /// <summary>
        /// no is written at position 9, after friction_coefficient_z and before nodes, however many
        /// optional elements before it are omitted.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// nodes_string is the serialized form of nodes; the attribute names its element "nodes".
        /// The getter rebuilds the text from the array through XsdIntList.Format on each read. The
        /// setter replaces the whole array with the result of XsdIntList.Parse.
        /// </summary>
        [XmlElement("nodes", Form=XmlSchemaForm.Unqualified, Order=10)]
        public string nodes_string {
            get { return XsdIntList.Format(this.nodesField); }
            // This raises "nodes", not "nodes_string". A listener bound to nodes therefore sees
            // changes made by deserialization as well as by direct assignment. No notification
            // ever carries the name nodes_string.
            set { this.nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("nodes"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the raw array out of the serializer. Without it, the array would be
        /// written as a separate wrapper element with one child per entry, under the same "nodes"
        /// name nodes_string already uses.
        /// </summary>
        [XmlIgnore]
        public int[] nodes {
            get { return this.nodesField; }
            // The setter keeps the caller's array reference. Later edits to that array's elements
            // change this object without any PropertyChanged event; assign a new array to get a
            // notification.
            set { this.nodesField = value; this.RaisePropertyChanged("nodes"); }
        }
        
        /// <summary>
        /// parallel_to_line and parallel_to_member are separate optional ints with separate flags.
        /// Nothing here stops both flags being true, in which case both elements are written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int parallel_to_line {
            get { return this.parallel_to_lineField; }
            set { this.parallel_to_lineField = value; this.RaisePropertyChanged("parallel_to_line"); }
        }
        
        [XmlIgnore]
        public bool parallel_to_lineSpecified {
            get { return this.parallel_to_lineFieldSpecified; }
            set { this.parallel_to_lineFieldSpecified = value; this.RaisePropertyChanged("parallel_to_lineSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int parallel_to_member {
            get { return this.parallel_to_memberField; }
            set { this.parallel_to_memberField = value; this.RaisePropertyChanged("parallel_to_member"); }
        }
        
        [XmlIgnore]
        public bool parallel_to_memberSpecified {
            get { return this.parallel_to_memberFieldSpecified; }
            set { this.parallel_to_memberFieldSpecified = value; this.RaisePropertyChanged("parallel_to_memberSpecified"); }
        }
        
        /// <summary>
        /// The three rotated_about_angle values are stored and written exactly as assigned. No
        /// normalization, range check or unit conversion happens in this class.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double rotated_about_angle_1 {
            get { return this.rotated_about_angle_1Field; }
            set { this.rotated_about_angle_1Field = value; this.RaisePropertyChanged("rotated_about_angle_1"); }
        }
        
        [XmlIgnore]
        public bool rotated_about_angle_1Specified {
            get { return this.rotated_about_angle_1FieldSpecified; }
            set { this.rotated_about_angle_1FieldSpecified = value; this.RaisePropertyChanged("rotated_about_angle_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public double rotated_about_angle_2 {
            get { return this.rotated_about_angle_2Field; }
            set { this.rotated_about_angle_2Field = value; this.RaisePropertyChanged("rotated_about_angle_2"); }
        }
        
        [XmlIgnore]
        public bool rotated_about_angle_2Specified {
            get { return this.rotated_about_angle_2FieldSpecified; }
            set { this.rotated_about_angle_2FieldSpecified = value; this.RaisePropertyChanged("rotated_about_angle_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double rotated_about_angle_3 {
            get { return this.rotated_about_angle_3Field; }
            set { this.rotated_about_angle_3Field = value; this.RaisePropertyChanged("rotated_about_angle_3"); }
        }
        
        [XmlIgnore]
        public bool rotated_about_angle_3Specified {
            get { return this.rotated_about_angle_3FieldSpecified; }
            set { this.rotated_about_angle_3FieldSpecified = value; this.RaisePropertyChanged("rotated_about_angle_3Specified"); }
        }
        
        /// <summary>
        /// rotational_restraint_x and rotational_restraint_x_nonlinearity each have their own flag.
        /// The restraint value can be written without its nonlinearity element, and the other way
        /// round.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public double rotational_restraint_x {
            get { return this.rotational_restraint_xField; }
            set { this.rotational_restraint_xField = value; this.RaisePropertyChanged("rotational_restraint_x"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_xSpecified {
            get { return this.rotational_restraint_xFieldSpecified; }
            set { this.rotational_restraint_xFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_xSpecified"); }
        }
        
        /// <summary>
        /// With rotational_restraint_x_nonlinearitySpecified false, the enum's zero value stays in
        /// the field but is never sent. Reading a document without this element leaves the flag
        /// false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public nodal_support_rotational_restraint_x_nonlinearity rotational_restraint_x_nonlinearity {
            get { return this.rotational_restraint_x_nonlinearityField; }
            set { this.rotational_restraint_x_nonlinearityField = value; this.RaisePropertyChanged("rotational_restraint_x_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_x_nonlinearitySpecified {
            get { return this.rotational_restraint_x_nonlinearityFieldSpecified; }
            set { this.rotational_restraint_x_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_x_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// The y restraint follows the same pattern as x: a double at Order 18 and its own flag,
        /// then the nonlinearity enum at Order 19 with a separate flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public double rotational_restraint_y {
            get { return this.rotational_restraint_yField; }
            set { this.rotational_restraint_yField = value; this.RaisePropertyChanged("rotational_restraint_y"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_ySpecified {
            get { return this.rotational_restraint_yFieldSpecified; }
            set { this.rotational_restraint_yFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public nodal_support_rotational_restraint_y_nonlinearity rotational_restraint_y_nonlinearity {
            get { return this.rotational_restraint_y_nonlinearityField; }
            set { this.rotational_restraint_y_nonlinearityField = value; this.RaisePropertyChanged("rotational_restraint_y_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_y_nonlinearitySpecified {
            get { return this.rotational_restraint_y_nonlinearityFieldSpecified; }
            set { this.rotational_restraint_y_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_y_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// The z restraint ends the rotational group at Orders 20 and 21. Its elements are written
        /// after the y pair only when their flags are set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public double rotational_restraint_z {
            get { return this.rotational_restraint_zField; }
            set { this.rotational_restraint_zField = value; this.RaisePropertyChanged("rotational_restraint_z"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_zSpecified {
            get { return this.rotational_restraint_zFieldSpecified; }
            set { this.rotational_restraint_zFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public nodal_support_rotational_restraint_z_nonlinearity rotational_restraint_z_nonlinearity {
            get { return this.rotational_restraint_z_nonlinearityField; }
            set { this.rotational_restraint_z_nonlinearityField = value; this.RaisePropertyChanged("rotational_restraint_z_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_z_nonlinearitySpecified {
            get { return this.rotational_restraint_z_nonlinearityFieldSpecified; }
            set { this.rotational_restraint_z_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_z_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// specific_direction_enabled and specific_direction_type are not linked in code. Setting
        /// specific_direction_enabled to false does not clear specific_direction_typeSpecified, so
        /// a type can still be written next to a disabled flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public bool specific_direction_enabled {
            get { return this.specific_direction_enabledField; }
            set { this.specific_direction_enabledField = value; this.RaisePropertyChanged("specific_direction_enabled"); }
        }
        
        [XmlIgnore]
        public bool specific_direction_enabledSpecified {
            get { return this.specific_direction_enabledFieldSpecified; }
            set { this.specific_direction_enabledFieldSpecified = value; this.RaisePropertyChanged("specific_direction_enabledSpecified"); }
        }
        
        /// <summary>
        /// As with the other enums, an unrecognized value in incoming XML stops deserialization.
        /// The default enum value is written only once specific_direction_typeSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)]
        public nodal_support_specific_direction_type specific_direction_type {
            get { return this.specific_direction_typeField; }
            set { this.specific_direction_typeField = value; this.RaisePropertyChanged("specific_direction_type"); }
        }
        
        [XmlIgnore]
        public bool specific_direction_typeSpecified {
            get { return this.specific_direction_typeFieldSpecified; }
            set { this.specific_direction_typeFieldSpecified = value; this.RaisePropertyChanged("specific_direction_typeSpecified"); }
        }
        
        /// <summary>
        /// The spring values follow the same value-and-nonlinearity pairing as the restraints. For
        /// example, spring_x = 5000 with spring_xSpecified = true and
        /// spring_x_nonlinearitySpecified left false writes spring_x at Order 24 and nothing at
        /// Order 25.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
        public double spring_x {
            get { return this.spring_xField; }
            set { this.spring_xField = value; this.RaisePropertyChanged("spring_x"); }
        }
        
        [XmlIgnore]
        public bool spring_xSpecified {
            get { return this.spring_xFieldSpecified; }
            set { this.spring_xFieldSpecified = value; this.RaisePropertyChanged("spring_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=25)]
        public nodal_support_spring_x_nonlinearity spring_x_nonlinearity {
            get { return this.spring_x_nonlinearityField; }
            set { this.spring_x_nonlinearityField = value; this.RaisePropertyChanged("spring_x_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool spring_x_nonlinearitySpecified {
            get { return this.spring_x_nonlinearityFieldSpecified; }
            set { this.spring_x_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("spring_x_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=26)]
        public double spring_y {
            get { return this.spring_yField; }
            set { this.spring_yField = value; this.RaisePropertyChanged("spring_y"); }
        }
        
        [XmlIgnore]
        public bool spring_ySpecified {
            get { return this.spring_yFieldSpecified; }
            set { this.spring_yFieldSpecified = value; this.RaisePropertyChanged("spring_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=27)]
        public nodal_support_spring_y_nonlinearity spring_y_nonlinearity {
            get { return this.spring_y_nonlinearityField; }
            set { this.spring_y_nonlinearityField = value; this.RaisePropertyChanged("spring_y_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool spring_y_nonlinearitySpecified {
            get { return this.spring_y_nonlinearityFieldSpecified; }
            set { this.spring_y_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("spring_y_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// spring_z and spring_z_nonlinearity close the element sequence at Orders 28 and 29. Any
        /// new serialized member needs its own Order value, or serialization of the type fails.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=28)]
        public double spring_z {
            get { return this.spring_zField; }
            set { this.spring_zField = value; this.RaisePropertyChanged("spring_z"); }
        }
        
        [XmlIgnore]
        public bool spring_zSpecified {
            get { return this.spring_zFieldSpecified; }
            set { this.spring_zFieldSpecified = value; this.RaisePropertyChanged("spring_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=29)]
        public nodal_support_spring_z_nonlinearity spring_z_nonlinearity {
            get { return this.spring_z_nonlinearityField; }
            set { this.spring_z_nonlinearityField = value; this.RaisePropertyChanged("spring_z_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool spring_z_nonlinearitySpecified {
            get { return this.spring_z_nonlinearityFieldSpecified; }
            set { this.spring_z_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("spring_z_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// Every setter in this class raises this event, including the Specified flags, using the
        /// property's name. The one exception is nodes_string, which raises it under "nodes".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The delegate is copied to a local before the null check. A handler removed on another
        /// thread between the check and the call then cannot cause a NullReferenceException. With
        /// no subscribers, the call does nothing. There is no equality check, so assigning the same
        /// value again still notifies.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the thread that called the setter. A handler that
                // throws propagates out of the setter after the backing field has already changed.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
