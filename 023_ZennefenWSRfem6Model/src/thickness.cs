// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class thickness : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each value field below that has a bool partner beside it needs that partner, because a
        /// double, int, bool or enum cannot be null. Without the flag, a default such as 0.0 could
        /// not be told apart from a value that was really set.
        /// </summary>
        private double K33Field;
        /// <summary>
        /// Starts false, so K33 is left out of the XML until a caller sets K33Specified or the
        /// serializer reads a K33 element. This holds even when K33Field holds a non-zero number.
        /// </summary>
        private bool K33FieldSpecified;
        private double K44Field;
        private bool K44FieldSpecified;
        private double K55Field;
        private bool K55FieldSpecified;
        private double K88Field;
        private bool K88FieldSpecified;
        /// <summary>
        /// Has no flag because a string can be null. XmlSerializer omits the element when it is
        /// null and writes it otherwise, even for an empty string.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Enum-typed, so a new object holds the enum's zero value. Only directionFieldSpecified
        /// separates a chosen value from one that was never set.
        /// </summary>
        private thickness_direction directionField;
        private bool directionFieldSpecified;
        private bool is_enabled_design_of_failureField;
        private bool is_enabled_design_of_failureFieldSpecified;
        /// <summary>
        /// A null array writes no layers_reference_table element at all. An empty array writes the
        /// wrapper element with no children.
        /// </summary>
        private thickness_layers_reference_table_row[] layers_reference_tableField;
        private int materialField;
        private bool materialFieldSpecified;
        /// <summary>
        /// The only int here without a flag, so no is always written. On a freshly created object
        /// that means the default 0 is written too.
        /// </summary>
        private int noField;
        private int node_1Field;
        private bool node_1FieldSpecified;
        private int node_2Field;
        private bool node_2FieldSpecified;
        private int node_3Field;
        private bool node_3FieldSpecified;
        private int node_4Field;
        private bool node_4FieldSpecified;
        private double plank_width_bxField;
        private bool plank_width_bxFieldSpecified;
        private double plank_width_byField;
        private bool plank_width_byFieldSpecified;
        private bool plank_width_including_gap_enabledField;
        private bool plank_width_including_gap_enabledFieldSpecified;
        private double plank_width_including_gap_exField;
        private bool plank_width_including_gap_exFieldSpecified;
        private double plank_width_including_gap_eyField;
        private bool plank_width_including_gap_eyFieldSpecified;
        private bool stiffness_reduction_elements_editing_enabledField;
        private bool stiffness_reduction_elements_editing_enabledFieldSpecified;
        private bool stiffness_reduction_enabledField;
        private bool stiffness_reduction_enabledFieldSpecified;
        /// <summary>
        /// thickness_1 to thickness_4 are four independent values, each gated only by its own flag.
        /// Nothing in this class links them to type or to node_1 to node_4.
        /// </summary>
        private double thickness_1Field;
        private bool thickness_1FieldSpecified;
        private double thickness_2Field;
        private bool thickness_2FieldSpecified;
        private double thickness_3Field;
        private bool thickness_3FieldSpecified;
        private double thickness_4Field;
        private bool thickness_4FieldSpecified;
        private double thickness_circle_centerField;
        private bool thickness_circle_centerFieldSpecified;
        private double thickness_circle_lineField;
        private bool thickness_circle_lineFieldSpecified;
        /// <summary>
        /// Like directionField, its default is the enum's zero value, so typeFieldSpecified is what
        /// makes that zero value count as sent.
        /// </summary>
        private thickness_type typeField;
        private bool typeFieldSpecified;
        private double uniform_thicknessField;
        private bool uniform_thicknessFieldSpecified;
        
        /// <summary>
        /// Order fixes this element's place among the children: XmlSerializer writes them by
        /// ascending Order, from K33 at 0 to uniform_thickness at 28. Once one member carries
        /// Order, every serialized member must carry it. Unqualified means the child element name
        /// has no namespace, even though the type itself sits in the rfem.xsd namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double K33 {
            get { return this.K33Field; }
            // Assigning the value does not touch K33Specified. A caller that wants K33 sent must
            // also set K33Specified to true, or the number stays only in memory. The event fires
            // on every assignment, even when the value is unchanged.
            set { this.K33Field = value; this.RaisePropertyChanged("K33"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag from becoming an element of its own. XmlSerializer links it to
        /// K33 by the name pattern &lt;member&gt;Specified, checks it before writing K33, and sets
        /// it to true when it reads a K33 element.
        /// </summary>
        [XmlIgnore]
        public bool K33Specified {
            get { return this.K33FieldSpecified; }
            set { this.K33FieldSpecified = value; this.RaisePropertyChanged("K33Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double K44 {
            get { return this.K44Field; }
            set { this.K44Field = value; this.RaisePropertyChanged("K44"); }
        }
        
        [XmlIgnore]
        public bool K44Specified {
            get { return this.K44FieldSpecified; }
            set { this.K44FieldSpecified = value; this.RaisePropertyChanged("K44Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double K55 {
            get { return this.K55Field; }
            set { this.K55Field = value; this.RaisePropertyChanged("K55"); }
        }
        
        [XmlIgnore]
        public bool K55Specified {
            get { return this.K55FieldSpecified; }
            set { this.K55FieldSpecified = value; this.RaisePropertyChanged("K55Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double K88 {
            get { return this.K88Field; }
            set { this.K88Field = value; this.RaisePropertyChanged("K88"); }
        }
        
        [XmlIgnore]
        public bool K88Specified {
            get { return this.K88FieldSpecified; }
            set { this.K88FieldSpecified = value; this.RaisePropertyChanged("K88Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string comment {
            // After reading a document with no comment element, this returns null rather than an
            // empty string.
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public thickness_direction direction {
            get { return this.directionField; }
            set { this.directionField = value; this.RaisePropertyChanged("direction"); }
        }
        
        [XmlIgnore]
        public bool directionSpecified {
            get { return this.directionFieldSpecified; }
            set { this.directionFieldSpecified = value; this.RaisePropertyChanged("directionSpecified"); }
        }
        
        /// <summary>
        /// For a bool, false is both the default and a real answer. Only
        /// is_enabled_design_of_failureSpecified decides whether an explicit false is written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public bool is_enabled_design_of_failure {
            get { return this.is_enabled_design_of_failureField; }
            set { this.is_enabled_design_of_failureField = value; this.RaisePropertyChanged("is_enabled_design_of_failure"); }
        }
        
        [XmlIgnore]
        public bool is_enabled_design_of_failureSpecified {
            get { return this.is_enabled_design_of_failureFieldSpecified; }
            set { this.is_enabled_design_of_failureFieldSpecified = value; this.RaisePropertyChanged("is_enabled_design_of_failureSpecified"); }
        }
        
        /// <summary>
        /// Written as a layers_reference_table wrapper holding one child per array entry. Each
        /// child is named thickness_layers_reference_table but carries a row's no and row elements.
        /// IsNullable=false means a null entry is not written as a nil element.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=7)]
        [XmlArrayItem("thickness_layers_reference_table", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public thickness_layers_reference_table_row[] layers_reference_table {
            get { return this.layers_reference_tableField; }
            // Only assigning a new array raises the event here. Replacing or editing an entry
            // inside the existing array does not, though each row raises its own PropertyChanged.
            set { this.layers_reference_tableField = value; this.RaisePropertyChanged("layers_reference_table"); }
        }
        
        /// <summary>
        /// If materialSpecified is false the element is omitted, and after reading such a document
        /// material reads 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int material {
            get { return this.materialField; }
            set { this.materialField = value; this.RaisePropertyChanged("material"); }
        }
        
        [XmlIgnore]
        public bool materialSpecified {
            get { return this.materialFieldSpecified; }
            set { this.materialFieldSpecified = value; this.RaisePropertyChanged("materialSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// node_1 to node_4 each have their own flag, so any subset can be sent. For example,
        /// setting node_1 = 5 with node_1Specified = true, and leaving the other three flags false,
        /// writes only &lt;node_1&gt;5&lt;/node_1&gt; of the four.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int node_1 {
            get { return this.node_1Field; }
            set { this.node_1Field = value; this.RaisePropertyChanged("node_1"); }
        }
        
        [XmlIgnore]
        public bool node_1Specified {
            get { return this.node_1FieldSpecified; }
            set { this.node_1FieldSpecified = value; this.RaisePropertyChanged("node_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int node_2 {
            get { return this.node_2Field; }
            set { this.node_2Field = value; this.RaisePropertyChanged("node_2"); }
        }
        
        [XmlIgnore]
        public bool node_2Specified {
            get { return this.node_2FieldSpecified; }
            set { this.node_2FieldSpecified = value; this.RaisePropertyChanged("node_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int node_3 {
            get { return this.node_3Field; }
            set { this.node_3Field = value; this.RaisePropertyChanged("node_3"); }
        }
        
        [XmlIgnore]
        public bool node_3Specified {
            get { return this.node_3FieldSpecified; }
            set { this.node_3FieldSpecified = value; this.RaisePropertyChanged("node_3Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int node_4 {
            get { return this.node_4Field; }
            set { this.node_4Field = value; this.RaisePropertyChanged("node_4"); }
        }
        
        [XmlIgnore]
        public bool node_4Specified {
            get { return this.node_4FieldSpecified; }
            set { this.node_4FieldSpecified = value; this.RaisePropertyChanged("node_4Specified"); }
        }
        
        /// <summary>
        /// plank_width_bx and plank_width_by are gated separately. Setting one, or its flag, leaves
        /// the other unchanged and unsent.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public double plank_width_bx {
            get { return this.plank_width_bxField; }
            set { this.plank_width_bxField = value; this.RaisePropertyChanged("plank_width_bx"); }
        }
        
        [XmlIgnore]
        public bool plank_width_bxSpecified {
            get { return this.plank_width_bxFieldSpecified; }
            set { this.plank_width_bxFieldSpecified = value; this.RaisePropertyChanged("plank_width_bxSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double plank_width_by {
            get { return this.plank_width_byField; }
            set { this.plank_width_byField = value; this.RaisePropertyChanged("plank_width_by"); }
        }
        
        [XmlIgnore]
        public bool plank_width_bySpecified {
            get { return this.plank_width_byFieldSpecified; }
            set { this.plank_width_byFieldSpecified = value; this.RaisePropertyChanged("plank_width_bySpecified"); }
        }
        
        /// <summary>
        /// Setting this bool does not set or clear plank_width_including_gap_ex or
        /// plank_width_including_gap_ey. Each of the three is written only by its own Specified
        /// flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public bool plank_width_including_gap_enabled {
            get { return this.plank_width_including_gap_enabledField; }
            set { this.plank_width_including_gap_enabledField = value; this.RaisePropertyChanged("plank_width_including_gap_enabled"); }
        }
        
        [XmlIgnore]
        public bool plank_width_including_gap_enabledSpecified {
            get { return this.plank_width_including_gap_enabledFieldSpecified; }
            set { this.plank_width_including_gap_enabledFieldSpecified = value; this.RaisePropertyChanged("plank_width_including_gap_enabledSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public double plank_width_including_gap_ex {
            get { return this.plank_width_including_gap_exField; }
            set { this.plank_width_including_gap_exField = value; this.RaisePropertyChanged("plank_width_including_gap_ex"); }
        }
        
        [XmlIgnore]
        public bool plank_width_including_gap_exSpecified {
            get { return this.plank_width_including_gap_exFieldSpecified; }
            set { this.plank_width_including_gap_exFieldSpecified = value; this.RaisePropertyChanged("plank_width_including_gap_exSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public double plank_width_including_gap_ey {
            get { return this.plank_width_including_gap_eyField; }
            set { this.plank_width_including_gap_eyField = value; this.RaisePropertyChanged("plank_width_including_gap_ey"); }
        }
        
        [XmlIgnore]
        public bool plank_width_including_gap_eySpecified {
            get { return this.plank_width_including_gap_eyFieldSpecified; }
            set { this.plank_width_including_gap_eyFieldSpecified = value; this.RaisePropertyChanged("plank_width_including_gap_eySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public bool stiffness_reduction_elements_editing_enabled {
            get { return this.stiffness_reduction_elements_editing_enabledField; }
            set { this.stiffness_reduction_elements_editing_enabledField = value; this.RaisePropertyChanged("stiffness_reduction_elements_editing_enabled"); }
        }
        
        [XmlIgnore]
        public bool stiffness_reduction_elements_editing_enabledSpecified {
            get { return this.stiffness_reduction_elements_editing_enabledFieldSpecified; }
            set { this.stiffness_reduction_elements_editing_enabledFieldSpecified = value; this.RaisePropertyChanged("stiffness_reduction_elements_editing_enabledSpecified"); }
        }
        
        /// <summary>
        /// stiffness_reduction_enabled and stiffness_reduction_elements_editing_enabled are stored
        /// and flagged independently. Changing one has no effect on the other.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)]
        public bool stiffness_reduction_enabled {
            get { return this.stiffness_reduction_enabledField; }
            set { this.stiffness_reduction_enabledField = value; this.RaisePropertyChanged("stiffness_reduction_enabled"); }
        }
        
        [XmlIgnore]
        public bool stiffness_reduction_enabledSpecified {
            get { return this.stiffness_reduction_enabledFieldSpecified; }
            set { this.stiffness_reduction_enabledFieldSpecified = value; this.RaisePropertyChanged("stiffness_reduction_enabledSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)]
        public double thickness_1 {
            get { return this.thickness_1Field; }
            set { this.thickness_1Field = value; this.RaisePropertyChanged("thickness_1"); }
        }
        
        [XmlIgnore]
        public bool thickness_1Specified {
            get { return this.thickness_1FieldSpecified; }
            set { this.thickness_1FieldSpecified = value; this.RaisePropertyChanged("thickness_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)]
        public double thickness_2 {
            get { return this.thickness_2Field; }
            set { this.thickness_2Field = value; this.RaisePropertyChanged("thickness_2"); }
        }
        
        [XmlIgnore]
        public bool thickness_2Specified {
            get { return this.thickness_2FieldSpecified; }
            set { this.thickness_2FieldSpecified = value; this.RaisePropertyChanged("thickness_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)]
        public double thickness_3 {
            get { return this.thickness_3Field; }
            set { this.thickness_3Field = value; this.RaisePropertyChanged("thickness_3"); }
        }
        
        [XmlIgnore]
        public bool thickness_3Specified {
            get { return this.thickness_3FieldSpecified; }
            set { this.thickness_3FieldSpecified = value; this.RaisePropertyChanged("thickness_3Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)]
        public double thickness_4 {
            get { return this.thickness_4Field; }
            set { this.thickness_4Field = value; this.RaisePropertyChanged("thickness_4"); }
        }
        
        [XmlIgnore]
        public bool thickness_4Specified {
            get { return this.thickness_4FieldSpecified; }
            set { this.thickness_4FieldSpecified = value; this.RaisePropertyChanged("thickness_4Specified"); }
        }
        
        /// <summary>
        /// thickness_circle_center and thickness_circle_line follow the same pattern. A value of
        /// 0.0 is written only when its flag is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=25)]
        public double thickness_circle_center {
            get { return this.thickness_circle_centerField; }
            set { this.thickness_circle_centerField = value; this.RaisePropertyChanged("thickness_circle_center"); }
        }
        
        [XmlIgnore]
        public bool thickness_circle_centerSpecified {
            get { return this.thickness_circle_centerFieldSpecified; }
            set { this.thickness_circle_centerFieldSpecified = value; this.RaisePropertyChanged("thickness_circle_centerSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=26)]
        public double thickness_circle_line {
            get { return this.thickness_circle_lineField; }
            set { this.thickness_circle_lineField = value; this.RaisePropertyChanged("thickness_circle_line"); }
        }
        
        [XmlIgnore]
        public bool thickness_circle_lineSpecified {
            get { return this.thickness_circle_lineFieldSpecified; }
            set { this.thickness_circle_lineFieldSpecified = value; this.RaisePropertyChanged("thickness_circle_lineSpecified"); }
        }
        
        /// <summary>
        /// Because the enum's zero value is also the default, a caller who means that value must
        /// still set typeSpecified to true, or no type element is written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=27)]
        public thickness_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        /// <summary>
        /// Last element in the Order sequence, at position 28, so it is written after type.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=28)]
        public double uniform_thickness {
            get { return this.uniform_thicknessField; }
            set { this.uniform_thicknessField = value; this.RaisePropertyChanged("uniform_thickness"); }
        }
        
        [XmlIgnore]
        public bool uniform_thicknessSpecified {
            get { return this.uniform_thicknessFieldSpecified; }
            set { this.uniform_thicknessFieldSpecified = value; this.RaisePropertyChanged("uniform_thicknessSpecified"); }
        }
        
        /// <summary>
        /// Raised by every setter, the Specified flags included, with that property's own name. A
        /// caller that sets a value and then its flag therefore causes two events.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so a subclass can raise notifications for its own members through the same
        /// null-checked path.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied to a local first. If the last handler is removed between the
            // null check and the call, the copy is still invoked and no null is called.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender is this object and the name is the exact string given. A misspelled
                // name still raises an event but matches no property.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
