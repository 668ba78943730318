// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class imposed_line_deformation : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Apart from comment, lines and no, each value comes with a Specified flag, so a document
        /// can carry any subset of the displacement and rotation components.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Displacements are stored per axis and per line end as six separate doubles, with no
        /// field tying the end and start values together.
        /// </summary>
        private double imposed_displacement_line_end_xField;
        private bool imposed_displacement_line_end_xFieldSpecified;
        private double imposed_displacement_line_end_yField;
        private bool imposed_displacement_line_end_yFieldSpecified;
        private double imposed_displacement_line_end_zField;
        private bool imposed_displacement_line_end_zFieldSpecified;
        private double imposed_displacement_line_start_xField;
        private bool imposed_displacement_line_start_xFieldSpecified;
        private double imposed_displacement_line_start_yField;
        private bool imposed_displacement_line_start_yFieldSpecified;
        private double imposed_displacement_line_start_zField;
        private bool imposed_displacement_line_start_zFieldSpecified;
        /// <summary>
        /// The two rotations, one for each end, are single doubles with no axis component, unlike
        /// the displacements.
        /// </summary>
        private double imposed_rotation_line_endField;
        private bool imposed_rotation_line_endFieldSpecified;
        private double imposed_rotation_line_startField;
        private bool imposed_rotation_line_startFieldSpecified;
        /// <summary>
        /// Backing array shared by lines and lines_string. It has no Specified flag.
        /// </summary>
        private int[] linesField;
        private int load_caseField;
        private bool load_caseFieldSpecified;
        private int noField;
        
        /// <summary>
        /// Order numbers put comment first and no last in the written XML. A member added later
        /// must take its own Order, since XmlSerializer rejects a mix of ordered and unordered
        /// members.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Order runs end x, y, z before start x, y, z, so the XML lists the end displacements
        /// ahead of the start ones.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double imposed_displacement_line_end_x {
            get { return this.imposed_displacement_line_end_xField; }
            set { this.imposed_displacement_line_end_xField = value; this.RaisePropertyChanged("imposed_displacement_line_end_x"); }
        }
        
        /// <summary>
        /// The serializer writes imposed_displacement_line_end_x only while this is true and sets
        /// it when reading the element. Assigning 0.01 to the value alone leaves the flag false and
        /// the 0.01 out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool imposed_displacement_line_end_xSpecified {
            get { return this.imposed_displacement_line_end_xFieldSpecified; }
            set { this.imposed_displacement_line_end_xFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_line_end_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double imposed_displacement_line_end_y {
            get { return this.imposed_displacement_line_end_yField; }
            set { this.imposed_displacement_line_end_yField = value; this.RaisePropertyChanged("imposed_displacement_line_end_y"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_line_end_ySpecified {
            get { return this.imposed_displacement_line_end_yFieldSpecified; }
            set { this.imposed_displacement_line_end_yFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_line_end_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double imposed_displacement_line_end_z {
            get { return this.imposed_displacement_line_end_zField; }
            set { this.imposed_displacement_line_end_zField = value; this.RaisePropertyChanged("imposed_displacement_line_end_z"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_line_end_zSpecified {
            get { return this.imposed_displacement_line_end_zFieldSpecified; }
            set { this.imposed_displacement_line_end_zFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_line_end_zSpecified"); }
        }
        
        /// <summary>
        /// Start displacements follow the same rule: each axis is written only when its own flag is
        /// true. Setting x and z but flagging only x writes just x.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double imposed_displacement_line_start_x {
            get { return this.imposed_displacement_line_start_xField; }
            set { this.imposed_displacement_line_start_xField = value; this.RaisePropertyChanged("imposed_displacement_line_start_x"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_line_start_xSpecified {
            get { return this.imposed_displacement_line_start_xFieldSpecified; }
            set { this.imposed_displacement_line_start_xFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_line_start_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double imposed_displacement_line_start_y {
            get { return this.imposed_displacement_line_start_yField; }
            set { this.imposed_displacement_line_start_yField = value; this.RaisePropertyChanged("imposed_displacement_line_start_y"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_line_start_ySpecified {
            get { return this.imposed_displacement_line_start_yFieldSpecified; }
            set { this.imposed_displacement_line_start_yFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_line_start_ySpecified"); }
        }
        
        /// <summary>
        /// imposed_displacement_line_start_z, at Order 6, is the last displacement element before
        /// the rotations.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double imposed_displacement_line_start_z {
            get { return this.imposed_displacement_line_start_zField; }
            set { this.imposed_displacement_line_start_zField = value; this.RaisePropertyChanged("imposed_displacement_line_start_z"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_line_start_zSpecified {
            get { return this.imposed_displacement_line_start_zFieldSpecified; }
            set { this.imposed_displacement_line_start_zFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_line_start_zSpecified"); }
        }
        
        /// <summary>
        /// The end rotation precedes the start rotation here, at Order 7 and 8, the same end-first
        /// order as the displacements.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double imposed_rotation_line_end {
            get { return this.imposed_rotation_line_endField; }
            set { this.imposed_rotation_line_endField = value; this.RaisePropertyChanged("imposed_rotation_line_end"); }
        }
        
        /// <summary>
        /// Without this flag the end rotation is dropped, leaving only whatever other components
        /// were flagged.
        /// </summary>
        [XmlIgnore]
        public bool imposed_rotation_line_endSpecified {
            get { return this.imposed_rotation_line_endFieldSpecified; }
            set { this.imposed_rotation_line_endFieldSpecified = value; this.RaisePropertyChanged("imposed_rotation_line_endSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double imposed_rotation_line_start {
            get { return this.imposed_rotation_line_startField; }
            set { this.imposed_rotation_line_startField = value; this.RaisePropertyChanged("imposed_rotation_line_start"); }
        }
        
        /// <summary>
        /// The start rotation's flag is independent of the end rotation's, so a document may hold
        /// either, both or neither.
        /// </summary>
        [XmlIgnore]
        public bool imposed_rotation_line_startSpecified {
            get { return this.imposed_rotation_line_startFieldSpecified; }
            set { this.imposed_rotation_line_startFieldSpecified = value; this.RaisePropertyChanged("imposed_rotation_line_startSpecified"); }
        }
        
        /// <summary>
        /// The serializer sees only this string, as the element lines. The getter runs
        /// XsdIntList.Format over linesField on every read, and the setter replaces the array with
        /// XsdIntList.Parse of the text.
        /// </summary>
        [XmlElement("lines", Form=XmlSchemaForm.Unqualified, Order=9)]
        public string lines_string {
            get { return XsdIntList.Format(this.linesField); }
            // Raises lines, the same name the int[] setter uses, so listeners get one change name
            // from either path.
            set { this.linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("lines"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array from being written a second time. The setter stores the
        /// caller's array, so editing its elements later raises no event.
        /// </summary>
        [XmlIgnore]
        public int[] lines {
            get { return this.linesField; }
            set { this.linesField = value; this.RaisePropertyChanged("lines"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public int load_case {
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        /// <summary>
        /// load_case goes into the XML only while this is true, and assigning load_case does not
        /// set it.
        /// </summary>
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        /// <summary>
        /// no has no flag and is written in every case, as 0 if never assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Takes a local copy of PropertyChanged before testing for null. Each setter calls it
        /// after the store, with no comparison against the old value.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
