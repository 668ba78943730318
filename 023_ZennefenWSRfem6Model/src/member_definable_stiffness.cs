// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_definable_stiffness : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each double here sits beside a bool flag that changes only through its Specified
        /// property. Both start at their defaults, 0 and false, so a freshly built instance
        /// serializes none of these doubles, only no and a non-null comment.
        /// </summary>
        private double axial_stiffnessField;
        private bool axial_stiffnessFieldSpecified;
        private double bending_stiffness_yField;
        private bool bending_stiffness_yFieldSpecified;
        private double bending_stiffness_zField;
        private bool bending_stiffness_zFieldSpecified;
        /// <summary>
        /// comment and no carry no flag. XmlSerializer omits the comment element only while the
        /// string is null; an empty string still writes an empty element. It writes no on every
        /// serialization, so an unset number goes out as 0.
        /// </summary>
        private string commentField;
        private int noField;
        private double rotationField;
        private bool rotationFieldSpecified;
        private double section_areaField;
        private bool section_areaFieldSpecified;
        private double shear_stiffness_yField;
        private bool shear_stiffness_yFieldSpecified;
        private double shear_stiffness_zField;
        private bool shear_stiffness_zFieldSpecified;
        private double specific_weightField;
        private bool specific_weightFieldSpecified;
        private double thermal_expansion_alphaField;
        private bool thermal_expansion_alphaFieldSpecified;
        private double thermal_expansion_heightField;
        private bool thermal_expansion_heightFieldSpecified;
        private double thermal_expansion_widthField;
        private bool thermal_expansion_widthFieldSpecified;
        private double torsional_stiffnessField;
        private bool torsional_stiffnessFieldSpecified;
        
        /// <summary>
        /// Order fixes the element's position in the XML sequence, and the values here run 0 to 13
        /// with no gaps. Once one member of a class sets Order, XmlSerializer requires it on every
        /// serialized member, so a new property needs its own Order. Unqualified means the child
        /// element is written without the type's namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double axial_stiffness {
            get { return this.axial_stiffnessField; }
            // The setter stores the value and then raises PropertyChanged on every assignment,
            // even an unchanged one. It leaves axial_stiffnessSpecified as it was, so assigning
            // 5.0 by itself still keeps axial_stiffness out of the XML if the flag is false.
            set { this.axial_stiffnessField = value; this.RaisePropertyChanged("axial_stiffness"); }
        }
        
        /// <summary>
        /// XmlSerializer finds this flag by its name, the property name plus Specified. On writing
        /// it emits axial_stiffness only while the flag is true, and on reading it sets the flag to
        /// true for an element it finds. XmlIgnore keeps the flag from becoming an element itself.
        /// </summary>
        [XmlIgnore]
        public bool axial_stiffnessSpecified {
            get { return this.axial_stiffnessFieldSpecified; }
            set { this.axial_stiffnessFieldSpecified = value; this.RaisePropertyChanged("axial_stiffnessSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double bending_stiffness_y {
            get { return this.bending_stiffness_yField; }
            set { this.bending_stiffness_yField = value; this.RaisePropertyChanged("bending_stiffness_y"); }
        }
        
        /// <summary>
        /// Reading a bending_stiffness_y element holding 0 and reading no such element both leave
        /// the value at 0 on a new instance. Only this flag, true in the first case and false in
        /// the second, tells the two apart.
        /// </summary>
        [XmlIgnore]
        public bool bending_stiffness_ySpecified {
            get { return this.bending_stiffness_yFieldSpecified; }
            set { this.bending_stiffness_yFieldSpecified = value; this.RaisePropertyChanged("bending_stiffness_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double bending_stiffness_z {
            get { return this.bending_stiffness_zField; }
            set { this.bending_stiffness_zField = value; this.RaisePropertyChanged("bending_stiffness_z"); }
        }
        
        [XmlIgnore]
        public bool bending_stiffness_zSpecified {
            get { return this.bending_stiffness_zFieldSpecified; }
            set { this.bending_stiffness_zFieldSpecified = value; this.RaisePropertyChanged("bending_stiffness_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double rotation {
            get { return this.rotationField; }
            set { this.rotationField = value; this.RaisePropertyChanged("rotation"); }
        }
        
        /// <summary>
        /// Setting rotationSpecified back to false drops the rotation element from the next
        /// serialization but keeps the stored number, so turning the flag true again sends the old
        /// value.
        /// </summary>
        [XmlIgnore]
        public bool rotationSpecified {
            get { return this.rotationFieldSpecified; }
            set { this.rotationFieldSpecified = value; this.RaisePropertyChanged("rotationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double section_area {
            get { return this.section_areaField; }
            // Like the other setters, this one raises PropertyChanged with a literal name, here
            // "section_area". The string must match the property name for listeners that look the
            // property up by name.
            set { this.section_areaField = value; this.RaisePropertyChanged("section_area"); }
        }
        
        [XmlIgnore]
        public bool section_areaSpecified {
            get { return this.section_areaFieldSpecified; }
            set { this.section_areaFieldSpecified = value; this.RaisePropertyChanged("section_areaSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double shear_stiffness_y {
            get { return this.shear_stiffness_yField; }
            set { this.shear_stiffness_yField = value; this.RaisePropertyChanged("shear_stiffness_y"); }
        }
        
        [XmlIgnore]
        public bool shear_stiffness_ySpecified {
            get { return this.shear_stiffness_yFieldSpecified; }
            set { this.shear_stiffness_yFieldSpecified = value; this.RaisePropertyChanged("shear_stiffness_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double shear_stiffness_z {
            get { return this.shear_stiffness_zField; }
            set { this.shear_stiffness_zField = value; this.RaisePropertyChanged("shear_stiffness_z"); }
        }
        
        [XmlIgnore]
        public bool shear_stiffness_zSpecified {
            get { return this.shear_stiffness_zFieldSpecified; }
            set { this.shear_stiffness_zFieldSpecified = value; this.RaisePropertyChanged("shear_stiffness_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double specific_weight {
            get { return this.specific_weightField; }
            set { this.specific_weightField = value; this.RaisePropertyChanged("specific_weight"); }
        }
        
        /// <summary>
        /// A change to the flag raises its own notification, named specific_weightSpecified,
        /// separate from the one for specific_weight, so assigning both raises two events.
        /// </summary>
        [XmlIgnore]
        public bool specific_weightSpecified {
            get { return this.specific_weightFieldSpecified; }
            set { this.specific_weightFieldSpecified = value; this.RaisePropertyChanged("specific_weightSpecified"); }
        }
        
        /// <summary>
        /// The three thermal_expansion members are independent: each has its own flag, and sending
        /// one does not pull in the others.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double thermal_expansion_alpha {
            get { return this.thermal_expansion_alphaField; }
            set { this.thermal_expansion_alphaField = value; this.RaisePropertyChanged("thermal_expansion_alpha"); }
        }
        
        [XmlIgnore]
        public bool thermal_expansion_alphaSpecified {
            get { return this.thermal_expansion_alphaFieldSpecified; }
            set { this.thermal_expansion_alphaFieldSpecified = value; this.RaisePropertyChanged("thermal_expansion_alphaSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public double thermal_expansion_height {
            get { return this.thermal_expansion_heightField; }
            set { this.thermal_expansion_heightField = value; this.RaisePropertyChanged("thermal_expansion_height"); }
        }
        
        [XmlIgnore]
        public bool thermal_expansion_heightSpecified {
            get { return this.thermal_expansion_heightFieldSpecified; }
            set { this.thermal_expansion_heightFieldSpecified = value; this.RaisePropertyChanged("thermal_expansion_heightSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double thermal_expansion_width {
            get { return this.thermal_expansion_widthField; }
            set { this.thermal_expansion_widthField = value; this.RaisePropertyChanged("thermal_expansion_width"); }
        }
        
        [XmlIgnore]
        public bool thermal_expansion_widthSpecified {
            get { return this.thermal_expansion_widthFieldSpecified; }
            set { this.thermal_expansion_widthFieldSpecified = value; this.RaisePropertyChanged("thermal_expansion_widthSpecified"); }
        }
        
        /// <summary>
        /// torsional_stiffness takes the last position, Order 13, so its element follows every
        /// other element of this type.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double torsional_stiffness {
            get { return this.torsional_stiffnessField; }
            set { this.torsional_stiffnessField = value; this.RaisePropertyChanged("torsional_stiffness"); }
        }
        
        [XmlIgnore]
        public bool torsional_stiffnessSpecified {
            get { return this.torsional_stiffnessFieldSpecified; }
            set { this.torsional_stiffnessFieldSpecified = value; this.RaisePropertyChanged("torsional_stiffnessSpecified"); }
        }
        
        /// <summary>
        /// Listeners get one notification per setter call, carrying the property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local before the null test. A listener removed on another
            // thread between the test and the call then cannot turn the call into a null
            // dereference. With no listeners, nothing is raised.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Each call builds new event arguments and passes this instance as the sender.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
