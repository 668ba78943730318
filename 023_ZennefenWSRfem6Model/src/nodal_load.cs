// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// comment is a string and needs no Specified pair. Null leaves the element out, while an
        /// empty string still writes an empty comment element.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Six component doubles follow at Order 1 to 6, each with its own flag. Any subset can be
        /// sent; for example, only components_force_z set and flagged writes one element, with x
        /// and y omitted entirely rather than written as 0.
        /// </summary>
        private double components_force_xField;
        private bool components_force_xFieldSpecified;
        private double components_force_yField;
        private bool components_force_yFieldSpecified;
        private double components_force_zField;
        private bool components_force_zFieldSpecified;
        private double components_moment_xField;
        private bool components_moment_xFieldSpecified;
        private double components_moment_yField;
        private bool components_moment_yFieldSpecified;
        private double components_moment_zField;
        private bool components_moment_zFieldSpecified;
        /// <summary>
        /// Here coordinate_system is an int, whereas nodal_release_type stores it as a string. Its
        /// flag decides whether the number is written at all.
        /// </summary>
        private int coordinate_systemField;
        private bool coordinate_systemFieldSpecified;
        private double force_magnitudeField;
        private bool force_magnitudeFieldSpecified;
        /// <summary>
        /// load_case is an int with its own flag. Leaving the flag false omits the element rather
        /// than sending case 0.
        /// </summary>
        private int load_caseField;
        private bool load_caseFieldSpecified;
        /// <summary>
        /// Enum-typed fields are written as the enum member's XML name. Without the flag set, the
        /// field's default value of 0 is never emitted.
        /// </summary>
        private nodal_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private nodal_load_load_type load_typeField;
        private bool load_typeFieldSpecified;
        private double moment_magnitudeField;
        private bool moment_magnitudeFieldSpecified;
        /// <summary>
        /// no has no Specified flag, so it is written on every serialization, as 0 if never
        /// assigned.
        /// </summary>
        private int noField;
        /// <summary>
        /// The nodes are held as an int[] in memory but travel as one string element through
        /// nodes_string.
        /// </summary>
        private int[] nodesField;
        
        /// <summary>
        /// Order values run from 0 to 14, fixing the sequence in which elements are written and
        /// read. A new member needs an Order value that puts it in the right place in that
        /// sequence.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// components_force_x is written only when components_force_xSpecified is true. Assigning
        /// 12.5 here without the flag produces no element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double components_force_x {
            get { return this.components_force_xField; }
            set { this.components_force_xField = value; this.RaisePropertyChanged("components_force_x"); }
        }
        
        /// <summary>
        /// When reading XML, the serializer sets this flag to true as soon as a components_force_x
        /// element is found. A caller can therefore test it to tell a received 0 from an absent
        /// value.
        /// </summary>
        [XmlIgnore]
        public bool components_force_xSpecified {
            get { return this.components_force_xFieldSpecified; }
            set { this.components_force_xFieldSpecified = value; this.RaisePropertyChanged("components_force_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double components_force_y {
            get { return this.components_force_yField; }
            set { this.components_force_yField = value; this.RaisePropertyChanged("components_force_y"); }
        }
        
        [XmlIgnore]
        public bool components_force_ySpecified {
            get { return this.components_force_yFieldSpecified; }
            set { this.components_force_yFieldSpecified = value; this.RaisePropertyChanged("components_force_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double components_force_z {
            get { return this.components_force_zField; }
            set { this.components_force_zField = value; this.RaisePropertyChanged("components_force_z"); }
        }
        
        [XmlIgnore]
        public bool components_force_zSpecified {
            get { return this.components_force_zFieldSpecified; }
            set { this.components_force_zFieldSpecified = value; this.RaisePropertyChanged("components_force_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double components_moment_x {
            get { return this.components_moment_xField; }
            set { this.components_moment_xField = value; this.RaisePropertyChanged("components_moment_x"); }
        }
        
        [XmlIgnore]
        public bool components_moment_xSpecified {
            get { return this.components_moment_xFieldSpecified; }
            set { this.components_moment_xFieldSpecified = value; this.RaisePropertyChanged("components_moment_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double components_moment_y {
            get { return this.components_moment_yField; }
            set { this.components_moment_yField = value; this.RaisePropertyChanged("components_moment_y"); }
        }
        
        [XmlIgnore]
        public bool components_moment_ySpecified {
            get { return this.components_moment_yFieldSpecified; }
            set { this.components_moment_yFieldSpecified = value; this.RaisePropertyChanged("components_moment_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double components_moment_z {
            get { return this.components_moment_zField; }
            set { this.components_moment_zField = value; this.RaisePropertyChanged("components_moment_z"); }
        }
        
        [XmlIgnore]
        public bool components_moment_zSpecified {
            get { return this.components_moment_zFieldSpecified; }
            set { this.components_moment_zFieldSpecified = value; this.RaisePropertyChanged("components_moment_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        [XmlIgnore]
        public bool coordinate_systemSpecified {
            get { return this.coordinate_systemFieldSpecified; }
            set { this.coordinate_systemFieldSpecified = value; this.RaisePropertyChanged("coordinate_systemSpecified"); }
        }
        
        /// <summary>
        /// force_magnitude and moment_magnitude are separate from the six component values. The
        /// class holds both sets and writes whichever are flagged, without comparing them.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double force_magnitude {
            get { return this.force_magnitudeField; }
            set { this.force_magnitudeField = value; this.RaisePropertyChanged("force_magnitude"); }
        }
        
        [XmlIgnore]
        public bool force_magnitudeSpecified {
            get { return this.force_magnitudeFieldSpecified; }
            set { this.force_magnitudeFieldSpecified = value; this.RaisePropertyChanged("force_magnitudeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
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
        /// If load_direction is set but load_directionSpecified is left false, the direction stays
        /// in memory and is dropped from the XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public nodal_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public nodal_load_load_type load_type {
            get { return this.load_typeField; }
            set { this.load_typeField = value; this.RaisePropertyChanged("load_type"); }
        }
        
        [XmlIgnore]
        public bool load_typeSpecified {
            get { return this.load_typeFieldSpecified; }
            set { this.load_typeFieldSpecified = value; this.RaisePropertyChanged("load_typeSpecified"); }
        }
        
        /// <summary>
        /// moment_magnitude is written at Order 12, between load_type and no, when its flag is
        /// true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double moment_magnitude {
            get { return this.moment_magnitudeField; }
            set { this.moment_magnitudeField = value; this.RaisePropertyChanged("moment_magnitude"); }
        }
        
        [XmlIgnore]
        public bool moment_magnitudeSpecified {
            get { return this.moment_magnitudeFieldSpecified; }
            set { this.moment_magnitudeFieldSpecified = value; this.RaisePropertyChanged("moment_magnitudeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// The XML element named nodes maps to this string property rather than to the array. The
        /// serializer handles text while code works with the int[] below, and conversion in both
        /// directions goes through XsdIntList.
        /// </summary>
        [XmlElement("nodes", Form=XmlSchemaForm.Unqualified, Order=14)]
        public string nodes_string {
            // Each read formats the current array anew, so changes made through nodes appear the
            // next time this property is read.
            get { return XsdIntList.Format(this.nodesField); }
            // The event raised is "nodes", not "nodes_string", so listeners see one property name
            // whichever form was assigned.
            set { this.nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("nodes"); }
        }
        
        /// <summary>
        /// XmlIgnore means only nodes_string produces the nodes element. The array reference is
        /// stored as given, so later edits to its items change the next formatted text but raise no
        /// event.
        /// </summary>
        [XmlIgnore]
        public int[] nodes {
            get { return this.nodesField; }
            set { this.nodesField = value; this.RaisePropertyChanged("nodes"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is taken into a local before the null check, so a concurrent unsubscribe
        /// cannot leave a null delegate to call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
