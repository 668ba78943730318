// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The vector_3d fields are references without Specified flags. A null field leaves its
        /// element out of the XML, and a non-null one is written.
        /// </summary>
        private vector_3d arc_control_pointField;
        private vector_3d circle_centerField;
        private vector_3d circle_normalField;
        /// <summary>
        /// circle_radius is a value type, so only the flag held in circle_radiusFieldSpecified
        /// decides whether it is sent.
        /// </summary>
        private double circle_radiusField;
        private bool circle_radiusFieldSpecified;
        private string commentField;
        /// <summary>
        /// A single array backs both definition_nodes and definition_nodes_string, which keeps the
        /// two views consistent.
        /// </summary>
        private int[] definition_nodesField;
        private vector_3d ellipse_control_pointField;
        private bool is_rotatedField;
        private bool is_rotatedFieldSpecified;
        private int mesh_refinementField;
        private bool mesh_refinementFieldSpecified;
        /// <summary>
        /// no has no flag and is always serialized, 0 included.
        /// </summary>
        private int noField;
        /// <summary>
        /// These three row arrays are written as wrapped lists. A null array writes no wrapper
        /// element.
        /// </summary>
        private line_nurbs_control_points_row[] nurbs_control_pointsField;
        private line_nurbs_control_points_by_components_row[] nurbs_control_points_by_componentsField;
        private line_nurbs_knots_row[] nurbs_knotsField;
        private int nurbs_orderField;
        private bool nurbs_orderFieldSpecified;
        private vector_3d parabola_focusField;
        private double rotation_angleField;
        private bool rotation_angleFieldSpecified;
        private int rotation_help_nodeField;
        private bool rotation_help_nodeFieldSpecified;
        private line_rotation_plane rotation_planeField;
        private bool rotation_planeFieldSpecified;
        private line_rotation_specification_type rotation_specification_typeField;
        private bool rotation_specification_typeFieldSpecified;
        /// <summary>
        /// type is an enum with a flag. Its default value is only written when typeFieldSpecified
        /// is also true.
        /// </summary>
        private line_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// Order values 0 to 19 set the child element sequence. XmlSerializer demands an Order on
        /// every serialized member once one has it, so any added property must be numbered too.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public vector_3d arc_control_point {
            get { return this.arc_control_pointField; }
            set { this.arc_control_pointField = value; this.RaisePropertyChanged("arc_control_point"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public vector_3d circle_center {
            get { return this.circle_centerField; }
            set { this.circle_centerField = value; this.RaisePropertyChanged("circle_center"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public vector_3d circle_normal {
            get { return this.circle_normalField; }
            set { this.circle_normalField = value; this.RaisePropertyChanged("circle_normal"); }
        }
        
        /// <summary>
        /// Assigning circle_radius does not raise circle_radiusSpecified; callers set both, or the
        /// radius is dropped on write.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double circle_radius {
            get { return this.circle_radiusField; }
            set { this.circle_radiusField = value; this.RaisePropertyChanged("circle_radius"); }
        }
        
        /// <summary>
        /// The serializer consults this flag before writing circle_radius and sets it when reading
        /// the element. XmlIgnore keeps the flag out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool circle_radiusSpecified {
            get { return this.circle_radiusFieldSpecified; }
            set { this.circle_radiusFieldSpecified = value; this.RaisePropertyChanged("circle_radiusSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// This is the XML side of definition_nodes: XsdIntList.Format turns the array into the
        /// single element's text on write, and XsdIntList.Parse turns the text back into the array
        /// on read.
        /// </summary>
        [XmlElement("definition_nodes", Form=XmlSchemaForm.Unqualified, Order=5)]
        public string definition_nodes_string {
            get { return XsdIntList.Format(this.definition_nodesField); }
            // The setter raises "definition_nodes", the same name the array property uses, so
            // listeners see one change name for both.
            set { this.definition_nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("definition_nodes"); }
        }
        
        /// <summary>
        /// The getter returns the stored array itself, so in-place edits change what
        /// definition_nodes_string produces without any PropertyChanged event.
        /// </summary>
        [XmlIgnore]
        public int[] definition_nodes {
            get { return this.definition_nodesField; }
            set { this.definition_nodesField = value; this.RaisePropertyChanged("definition_nodes"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public vector_3d ellipse_control_point {
            get { return this.ellipse_control_pointField; }
            set { this.ellipse_control_pointField = value; this.RaisePropertyChanged("ellipse_control_point"); }
        }
        
        /// <summary>
        /// With the flag raised, false is sent explicitly as is_rotated false. With the flag down,
        /// nothing is sent. The flag is what tells these two cases apart.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public bool is_rotated {
            get { return this.is_rotatedField; }
            set { this.is_rotatedField = value; this.RaisePropertyChanged("is_rotated"); }
        }
        
        /// <summary>
        /// This flag is set by the serializer when an is_rotated element is read, and is left false
        /// otherwise.
        /// </summary>
        [XmlIgnore]
        public bool is_rotatedSpecified {
            get { return this.is_rotatedFieldSpecified; }
            set { this.is_rotatedFieldSpecified = value; this.RaisePropertyChanged("is_rotatedSpecified"); }
        }
        
        /// <summary>
        /// mesh_refinement follows the value-plus-flag rule: setting 3 alone writes nothing until
        /// mesh_refinementSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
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
        /// no is always written; a fresh line serializes no as 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// XmlArray writes an outer nurbs_control_points element, and XmlArrayItem names each row
        /// inside it line_nurbs_control_points, in array order.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=10)]
        [XmlArrayItem("line_nurbs_control_points", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public line_nurbs_control_points_row[] nurbs_control_points {
            get { return this.nurbs_control_pointsField; }
            set { this.nurbs_control_pointsField = value; this.RaisePropertyChanged("nurbs_control_points"); }
        }
        
        /// <summary>
        /// This is the same wrapped-list shape, with each row written as a
        /// line_nurbs_control_points_by_components element.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=11)]
        [XmlArrayItem("line_nurbs_control_points_by_components", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public line_nurbs_control_points_by_components_row[] nurbs_control_points_by_components {
            get { return this.nurbs_control_points_by_componentsField; }
            set { this.nurbs_control_points_by_componentsField = value; this.RaisePropertyChanged("nurbs_control_points_by_components"); }
        }
        
        /// <summary>
        /// The knot rows go in a nurbs_knots wrapper, with each row written as a line_nurbs_knots
        /// element.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=12)]
        [XmlArrayItem("line_nurbs_knots", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public line_nurbs_knots_row[] nurbs_knots {
            get { return this.nurbs_knotsField; }
            set { this.nurbs_knotsField = value; this.RaisePropertyChanged("nurbs_knots"); }
        }
        
        /// <summary>
        /// nurbs_order is an int with a flag, so it is written only when nurbs_orderSpecified is
        /// true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int nurbs_order {
            get { return this.nurbs_orderField; }
            set { this.nurbs_orderField = value; this.RaisePropertyChanged("nurbs_order"); }
        }
        
        [XmlIgnore]
        public bool nurbs_orderSpecified {
            get { return this.nurbs_orderFieldSpecified; }
            set { this.nurbs_orderFieldSpecified = value; this.RaisePropertyChanged("nurbs_orderSpecified"); }
        }
        
        /// <summary>
        /// parabola_focus has no flag; a null reference is the only way to leave it out.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public vector_3d parabola_focus {
            get { return this.parabola_focusField; }
            set { this.parabola_focusField = value; this.RaisePropertyChanged("parabola_focus"); }
        }
        
        /// <summary>
        /// rotation_angle and the three rotation members after it each have their own flag, so any
        /// mix of them can be sent or left out independently.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double rotation_angle {
            get { return this.rotation_angleField; }
            set { this.rotation_angleField = value; this.RaisePropertyChanged("rotation_angle"); }
        }
        
        [XmlIgnore]
        public bool rotation_angleSpecified {
            get { return this.rotation_angleFieldSpecified; }
            set { this.rotation_angleFieldSpecified = value; this.RaisePropertyChanged("rotation_angleSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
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
        /// Enum-typed members still need their flag: the default enum value looks like a real
        /// value, but it is not written unless rotation_planeSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public line_rotation_plane rotation_plane {
            get { return this.rotation_planeField; }
            set { this.rotation_planeField = value; this.RaisePropertyChanged("rotation_plane"); }
        }
        
        [XmlIgnore]
        public bool rotation_planeSpecified {
            get { return this.rotation_planeFieldSpecified; }
            set { this.rotation_planeFieldSpecified = value; this.RaisePropertyChanged("rotation_planeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public line_rotation_specification_type rotation_specification_type {
            get { return this.rotation_specification_typeField; }
            set { this.rotation_specification_typeField = value; this.RaisePropertyChanged("rotation_specification_type"); }
        }
        
        [XmlIgnore]
        public bool rotation_specification_typeSpecified {
            get { return this.rotation_specification_typeFieldSpecified; }
            set { this.rotation_specification_typeFieldSpecified = value; this.RaisePropertyChanged("rotation_specification_typeSpecified"); }
        }
        
        /// <summary>
        /// For type, the flag typeSpecified decides whether the line type is sent at all.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public line_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is copied to a local before testing it, so a handler removed on another
        /// thread after the null check cannot cause a null invocation. The event fires on every
        /// set, whether or not the value changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
