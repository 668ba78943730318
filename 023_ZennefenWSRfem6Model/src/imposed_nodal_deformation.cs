// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class imposed_nodal_deformation : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for comment, which has no Specified flag: the serializer writes the
        /// element whenever the string is non-null and leaves it out when the string is null.
        /// </summary>
        private string commentField;
        private double imposed_displacement_xField;
        /// <summary>
        /// Each FieldSpecified flag belongs to the value field just above it. It starts false, so a
        /// value assigned without also raising its flag stays out of the XML.
        /// </summary>
        private bool imposed_displacement_xFieldSpecified;
        private double imposed_displacement_yField;
        private bool imposed_displacement_yFieldSpecified;
        private double imposed_displacement_zField;
        private bool imposed_displacement_zFieldSpecified;
        private double imposed_rotation_xField;
        private bool imposed_rotation_xFieldSpecified;
        private double imposed_rotation_yField;
        private bool imposed_rotation_yFieldSpecified;
        private double imposed_rotation_zField;
        private bool imposed_rotation_zFieldSpecified;
        /// <summary>
        /// load_case uses the same pairing of value and flag as the six displacement and rotation
        /// fields above.
        /// </summary>
        private int load_caseField;
        private bool load_caseFieldSpecified;
        /// <summary>
        /// no has no flag, so as an int it is always serialized, including the default 0.
        /// </summary>
        private int noField;
        /// <summary>
        /// A single array backs both nodes and nodes_string, so the two views always agree. It is
        /// null until one of them is set.
        /// </summary>
        private int[] nodesField;
        
        /// <summary>
        /// The Order values 0 to 9 fix the sequence of child elements. Once any member carries an
        /// Order, XmlSerializer requires one on every serialized member, so a new property needs
        /// its own number.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double imposed_displacement_x {
            get { return this.imposed_displacement_xField; }
            // The setter does not touch imposed_displacement_xSpecified. To send a value, set
            // both, for example imposed_displacement_x = 0.01 and then
            // imposed_displacement_xSpecified = true; otherwise the 0.01 is not serialized.
            set { this.imposed_displacement_xField = value; this.RaisePropertyChanged("imposed_displacement_x"); }
        }
        
        /// <summary>
        /// XmlSerializer reads this flag to decide whether to write imposed_displacement_x, and
        /// sets it to true when that element is present on input. XmlIgnore keeps the flag itself
        /// out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool imposed_displacement_xSpecified {
            get { return this.imposed_displacement_xFieldSpecified; }
            set { this.imposed_displacement_xFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double imposed_displacement_y {
            get { return this.imposed_displacement_yField; }
            set { this.imposed_displacement_yField = value; this.RaisePropertyChanged("imposed_displacement_y"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_ySpecified {
            get { return this.imposed_displacement_yFieldSpecified; }
            set { this.imposed_displacement_yFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double imposed_displacement_z {
            get { return this.imposed_displacement_zField; }
            set { this.imposed_displacement_zField = value; this.RaisePropertyChanged("imposed_displacement_z"); }
        }
        
        [XmlIgnore]
        public bool imposed_displacement_zSpecified {
            get { return this.imposed_displacement_zFieldSpecified; }
            set { this.imposed_displacement_zFieldSpecified = value; this.RaisePropertyChanged("imposed_displacement_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double imposed_rotation_x {
            get { return this.imposed_rotation_xField; }
            set { this.imposed_rotation_xField = value; this.RaisePropertyChanged("imposed_rotation_x"); }
        }
        
        [XmlIgnore]
        public bool imposed_rotation_xSpecified {
            get { return this.imposed_rotation_xFieldSpecified; }
            set { this.imposed_rotation_xFieldSpecified = value; this.RaisePropertyChanged("imposed_rotation_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double imposed_rotation_y {
            get { return this.imposed_rotation_yField; }
            set { this.imposed_rotation_yField = value; this.RaisePropertyChanged("imposed_rotation_y"); }
        }
        
        [XmlIgnore]
        public bool imposed_rotation_ySpecified {
            get { return this.imposed_rotation_yFieldSpecified; }
            set { this.imposed_rotation_yFieldSpecified = value; this.RaisePropertyChanged("imposed_rotation_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double imposed_rotation_z {
            get { return this.imposed_rotation_zField; }
            set { this.imposed_rotation_zField = value; this.RaisePropertyChanged("imposed_rotation_z"); }
        }
        
        [XmlIgnore]
        public bool imposed_rotation_zSpecified {
            get { return this.imposed_rotation_zFieldSpecified; }
            set { this.imposed_rotation_zFieldSpecified = value; this.RaisePropertyChanged("imposed_rotation_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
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
        /// Unlike the flagged members, no is always written; an untouched object produces a no
        /// element holding 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// This is the XML form of nodes: the whole array is carried as one text element named
        /// nodes. XsdIntList.Format builds the text on write, and XsdIntList.Parse turns it back
        /// into the array on read.
        /// </summary>
        [XmlElement("nodes", Form=XmlSchemaForm.Unqualified, Order=9)]
        public string nodes_string {
            get { return XsdIntList.Format(this.nodesField); }
            // The setter raises "nodes" rather than "nodes_string", so listeners see the same
            // change name whichever of the two properties was assigned.
            set { this.nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("nodes"); }
        }
        
        /// <summary>
        /// The getter hands out the stored array itself. Editing its elements in place changes what
        /// nodes_string formats next, without raising PropertyChanged.
        /// </summary>
        [XmlIgnore]
        public int[] nodes {
            get { return this.nodesField; }
            set { this.nodesField = value; this.RaisePropertyChanged("nodes"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is copied into a local before the null check, so an unsubscribe on another
        /// thread between the check and the call cannot leave a null delegate to invoke. Every
        /// setter raises the event, even when the new value equals the old one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
