namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_grid : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private line_grid_type typeField;
        
        private bool typeFieldSpecified;
        
        private bool user_defined_name_enabledField;
        
        private bool user_defined_name_enabledFieldSpecified;
        
        private string nameField;
        
        private line_grid_coordinate_system_type coordinate_system_typeField;
        
        private bool coordinate_system_typeFieldSpecified;
        
        private bool lock_line_gridField;
        
        private bool lock_line_gridFieldSpecified;
        
        private bool include_in_viewField;
        
        private bool include_in_viewFieldSpecified;
        
        private bool line_grid_pointsField;
        
        private bool line_grid_pointsFieldSpecified;
        
        private bool line_grid_linesField;
        
        private bool line_grid_linesFieldSpecified;
        
        private bool label_textField;
        
        private bool label_textFieldSpecified;
        
        private bool dimensionsField;
        
        private bool dimensionsFieldSpecified;
        
        private bool lock_points_to_line_gridField;
        
        private bool lock_points_to_line_gridFieldSpecified;
        
        private line_grid_origin_type origin_typeField;
        
        private bool origin_typeFieldSpecified;
        
        private int origin_nodeField;
        
        private bool origin_nodeFieldSpecified;
        
        private vector_3d origin_free_point_coordinatesField;
        
        private double origin_free_point_coordinate_xField;
        
        private bool origin_free_point_coordinate_xFieldSpecified;
        
        private double origin_free_point_coordinate_yField;
        
        private bool origin_free_point_coordinate_yFieldSpecified;
        
        private double origin_free_point_coordinate_zField;
        
        private bool origin_free_point_coordinate_zFieldSpecified;
        
        private double alpha_uxField;
        
        private bool alpha_uxFieldSpecified;
        
        private double alpha_vyField;
        
        private bool alpha_vyFieldSpecified;
        
        private double alpha_wzField;
        
        private bool alpha_wzFieldSpecified;
        
        private line_grid_x_input_type x_input_typeField;
        
        private bool x_input_typeFieldSpecified;
        
        private line_grid_x_direction x_directionField;
        
        private bool x_directionFieldSpecified;
        
        private line_grid_x_assignment_row[] x_assignmentField;
        
        private line_grid_y_input_type y_input_typeField;
        
        private bool y_input_typeFieldSpecified;
        
        private line_grid_y_direction y_directionField;
        
        private bool y_directionFieldSpecified;
        
        private line_grid_y_assignment_row[] y_assignmentField;
        
        private line_grid_z_input_type z_input_typeField;
        
        private bool z_input_typeFieldSpecified;
        
        private line_grid_z_direction z_directionField;
        
        private bool z_directionFieldSpecified;
        
        private line_grid_z_assignment_row[] z_assignmentField;
        
        private int coordinate_systemField;
        
        private bool coordinate_systemFieldSpecified;
        
        private int rotation_coordinate_systemField;
        
        private bool rotation_coordinate_systemFieldSpecified;
        
        private bool has_specific_directionField;
        
        private bool has_specific_directionFieldSpecified;
        
        private line_grid_specific_direction_type specific_direction_typeField;
        
        private bool specific_direction_typeFieldSpecified;
        
        private line_grid_axes_sequence axes_sequenceField;
        
        private bool axes_sequenceFieldSpecified;
        
        private double rotated_about_angle_xField;
        
        private bool rotated_about_angle_xFieldSpecified;
        
        private double rotated_about_angle_yField;
        
        private bool rotated_about_angle_yFieldSpecified;
        
        private double rotated_about_angle_zField;
        
        private bool rotated_about_angle_zFieldSpecified;
        
        private double rotated_about_angle_1Field;
        
        private bool rotated_about_angle_1FieldSpecified;
        
        private double rotated_about_angle_2Field;
        
        private bool rotated_about_angle_2FieldSpecified;
        
        private double rotated_about_angle_3Field;
        
        private bool rotated_about_angle_3FieldSpecified;
        
        private int directed_to_node_direction_nodeField;
        
        private bool directed_to_node_direction_nodeFieldSpecified;
        
        private int directed_to_node_plane_nodeField;
        
        private bool directed_to_node_plane_nodeFieldSpecified;
        
        private line_grid_directed_to_node_first_axis directed_to_node_first_axisField;
        
        private bool directed_to_node_first_axisFieldSpecified;
        
        private line_grid_directed_to_node_second_axis directed_to_node_second_axisField;
        
        private bool directed_to_node_second_axisFieldSpecified;
        
        private int parallel_to_two_nodes_first_nodeField;
        
        private bool parallel_to_two_nodes_first_nodeFieldSpecified;
        
        private int parallel_to_two_nodes_second_nodeField;
        
        private bool parallel_to_two_nodes_second_nodeFieldSpecified;
        
        private int parallel_to_two_nodes_plane_nodeField;
        
        private bool parallel_to_two_nodes_plane_nodeFieldSpecified;
        
        private line_grid_parallel_to_two_nodes_first_axis parallel_to_two_nodes_first_axisField;
        
        private bool parallel_to_two_nodes_first_axisFieldSpecified;
        
        private line_grid_parallel_to_two_nodes_second_axis parallel_to_two_nodes_second_axisField;
        
        private bool parallel_to_two_nodes_second_axisFieldSpecified;
        
        private int parallel_to_lineField;
        
        private bool parallel_to_lineFieldSpecified;
        
        private int parallel_to_memberField;
        
        private bool parallel_to_memberFieldSpecified;
        
        private string commentField;
        
        private string id_for_export_importField;
        
        private string metadata_for_export_importField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public line_grid_type type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public bool user_defined_name_enabled {
            get {
                return this.user_defined_name_enabledField;
            }
            set {
                this.user_defined_name_enabledField = value;
                this.RaisePropertyChanged("user_defined_name_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_defined_name_enabledSpecified {
            get {
                return this.user_defined_name_enabledFieldSpecified;
            }
            set {
                this.user_defined_name_enabledFieldSpecified = value;
                this.RaisePropertyChanged("user_defined_name_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public line_grid_coordinate_system_type coordinate_system_type {
            get {
                return this.coordinate_system_typeField;
            }
            set {
                this.coordinate_system_typeField = value;
                this.RaisePropertyChanged("coordinate_system_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool coordinate_system_typeSpecified {
            get {
                return this.coordinate_system_typeFieldSpecified;
            }
            set {
                this.coordinate_system_typeFieldSpecified = value;
                this.RaisePropertyChanged("coordinate_system_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public bool lock_line_grid {
            get {
                return this.lock_line_gridField;
            }
            set {
                this.lock_line_gridField = value;
                this.RaisePropertyChanged("lock_line_grid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lock_line_gridSpecified {
            get {
                return this.lock_line_gridFieldSpecified;
            }
            set {
                this.lock_line_gridFieldSpecified = value;
                this.RaisePropertyChanged("lock_line_gridSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public bool include_in_view {
            get {
                return this.include_in_viewField;
            }
            set {
                this.include_in_viewField = value;
                this.RaisePropertyChanged("include_in_view");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool include_in_viewSpecified {
            get {
                return this.include_in_viewFieldSpecified;
            }
            set {
                this.include_in_viewFieldSpecified = value;
                this.RaisePropertyChanged("include_in_viewSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public bool line_grid_points {
            get {
                return this.line_grid_pointsField;
            }
            set {
                this.line_grid_pointsField = value;
                this.RaisePropertyChanged("line_grid_points");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool line_grid_pointsSpecified {
            get {
                return this.line_grid_pointsFieldSpecified;
            }
            set {
                this.line_grid_pointsFieldSpecified = value;
                this.RaisePropertyChanged("line_grid_pointsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public bool line_grid_lines {
            get {
                return this.line_grid_linesField;
            }
            set {
                this.line_grid_linesField = value;
                this.RaisePropertyChanged("line_grid_lines");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool line_grid_linesSpecified {
            get {
                return this.line_grid_linesFieldSpecified;
            }
            set {
                this.line_grid_linesFieldSpecified = value;
                this.RaisePropertyChanged("line_grid_linesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public bool label_text {
            get {
                return this.label_textField;
            }
            set {
                this.label_textField = value;
                this.RaisePropertyChanged("label_text");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool label_textSpecified {
            get {
                return this.label_textFieldSpecified;
            }
            set {
                this.label_textFieldSpecified = value;
                this.RaisePropertyChanged("label_textSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public bool dimensions {
            get {
                return this.dimensionsField;
            }
            set {
                this.dimensionsField = value;
                this.RaisePropertyChanged("dimensions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dimensionsSpecified {
            get {
                return this.dimensionsFieldSpecified;
            }
            set {
                this.dimensionsFieldSpecified = value;
                this.RaisePropertyChanged("dimensionsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public bool lock_points_to_line_grid {
            get {
                return this.lock_points_to_line_gridField;
            }
            set {
                this.lock_points_to_line_gridField = value;
                this.RaisePropertyChanged("lock_points_to_line_grid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lock_points_to_line_gridSpecified {
            get {
                return this.lock_points_to_line_gridFieldSpecified;
            }
            set {
                this.lock_points_to_line_gridFieldSpecified = value;
                this.RaisePropertyChanged("lock_points_to_line_gridSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public line_grid_origin_type origin_type {
            get {
                return this.origin_typeField;
            }
            set {
                this.origin_typeField = value;
                this.RaisePropertyChanged("origin_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool origin_typeSpecified {
            get {
                return this.origin_typeFieldSpecified;
            }
            set {
                this.origin_typeFieldSpecified = value;
                this.RaisePropertyChanged("origin_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public int origin_node {
            get {
                return this.origin_nodeField;
            }
            set {
                this.origin_nodeField = value;
                this.RaisePropertyChanged("origin_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool origin_nodeSpecified {
            get {
                return this.origin_nodeFieldSpecified;
            }
            set {
                this.origin_nodeFieldSpecified = value;
                this.RaisePropertyChanged("origin_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public vector_3d origin_free_point_coordinates {
            get {
                return this.origin_free_point_coordinatesField;
            }
            set {
                this.origin_free_point_coordinatesField = value;
                this.RaisePropertyChanged("origin_free_point_coordinates");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public double origin_free_point_coordinate_x {
            get {
                return this.origin_free_point_coordinate_xField;
            }
            set {
                this.origin_free_point_coordinate_xField = value;
                this.RaisePropertyChanged("origin_free_point_coordinate_x");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool origin_free_point_coordinate_xSpecified {
            get {
                return this.origin_free_point_coordinate_xFieldSpecified;
            }
            set {
                this.origin_free_point_coordinate_xFieldSpecified = value;
                this.RaisePropertyChanged("origin_free_point_coordinate_xSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double origin_free_point_coordinate_y {
            get {
                return this.origin_free_point_coordinate_yField;
            }
            set {
                this.origin_free_point_coordinate_yField = value;
                this.RaisePropertyChanged("origin_free_point_coordinate_y");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool origin_free_point_coordinate_ySpecified {
            get {
                return this.origin_free_point_coordinate_yFieldSpecified;
            }
            set {
                this.origin_free_point_coordinate_yFieldSpecified = value;
                this.RaisePropertyChanged("origin_free_point_coordinate_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public double origin_free_point_coordinate_z {
            get {
                return this.origin_free_point_coordinate_zField;
            }
            set {
                this.origin_free_point_coordinate_zField = value;
                this.RaisePropertyChanged("origin_free_point_coordinate_z");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool origin_free_point_coordinate_zSpecified {
            get {
                return this.origin_free_point_coordinate_zFieldSpecified;
            }
            set {
                this.origin_free_point_coordinate_zFieldSpecified = value;
                this.RaisePropertyChanged("origin_free_point_coordinate_zSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public double alpha_ux {
            get {
                return this.alpha_uxField;
            }
            set {
                this.alpha_uxField = value;
                this.RaisePropertyChanged("alpha_ux");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_uxSpecified {
            get {
                return this.alpha_uxFieldSpecified;
            }
            set {
                this.alpha_uxFieldSpecified = value;
                this.RaisePropertyChanged("alpha_uxSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public double alpha_vy {
            get {
                return this.alpha_vyField;
            }
            set {
                this.alpha_vyField = value;
                this.RaisePropertyChanged("alpha_vy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_vySpecified {
            get {
                return this.alpha_vyFieldSpecified;
            }
            set {
                this.alpha_vyFieldSpecified = value;
                this.RaisePropertyChanged("alpha_vySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public double alpha_wz {
            get {
                return this.alpha_wzField;
            }
            set {
                this.alpha_wzField = value;
                this.RaisePropertyChanged("alpha_wz");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alpha_wzSpecified {
            get {
                return this.alpha_wzFieldSpecified;
            }
            set {
                this.alpha_wzFieldSpecified = value;
                this.RaisePropertyChanged("alpha_wzSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public line_grid_x_input_type x_input_type {
            get {
                return this.x_input_typeField;
            }
            set {
                this.x_input_typeField = value;
                this.RaisePropertyChanged("x_input_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x_input_typeSpecified {
            get {
                return this.x_input_typeFieldSpecified;
            }
            set {
                this.x_input_typeFieldSpecified = value;
                this.RaisePropertyChanged("x_input_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=22)]
        public line_grid_x_direction x_direction {
            get {
                return this.x_directionField;
            }
            set {
                this.x_directionField = value;
                this.RaisePropertyChanged("x_direction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool x_directionSpecified {
            get {
                return this.x_directionFieldSpecified;
            }
            set {
                this.x_directionFieldSpecified = value;
                this.RaisePropertyChanged("x_directionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute("line_grid_x_assignment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public line_grid_x_assignment_row[] x_assignment {
            get {
                return this.x_assignmentField;
            }
            set {
                this.x_assignmentField = value;
                this.RaisePropertyChanged("x_assignment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public line_grid_y_input_type y_input_type {
            get {
                return this.y_input_typeField;
            }
            set {
                this.y_input_typeField = value;
                this.RaisePropertyChanged("y_input_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool y_input_typeSpecified {
            get {
                return this.y_input_typeFieldSpecified;
            }
            set {
                this.y_input_typeFieldSpecified = value;
                this.RaisePropertyChanged("y_input_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        public line_grid_y_direction y_direction {
            get {
                return this.y_directionField;
            }
            set {
                this.y_directionField = value;
                this.RaisePropertyChanged("y_direction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool y_directionSpecified {
            get {
                return this.y_directionFieldSpecified;
            }
            set {
                this.y_directionFieldSpecified = value;
                this.RaisePropertyChanged("y_directionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        [System.Xml.Serialization.XmlArrayItemAttribute("line_grid_y_assignment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public line_grid_y_assignment_row[] y_assignment {
            get {
                return this.y_assignmentField;
            }
            set {
                this.y_assignmentField = value;
                this.RaisePropertyChanged("y_assignment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        public line_grid_z_input_type z_input_type {
            get {
                return this.z_input_typeField;
            }
            set {
                this.z_input_typeField = value;
                this.RaisePropertyChanged("z_input_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool z_input_typeSpecified {
            get {
                return this.z_input_typeFieldSpecified;
            }
            set {
                this.z_input_typeFieldSpecified = value;
                this.RaisePropertyChanged("z_input_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=28)]
        public line_grid_z_direction z_direction {
            get {
                return this.z_directionField;
            }
            set {
                this.z_directionField = value;
                this.RaisePropertyChanged("z_direction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool z_directionSpecified {
            get {
                return this.z_directionFieldSpecified;
            }
            set {
                this.z_directionFieldSpecified = value;
                this.RaisePropertyChanged("z_directionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        [System.Xml.Serialization.XmlArrayItemAttribute("line_grid_z_assignment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public line_grid_z_assignment_row[] z_assignment {
            get {
                return this.z_assignmentField;
            }
            set {
                this.z_assignmentField = value;
                this.RaisePropertyChanged("z_assignment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=30)]
        public int coordinate_system {
            get {
                return this.coordinate_systemField;
            }
            set {
                this.coordinate_systemField = value;
                this.RaisePropertyChanged("coordinate_system");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool coordinate_systemSpecified {
            get {
                return this.coordinate_systemFieldSpecified;
            }
            set {
                this.coordinate_systemFieldSpecified = value;
                this.RaisePropertyChanged("coordinate_systemSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=31)]
        public int rotation_coordinate_system {
            get {
                return this.rotation_coordinate_systemField;
            }
            set {
                this.rotation_coordinate_systemField = value;
                this.RaisePropertyChanged("rotation_coordinate_system");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotation_coordinate_systemSpecified {
            get {
                return this.rotation_coordinate_systemFieldSpecified;
            }
            set {
                this.rotation_coordinate_systemFieldSpecified = value;
                this.RaisePropertyChanged("rotation_coordinate_systemSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=32)]
        public bool has_specific_direction {
            get {
                return this.has_specific_directionField;
            }
            set {
                this.has_specific_directionField = value;
                this.RaisePropertyChanged("has_specific_direction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool has_specific_directionSpecified {
            get {
                return this.has_specific_directionFieldSpecified;
            }
            set {
                this.has_specific_directionFieldSpecified = value;
                this.RaisePropertyChanged("has_specific_directionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        public line_grid_specific_direction_type specific_direction_type {
            get {
                return this.specific_direction_typeField;
            }
            set {
                this.specific_direction_typeField = value;
                this.RaisePropertyChanged("specific_direction_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool specific_direction_typeSpecified {
            get {
                return this.specific_direction_typeFieldSpecified;
            }
            set {
                this.specific_direction_typeFieldSpecified = value;
                this.RaisePropertyChanged("specific_direction_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=34)]
        public line_grid_axes_sequence axes_sequence {
            get {
                return this.axes_sequenceField;
            }
            set {
                this.axes_sequenceField = value;
                this.RaisePropertyChanged("axes_sequence");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axes_sequenceSpecified {
            get {
                return this.axes_sequenceFieldSpecified;
            }
            set {
                this.axes_sequenceFieldSpecified = value;
                this.RaisePropertyChanged("axes_sequenceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=35)]
        public double rotated_about_angle_x {
            get {
                return this.rotated_about_angle_xField;
            }
            set {
                this.rotated_about_angle_xField = value;
                this.RaisePropertyChanged("rotated_about_angle_x");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotated_about_angle_xSpecified {
            get {
                return this.rotated_about_angle_xFieldSpecified;
            }
            set {
                this.rotated_about_angle_xFieldSpecified = value;
                this.RaisePropertyChanged("rotated_about_angle_xSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=36)]
        public double rotated_about_angle_y {
            get {
                return this.rotated_about_angle_yField;
            }
            set {
                this.rotated_about_angle_yField = value;
                this.RaisePropertyChanged("rotated_about_angle_y");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotated_about_angle_ySpecified {
            get {
                return this.rotated_about_angle_yFieldSpecified;
            }
            set {
                this.rotated_about_angle_yFieldSpecified = value;
                this.RaisePropertyChanged("rotated_about_angle_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=37)]
        public double rotated_about_angle_z {
            get {
                return this.rotated_about_angle_zField;
            }
            set {
                this.rotated_about_angle_zField = value;
                this.RaisePropertyChanged("rotated_about_angle_z");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotated_about_angle_zSpecified {
            get {
                return this.rotated_about_angle_zFieldSpecified;
            }
            set {
                this.rotated_about_angle_zFieldSpecified = value;
                this.RaisePropertyChanged("rotated_about_angle_zSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=38)]
        public double rotated_about_angle_1 {
            get {
                return this.rotated_about_angle_1Field;
            }
            set {
                this.rotated_about_angle_1Field = value;
                this.RaisePropertyChanged("rotated_about_angle_1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotated_about_angle_1Specified {
            get {
                return this.rotated_about_angle_1FieldSpecified;
            }
            set {
                this.rotated_about_angle_1FieldSpecified = value;
                this.RaisePropertyChanged("rotated_about_angle_1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=39)]
        public double rotated_about_angle_2 {
            get {
                return this.rotated_about_angle_2Field;
            }
            set {
                this.rotated_about_angle_2Field = value;
                this.RaisePropertyChanged("rotated_about_angle_2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotated_about_angle_2Specified {
            get {
                return this.rotated_about_angle_2FieldSpecified;
            }
            set {
                this.rotated_about_angle_2FieldSpecified = value;
                this.RaisePropertyChanged("rotated_about_angle_2Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=40)]
        public double rotated_about_angle_3 {
            get {
                return this.rotated_about_angle_3Field;
            }
            set {
                this.rotated_about_angle_3Field = value;
                this.RaisePropertyChanged("rotated_about_angle_3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotated_about_angle_3Specified {
            get {
                return this.rotated_about_angle_3FieldSpecified;
            }
            set {
                this.rotated_about_angle_3FieldSpecified = value;
                this.RaisePropertyChanged("rotated_about_angle_3Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=41)]
        public int directed_to_node_direction_node {
            get {
                return this.directed_to_node_direction_nodeField;
            }
            set {
                this.directed_to_node_direction_nodeField = value;
                this.RaisePropertyChanged("directed_to_node_direction_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directed_to_node_direction_nodeSpecified {
            get {
                return this.directed_to_node_direction_nodeFieldSpecified;
            }
            set {
                this.directed_to_node_direction_nodeFieldSpecified = value;
                this.RaisePropertyChanged("directed_to_node_direction_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=42)]
        public int directed_to_node_plane_node {
            get {
                return this.directed_to_node_plane_nodeField;
            }
            set {
                this.directed_to_node_plane_nodeField = value;
                this.RaisePropertyChanged("directed_to_node_plane_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directed_to_node_plane_nodeSpecified {
            get {
                return this.directed_to_node_plane_nodeFieldSpecified;
            }
            set {
                this.directed_to_node_plane_nodeFieldSpecified = value;
                this.RaisePropertyChanged("directed_to_node_plane_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=43)]
        public line_grid_directed_to_node_first_axis directed_to_node_first_axis {
            get {
                return this.directed_to_node_first_axisField;
            }
            set {
                this.directed_to_node_first_axisField = value;
                this.RaisePropertyChanged("directed_to_node_first_axis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directed_to_node_first_axisSpecified {
            get {
                return this.directed_to_node_first_axisFieldSpecified;
            }
            set {
                this.directed_to_node_first_axisFieldSpecified = value;
                this.RaisePropertyChanged("directed_to_node_first_axisSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public line_grid_directed_to_node_second_axis directed_to_node_second_axis {
            get {
                return this.directed_to_node_second_axisField;
            }
            set {
                this.directed_to_node_second_axisField = value;
                this.RaisePropertyChanged("directed_to_node_second_axis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directed_to_node_second_axisSpecified {
            get {
                return this.directed_to_node_second_axisFieldSpecified;
            }
            set {
                this.directed_to_node_second_axisFieldSpecified = value;
                this.RaisePropertyChanged("directed_to_node_second_axisSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int parallel_to_two_nodes_first_node {
            get {
                return this.parallel_to_two_nodes_first_nodeField;
            }
            set {
                this.parallel_to_two_nodes_first_nodeField = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_first_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_two_nodes_first_nodeSpecified {
            get {
                return this.parallel_to_two_nodes_first_nodeFieldSpecified;
            }
            set {
                this.parallel_to_two_nodes_first_nodeFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_first_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public int parallel_to_two_nodes_second_node {
            get {
                return this.parallel_to_two_nodes_second_nodeField;
            }
            set {
                this.parallel_to_two_nodes_second_nodeField = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_second_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_two_nodes_second_nodeSpecified {
            get {
                return this.parallel_to_two_nodes_second_nodeFieldSpecified;
            }
            set {
                this.parallel_to_two_nodes_second_nodeFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_second_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public int parallel_to_two_nodes_plane_node {
            get {
                return this.parallel_to_two_nodes_plane_nodeField;
            }
            set {
                this.parallel_to_two_nodes_plane_nodeField = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_plane_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_two_nodes_plane_nodeSpecified {
            get {
                return this.parallel_to_two_nodes_plane_nodeFieldSpecified;
            }
            set {
                this.parallel_to_two_nodes_plane_nodeFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_plane_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public line_grid_parallel_to_two_nodes_first_axis parallel_to_two_nodes_first_axis {
            get {
                return this.parallel_to_two_nodes_first_axisField;
            }
            set {
                this.parallel_to_two_nodes_first_axisField = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_first_axis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_two_nodes_first_axisSpecified {
            get {
                return this.parallel_to_two_nodes_first_axisFieldSpecified;
            }
            set {
                this.parallel_to_two_nodes_first_axisFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_first_axisSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public line_grid_parallel_to_two_nodes_second_axis parallel_to_two_nodes_second_axis {
            get {
                return this.parallel_to_two_nodes_second_axisField;
            }
            set {
                this.parallel_to_two_nodes_second_axisField = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_second_axis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_two_nodes_second_axisSpecified {
            get {
                return this.parallel_to_two_nodes_second_axisFieldSpecified;
            }
            set {
                this.parallel_to_two_nodes_second_axisFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_two_nodes_second_axisSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public int parallel_to_line {
            get {
                return this.parallel_to_lineField;
            }
            set {
                this.parallel_to_lineField = value;
                this.RaisePropertyChanged("parallel_to_line");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_lineSpecified {
            get {
                return this.parallel_to_lineFieldSpecified;
            }
            set {
                this.parallel_to_lineFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public int parallel_to_member {
            get {
                return this.parallel_to_memberField;
            }
            set {
                this.parallel_to_memberField = value;
                this.RaisePropertyChanged("parallel_to_member");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_to_memberSpecified {
            get {
                return this.parallel_to_memberFieldSpecified;
            }
            set {
                this.parallel_to_memberFieldSpecified = value;
                this.RaisePropertyChanged("parallel_to_memberSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("comment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public string id_for_export_import {
            get {
                return this.id_for_export_importField;
            }
            set {
                this.id_for_export_importField = value;
                this.RaisePropertyChanged("id_for_export_import");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public string metadata_for_export_import {
            get {
                return this.metadata_for_export_importField;
            }
            set {
                this.metadata_for_export_importField = value;
                this.RaisePropertyChanged("metadata_for_export_import");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
