// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface : object, INotifyPropertyChanged {
        
        private bool auto_detection_of_integrated_objectsField;
        private bool auto_detection_of_integrated_objectsFieldSpecified;
        /// <summary>
        /// Single storage for the boundary line numbers: both boundary_lines_string and
        /// boundary_lines read and write this one array, so the two views cannot drift apart.
        /// </summary>
        private int[] boundary_linesField;
        private string commentField;
        /// <summary>
        /// Each enum-typed or value-typed field such as this one is paired with a Specified flag;
        /// until the flag is set true, XmlSerializer omits the element, whatever value the field
        /// holds.
        /// </summary>
        private surface_deflection_check_displacement_reference deflection_check_displacement_referenceField;
        private bool deflection_check_displacement_referenceFieldSpecified;
        private double deflection_check_reference_length_zField;
        private bool deflection_check_reference_length_zFieldSpecified;
        private surface_deflection_check_reference_length_z_definition_type deflection_check_reference_length_z_definition_typeField;
        private bool deflection_check_reference_length_z_definition_typeFieldSpecified;
        private surface_deflection_check_surface_type deflection_check_surface_typeField;
        private bool deflection_check_surface_typeFieldSpecified;
        private int eccentricityField;
        private bool eccentricityFieldSpecified;
        private int[] excluded_membersField;
        private int[] excluded_parallel_to_membersField;
        /// <summary>
        /// geometryField holds default(surface_geometry) until assigned; that default is not sent
        /// unless geometryFieldSpecified is also true.
        /// </summary>
        private surface_geometry geometryField;
        private bool geometryFieldSpecified;
        private bool has_input_axes_rotationField;
        private bool has_input_axes_rotationFieldSpecified;
        private bool has_integrated_objectsField;
        private bool has_integrated_objectsFieldSpecified;
        private double input_axes_angular_rotationField;
        private bool input_axes_angular_rotationFieldSpecified;
        private surface_input_axes_axis input_axes_axisField;
        private bool input_axes_axisFieldSpecified;
        private int[] input_axes_linesField;
        private surface_input_axes_rotation_specification_type input_axes_rotation_specification_typeField;
        private bool input_axes_rotation_specification_typeFieldSpecified;
        private int[] integrated_linesField;
        private int[] integrated_nodesField;
        private int[] integrated_openingsField;
        private surface_load_transfer_direction load_transfer_directionField;
        private bool load_transfer_directionFieldSpecified;
        private int mesh_refinementField;
        private bool mesh_refinementFieldSpecified;
        private int noField;
        private int nurbs_control_point_count_in_direction_uField;
        private bool nurbs_control_point_count_in_direction_uFieldSpecified;
        private int nurbs_control_point_count_in_direction_vField;
        private bool nurbs_control_point_count_in_direction_vFieldSpecified;
        /// <summary>
        /// Two-level array of control points; it has no Specified flag, so a null value omits the
        /// element and a non-null one is always written.
        /// </summary>
        private surface_nurbs_control_points[][] nurbs_control_pointsField;
        private int nurbs_order_in_direction_uField;
        private bool nurbs_order_in_direction_uFieldSpecified;
        private int nurbs_order_in_direction_vField;
        private bool nurbs_order_in_direction_vFieldSpecified;
        private int[] quadrangle_corner_nodesField;
        private bool reversed_normalField;
        private bool reversed_normalFieldSpecified;
        private int stress_analysis_configurationField;
        private bool stress_analysis_configurationFieldSpecified;
        private int surface_timber_design_fr_configurationField;
        private bool surface_timber_design_fr_configurationFieldSpecified;
        private int surface_timber_design_sls_configurationField;
        private bool surface_timber_design_sls_configurationFieldSpecified;
        private int surface_timber_design_uls_configurationField;
        private bool surface_timber_design_uls_configurationFieldSpecified;
        private int thicknessField;
        private bool thicknessFieldSpecified;
        private int timber_moisture_classField;
        private bool timber_moisture_classFieldSpecified;
        private int timber_service_classField;
        private bool timber_service_classFieldSpecified;
        private int timber_service_conditionsField;
        private bool timber_service_conditionsFieldSpecified;
        private surface_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// The Order values run from 0 to 38 across every serialized member and set the element
        /// sequence; XmlSerializer requires Order on all serialized members once any member uses
        /// it, so a new element needs a number that fits this sequence.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public bool auto_detection_of_integrated_objects {
            get { return this.auto_detection_of_integrated_objectsField; }
            set { this.auto_detection_of_integrated_objectsField = value; this.RaisePropertyChanged("auto_detection_of_integrated_objects"); }
        }
        
        /// <summary>
        /// Because of the Specified suffix, XmlSerializer checks this flag before writing
        /// auto_detection_of_integrated_objects and sets it to true when that element is read. A
        /// false value read from XML is therefore distinct from an element that was absent.
        /// </summary>
        [XmlIgnore]
        public bool auto_detection_of_integrated_objectsSpecified {
            get { return this.auto_detection_of_integrated_objectsFieldSpecified; }
            set { this.auto_detection_of_integrated_objectsFieldSpecified = value; this.RaisePropertyChanged("auto_detection_of_integrated_objectsSpecified"); }
        }
        
        /// <summary>
        /// XmlSerializer sees the boundary line list only through this string property, under the
        /// element name boundary_lines, and never through the int[] property.
        /// </summary>
        [XmlElement("boundary_lines", Form=XmlSchemaForm.Unqualified, Order=1)]
        public string boundary_lines_string {
            // The text is rebuilt from the array by XsdIntList.Format on every read, so it
            // reflects changes made through boundary_lines with no cached copy.
            get { return XsdIntList.Format(this.boundary_linesField); }
            // The parsed array replaces the stored one, and the change is announced as
            // "boundary_lines" rather than "boundary_lines_string", so listeners watching the
            // array view also see updates that arrive from XML.
            set { this.boundary_linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("boundary_lines"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array from being serialized as well; otherwise two members would map
        /// to the same boundary_lines element name.
        /// </summary>
        [XmlIgnore]
        public int[] boundary_lines {
            get { return this.boundary_linesField; }
            // The array is stored by reference, so later edits to its items raise no
            // PropertyChanged and show up in the next formatted string.
            set { this.boundary_linesField = value; this.RaisePropertyChanged("boundary_lines"); }
        }
        
        /// <summary>
        /// comment has no Specified flag; a null value leaves the element out.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public surface_deflection_check_displacement_reference deflection_check_displacement_reference {
            get { return this.deflection_check_displacement_referenceField; }
            set { this.deflection_check_displacement_referenceField = value; this.RaisePropertyChanged("deflection_check_displacement_reference"); }
        }
        
        [XmlIgnore]
        public bool deflection_check_displacement_referenceSpecified {
            get { return this.deflection_check_displacement_referenceFieldSpecified; }
            set { this.deflection_check_displacement_referenceFieldSpecified = value; this.RaisePropertyChanged("deflection_check_displacement_referenceSpecified"); }
        }
        
        /// <summary>
        /// A double with a Specified partner: 0.0 with the flag true is written as an explicit
        /// zero, while any value with the flag false is not written at all.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double deflection_check_reference_length_z {
            get { return this.deflection_check_reference_length_zField; }
            set { this.deflection_check_reference_length_zField = value; this.RaisePropertyChanged("deflection_check_reference_length_z"); }
        }
        
        [XmlIgnore]
        public bool deflection_check_reference_length_zSpecified {
            get { return this.deflection_check_reference_length_zFieldSpecified; }
            set { this.deflection_check_reference_length_zFieldSpecified = value; this.RaisePropertyChanged("deflection_check_reference_length_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public surface_deflection_check_reference_length_z_definition_type deflection_check_reference_length_z_definition_type {
            get { return this.deflection_check_reference_length_z_definition_typeField; }
            set { this.deflection_check_reference_length_z_definition_typeField = value; this.RaisePropertyChanged("deflection_check_reference_length_z_definition_type"); }
        }
        
        [XmlIgnore]
        public bool deflection_check_reference_length_z_definition_typeSpecified {
            get { return this.deflection_check_reference_length_z_definition_typeFieldSpecified; }
            set { this.deflection_check_reference_length_z_definition_typeFieldSpecified = value; this.RaisePropertyChanged("deflection_check_reference_length_z_definition_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public surface_deflection_check_surface_type deflection_check_surface_type {
            get { return this.deflection_check_surface_typeField; }
            set { this.deflection_check_surface_typeField = value; this.RaisePropertyChanged("deflection_check_surface_type"); }
        }
        
        [XmlIgnore]
        public bool deflection_check_surface_typeSpecified {
            get { return this.deflection_check_surface_typeFieldSpecified; }
            set { this.deflection_check_surface_typeFieldSpecified = value; this.RaisePropertyChanged("deflection_check_surface_typeSpecified"); }
        }
        
        /// <summary>
        /// eccentricity is an int with a Specified flag, so a present value of 0 and a missing
        /// element stay distinguishable through eccentricitySpecified.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int eccentricity {
            get { return this.eccentricityField; }
            set { this.eccentricityField = value; this.RaisePropertyChanged("eccentricity"); }
        }
        
        [XmlIgnore]
        public bool eccentricitySpecified {
            get { return this.eccentricityFieldSpecified; }
            set { this.eccentricityFieldSpecified = value; this.RaisePropertyChanged("eccentricitySpecified"); }
        }
        
        /// <summary>
        /// excluded_members follows the same pattern as boundary_lines: this string form is the one
        /// serialized, is formatted from the shared array on each read, and announces changes under
        /// "excluded_members".
        /// </summary>
        [XmlElement("excluded_members", Form=XmlSchemaForm.Unqualified, Order=8)]
        public string excluded_members_string {
            get { return XsdIntList.Format(this.excluded_membersField); }
            set { this.excluded_membersField = XsdIntList.Parse(value); this.RaisePropertyChanged("excluded_members"); }
        }
        
        [XmlIgnore]
        public int[] excluded_members {
            get { return this.excluded_membersField; }
            set { this.excluded_membersField = value; this.RaisePropertyChanged("excluded_members"); }
        }
        
        /// <summary>
        /// Serialized view of excluded_parallel_to_members; parsing on set replaces the whole
        /// backing array rather than merging into it.
        /// </summary>
        [XmlElement("excluded_parallel_to_members", Form=XmlSchemaForm.Unqualified, Order=9)]
        public string excluded_parallel_to_members_string {
            get { return XsdIntList.Format(this.excluded_parallel_to_membersField); }
            set { this.excluded_parallel_to_membersField = XsdIntList.Parse(value); this.RaisePropertyChanged("excluded_parallel_to_members"); }
        }
        
        [XmlIgnore]
        public int[] excluded_parallel_to_members {
            get { return this.excluded_parallel_to_membersField; }
            set { this.excluded_parallel_to_membersField = value; this.RaisePropertyChanged("excluded_parallel_to_members"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public surface_geometry geometry {
            get { return this.geometryField; }
            set { this.geometryField = value; this.RaisePropertyChanged("geometry"); }
        }
        
        [XmlIgnore]
        public bool geometrySpecified {
            get { return this.geometryFieldSpecified; }
            set { this.geometryFieldSpecified = value; this.RaisePropertyChanged("geometrySpecified"); }
        }
        
        /// <summary>
        /// Assigning has_input_axes_rotation does not also set has_input_axes_rotationSpecified;
        /// callers must set both for the value to be sent.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public bool has_input_axes_rotation {
            get { return this.has_input_axes_rotationField; }
            set { this.has_input_axes_rotationField = value; this.RaisePropertyChanged("has_input_axes_rotation"); }
        }
        
        [XmlIgnore]
        public bool has_input_axes_rotationSpecified {
            get { return this.has_input_axes_rotationFieldSpecified; }
            set { this.has_input_axes_rotationFieldSpecified = value; this.RaisePropertyChanged("has_input_axes_rotationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public bool has_integrated_objects {
            get { return this.has_integrated_objectsField; }
            set { this.has_integrated_objectsField = value; this.RaisePropertyChanged("has_integrated_objects"); }
        }
        
        [XmlIgnore]
        public bool has_integrated_objectsSpecified {
            get { return this.has_integrated_objectsFieldSpecified; }
            set { this.has_integrated_objectsFieldSpecified = value; this.RaisePropertyChanged("has_integrated_objectsSpecified"); }
        }
        
        /// <summary>
        /// Example: setting input_axes_angular_rotation to 0.5 with
        /// input_axes_angular_rotationSpecified left false sends no angle element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double input_axes_angular_rotation {
            get { return this.input_axes_angular_rotationField; }
            set { this.input_axes_angular_rotationField = value; this.RaisePropertyChanged("input_axes_angular_rotation"); }
        }
        
        [XmlIgnore]
        public bool input_axes_angular_rotationSpecified {
            get { return this.input_axes_angular_rotationFieldSpecified; }
            set { this.input_axes_angular_rotationFieldSpecified = value; this.RaisePropertyChanged("input_axes_angular_rotationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public surface_input_axes_axis input_axes_axis {
            get { return this.input_axes_axisField; }
            set { this.input_axes_axisField = value; this.RaisePropertyChanged("input_axes_axis"); }
        }
        
        [XmlIgnore]
        public bool input_axes_axisSpecified {
            get { return this.input_axes_axisFieldSpecified; }
            set { this.input_axes_axisFieldSpecified = value; this.RaisePropertyChanged("input_axes_axisSpecified"); }
        }
        
        /// <summary>
        /// Serialized text view of input_axes_lines, kept in step with the int[] property through
        /// the shared input_axes_linesField.
        /// </summary>
        [XmlElement("input_axes_lines", Form=XmlSchemaForm.Unqualified, Order=15)]
        public string input_axes_lines_string {
            get { return XsdIntList.Format(this.input_axes_linesField); }
            set { this.input_axes_linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("input_axes_lines"); }
        }
        
        [XmlIgnore]
        public int[] input_axes_lines {
            get { return this.input_axes_linesField; }
            set { this.input_axes_linesField = value; this.RaisePropertyChanged("input_axes_lines"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public surface_input_axes_rotation_specification_type input_axes_rotation_specification_type {
            get { return this.input_axes_rotation_specification_typeField; }
            set { this.input_axes_rotation_specification_typeField = value; this.RaisePropertyChanged("input_axes_rotation_specification_type"); }
        }
        
        [XmlIgnore]
        public bool input_axes_rotation_specification_typeSpecified {
            get { return this.input_axes_rotation_specification_typeFieldSpecified; }
            set { this.input_axes_rotation_specification_typeFieldSpecified = value; this.RaisePropertyChanged("input_axes_rotation_specification_typeSpecified"); }
        }
        
        /// <summary>
        /// integrated_lines, integrated_nodes and integrated_openings each use this
        /// string-over-array pairing; their string forms are written at Order 17, 18 and 19.
        /// </summary>
        [XmlElement("integrated_lines", Form=XmlSchemaForm.Unqualified, Order=17)]
        public string integrated_lines_string {
            get { return XsdIntList.Format(this.integrated_linesField); }
            set { this.integrated_linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("integrated_lines"); }
        }
        
        [XmlIgnore]
        public int[] integrated_lines {
            get { return this.integrated_linesField; }
            set { this.integrated_linesField = value; this.RaisePropertyChanged("integrated_lines"); }
        }
        
        [XmlElement("integrated_nodes", Form=XmlSchemaForm.Unqualified, Order=18)]
        public string integrated_nodes_string {
            get { return XsdIntList.Format(this.integrated_nodesField); }
            set { this.integrated_nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("integrated_nodes"); }
        }
        
        [XmlIgnore]
        public int[] integrated_nodes {
            get { return this.integrated_nodesField; }
            set { this.integrated_nodesField = value; this.RaisePropertyChanged("integrated_nodes"); }
        }
        
        [XmlElement("integrated_openings", Form=XmlSchemaForm.Unqualified, Order=19)]
        public string integrated_openings_string {
            get { return XsdIntList.Format(this.integrated_openingsField); }
            set { this.integrated_openingsField = XsdIntList.Parse(value); this.RaisePropertyChanged("integrated_openings"); }
        }
        
        [XmlIgnore]
        public int[] integrated_openings {
            get { return this.integrated_openingsField; }
            set { this.integrated_openingsField = value; this.RaisePropertyChanged("integrated_openings"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public surface_load_transfer_direction load_transfer_direction {
            get { return this.load_transfer_directionField; }
            set { this.load_transfer_directionField = value; this.RaisePropertyChanged("load_transfer_direction"); }
        }
        
        [XmlIgnore]
        public bool load_transfer_directionSpecified {
            get { return this.load_transfer_directionFieldSpecified; }
            set { this.load_transfer_directionFieldSpecified = value; this.RaisePropertyChanged("load_transfer_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public int mesh_refinement {
            get { return this.mesh_refinementField; }
            set { this.mesh_refinementField = value; this.RaisePropertyChanged("mesh_refinement"); }
        }
        
        [XmlIgnore]
        public bool mesh_refinementSpecified {
            get { return this.mesh_refinementFieldSpecified; }
            set { this.mesh_refinementFieldSpecified = value; this.RaisePropertyChanged("mesh_refinementSpecified"); }
        }
        
        /// <summary>
        /// no has no Specified flag and is always serialized, written as 0 if it was never
        /// assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Each NURBS count and order is optional on its own through its Specified flag; nothing
        /// here checks the counts against the size of nurbs_control_points.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)]
        public int nurbs_control_point_count_in_direction_u {
            get { return this.nurbs_control_point_count_in_direction_uField; }
            set { this.nurbs_control_point_count_in_direction_uField = value; this.RaisePropertyChanged("nurbs_control_point_count_in_direction_u"); }
        }
        
        [XmlIgnore]
        public bool nurbs_control_point_count_in_direction_uSpecified {
            get { return this.nurbs_control_point_count_in_direction_uFieldSpecified; }
            set { this.nurbs_control_point_count_in_direction_uFieldSpecified = value; this.RaisePropertyChanged("nurbs_control_point_count_in_direction_uSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
        public int nurbs_control_point_count_in_direction_v {
            get { return this.nurbs_control_point_count_in_direction_vField; }
            set { this.nurbs_control_point_count_in_direction_vField = value; this.RaisePropertyChanged("nurbs_control_point_count_in_direction_v"); }
        }
        
        [XmlIgnore]
        public bool nurbs_control_point_count_in_direction_vSpecified {
            get { return this.nurbs_control_point_count_in_direction_vFieldSpecified; }
            set { this.nurbs_control_point_count_in_direction_vFieldSpecified = value; this.RaisePropertyChanged("nurbs_control_point_count_in_direction_vSpecified"); }
        }
        
        /// <summary>
        /// XmlArray writes one wrapper element named nurbs_control_points that holds the rows,
        /// instead of repeating elements at the surface level.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=25)]
        [XmlArrayItem("row", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        [XmlArrayItem("surface_nurbs_control_points", Form=XmlSchemaForm.Unqualified, IsNullable=false, NestingLevel=1)]
        public surface_nurbs_control_points[][] nurbs_control_points {
            get { return this.nurbs_control_pointsField; }
            // Only replacing the whole jagged array raises PropertyChanged; assigning into a row
            // or an item does not.
            set { this.nurbs_control_pointsField = value; this.RaisePropertyChanged("nurbs_control_points"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=26)]
        public int nurbs_order_in_direction_u {
            get { return this.nurbs_order_in_direction_uField; }
            set { this.nurbs_order_in_direction_uField = value; this.RaisePropertyChanged("nurbs_order_in_direction_u"); }
        }
        
        [XmlIgnore]
        public bool nurbs_order_in_direction_uSpecified {
            get { return this.nurbs_order_in_direction_uFieldSpecified; }
            set { this.nurbs_order_in_direction_uFieldSpecified = value; this.RaisePropertyChanged("nurbs_order_in_direction_uSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=27)]
        public int nurbs_order_in_direction_v {
            get { return this.nurbs_order_in_direction_vField; }
            set { this.nurbs_order_in_direction_vField = value; this.RaisePropertyChanged("nurbs_order_in_direction_v"); }
        }
        
        [XmlIgnore]
        public bool nurbs_order_in_direction_vSpecified {
            get { return this.nurbs_order_in_direction_vFieldSpecified; }
            set { this.nurbs_order_in_direction_vFieldSpecified = value; this.RaisePropertyChanged("nurbs_order_in_direction_vSpecified"); }
        }
        
        /// <summary>
        /// Serialized view of quadrangle_corner_nodes; the value goes through XsdIntList.Parse on
        /// set and XsdIntList.Format on get, so what comes back from get is whatever Format
        /// produces.
        /// </summary>
        [XmlElement("quadrangle_corner_nodes", Form=XmlSchemaForm.Unqualified, Order=28)]
        public string quadrangle_corner_nodes_string {
            get { return XsdIntList.Format(this.quadrangle_corner_nodesField); }
            set { this.quadrangle_corner_nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("quadrangle_corner_nodes"); }
        }
        
        [XmlIgnore]
        public int[] quadrangle_corner_nodes {
            get { return this.quadrangle_corner_nodesField; }
            set { this.quadrangle_corner_nodesField = value; this.RaisePropertyChanged("quadrangle_corner_nodes"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=29)]
        public bool reversed_normal {
            get { return this.reversed_normalField; }
            set { this.reversed_normalField = value; this.RaisePropertyChanged("reversed_normal"); }
        }
        
        [XmlIgnore]
        public bool reversed_normalSpecified {
            get { return this.reversed_normalFieldSpecified; }
            set { this.reversed_normalFieldSpecified = value; this.RaisePropertyChanged("reversed_normalSpecified"); }
        }
        
        /// <summary>
        /// stress_analysis_configuration and the timber configuration and class members below are
        /// plain ints, each sent only when its Specified flag is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=30)]
        public int stress_analysis_configuration {
            get { return this.stress_analysis_configurationField; }
            set { this.stress_analysis_configurationField = value; this.RaisePropertyChanged("stress_analysis_configuration"); }
        }
        
        [XmlIgnore]
        public bool stress_analysis_configurationSpecified {
            get { return this.stress_analysis_configurationFieldSpecified; }
            set { this.stress_analysis_configurationFieldSpecified = value; this.RaisePropertyChanged("stress_analysis_configurationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=31)]
        public int surface_timber_design_fr_configuration {
            get { return this.surface_timber_design_fr_configurationField; }
            set { this.surface_timber_design_fr_configurationField = value; this.RaisePropertyChanged("surface_timber_design_fr_configuration"); }
        }
        
        [XmlIgnore]
        public bool surface_timber_design_fr_configurationSpecified {
            get { return this.surface_timber_design_fr_configurationFieldSpecified; }
            set { this.surface_timber_design_fr_configurationFieldSpecified = value; this.RaisePropertyChanged("surface_timber_design_fr_configurationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=32)]
        public int surface_timber_design_sls_configuration {
            get { return this.surface_timber_design_sls_configurationField; }
            set { this.surface_timber_design_sls_configurationField = value; this.RaisePropertyChanged("surface_timber_design_sls_configuration"); }
        }
        
        [XmlIgnore]
        public bool surface_timber_design_sls_configurationSpecified {
            get { return this.surface_timber_design_sls_configurationFieldSpecified; }
            set { this.surface_timber_design_sls_configurationFieldSpecified = value; this.RaisePropertyChanged("surface_timber_design_sls_configurationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=33)]
        public int surface_timber_design_uls_configuration {
            get { return this.surface_timber_design_uls_configurationField; }
            set { this.surface_timber_design_uls_configurationField = value; this.RaisePropertyChanged("surface_timber_design_uls_configuration"); }
        }
        
        [XmlIgnore]
        public bool surface_timber_design_uls_configurationSpecified {
            get { return this.surface_timber_design_uls_configurationFieldSpecified; }
            set { this.surface_timber_design_uls_configurationFieldSpecified = value; this.RaisePropertyChanged("surface_timber_design_uls_configurationSpecified"); }
        }
        
        /// <summary>
        /// thickness is an int with a Specified flag; writing thickness = 5 without
        /// thicknessSpecified = true leaves thickness out of the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=34)]
        public int thickness {
            get { return this.thicknessField; }
            set { this.thicknessField = value; this.RaisePropertyChanged("thickness"); }
        }
        
        [XmlIgnore]
        public bool thicknessSpecified {
            get { return this.thicknessFieldSpecified; }
            set { this.thicknessFieldSpecified = value; this.RaisePropertyChanged("thicknessSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=35)]
        public int timber_moisture_class {
            get { return this.timber_moisture_classField; }
            set { this.timber_moisture_classField = value; this.RaisePropertyChanged("timber_moisture_class"); }
        }
        
        [XmlIgnore]
        public bool timber_moisture_classSpecified {
            get { return this.timber_moisture_classFieldSpecified; }
            set { this.timber_moisture_classFieldSpecified = value; this.RaisePropertyChanged("timber_moisture_classSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=36)]
        public int timber_service_class {
            get { return this.timber_service_classField; }
            set { this.timber_service_classField = value; this.RaisePropertyChanged("timber_service_class"); }
        }
        
        [XmlIgnore]
        public bool timber_service_classSpecified {
            get { return this.timber_service_classFieldSpecified; }
            set { this.timber_service_classFieldSpecified = value; this.RaisePropertyChanged("timber_service_classSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=37)]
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
        /// type is the last element at Order 38, so it is written after every other element of the
        /// surface.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=38)]
        public surface_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        /// <summary>
        /// Raised for value properties and for Specified flags alike, with the property name as the
        /// argument, for example "typeSpecified" when the type flag changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Sends every notification, including the ones from the string and array views, which
        /// share one name per list; it is protected, so members declared in other parts of this
        /// partial class can call it too.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the handler into a local first means a subscriber removed on another thread
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
