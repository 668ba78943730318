// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_support : object, INotifyPropertyChanged {
        
        /// <summary>
        /// A null comment is left out of the written XML, because string elements here do not set
        /// IsNullable.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Holds a nested enum value. Like the other optional members, it is written only while
        /// coordinate_systemSpecified is true.
        /// </summary>
        private line_support_coordinate_system coordinate_systemField;
        private bool coordinate_systemFieldSpecified;
        /// <summary>
        /// The three friction coefficients, one per axis, each have their own flag, so any subset
        /// of them can be written. For example, with only friction_coefficient_ySpecified set, only
        /// the y element appears.
        /// </summary>
        private double friction_coefficient_xField;
        private bool friction_coefficient_xFieldSpecified;
        private double friction_coefficient_yField;
        private bool friction_coefficient_yFieldSpecified;
        private double friction_coefficient_zField;
        private bool friction_coefficient_zFieldSpecified;
        /// <summary>
        /// One array backs two properties: lines for code and lines_string for XML. Both read and
        /// write this same field.
        /// </summary>
        private int[] linesField;
        /// <summary>
        /// Serialized at Order 6, between the lines list and the restraints. It has no flag, so it
        /// is always written.
        /// </summary>
        private int noField;
        /// <summary>
        /// Each rotational restraint axis carries a double, a nonlinearity enum and one flag for
        /// each of them. The two flags are independent, so the value and its nonlinearity can be
        /// written separately.
        /// </summary>
        private double rotational_restraint_xField;
        private bool rotational_restraint_xFieldSpecified;
        private line_support_rotational_restraint_x_nonlinearity rotational_restraint_x_nonlinearityField;
        private bool rotational_restraint_x_nonlinearityFieldSpecified;
        private double rotational_restraint_yField;
        private bool rotational_restraint_yFieldSpecified;
        private line_support_rotational_restraint_y_nonlinearity rotational_restraint_y_nonlinearityField;
        private bool rotational_restraint_y_nonlinearityFieldSpecified;
        private double rotational_restraint_zField;
        private bool rotational_restraint_zFieldSpecified;
        private line_support_rotational_restraint_z_nonlinearity rotational_restraint_z_nonlinearityField;
        private bool rotational_restraint_z_nonlinearityFieldSpecified;
        /// <summary>
        /// The springs follow the same per-axis layout as the rotational restraints, at Order 13 to
        /// 18.
        /// </summary>
        private double spring_xField;
        private bool spring_xFieldSpecified;
        private line_support_spring_x_nonlinearity spring_x_nonlinearityField;
        private bool spring_x_nonlinearityFieldSpecified;
        private double spring_yField;
        private bool spring_yFieldSpecified;
        private line_support_spring_y_nonlinearity spring_y_nonlinearityField;
        private bool spring_y_nonlinearityFieldSpecified;
        private double spring_zField;
        private bool spring_zFieldSpecified;
        private line_support_spring_z_nonlinearity spring_z_nonlinearityField;
        private bool spring_z_nonlinearityFieldSpecified;
        /// <summary>
        /// Last serialized member, at Order 19. Unlike the springs and restraints, it has no
        /// nonlinearity companion.
        /// </summary>
        private double x_axis_rotationField;
        private bool x_axis_rotationFieldSpecified;
        
        /// <summary>
        /// Order values 0 to 19 fix the child element sequence for both writing and reading.
        /// Unqualified writes child names without the type's namespace.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public line_support_coordinate_system coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// XmlIgnore hides the flag from the XML. The serializer links it to coordinate_system by
        /// the Specified suffix and writes that element only when the flag is true.
        /// </summary>
        [XmlIgnore]
        public bool coordinate_systemSpecified {
            get { return this.coordinate_systemFieldSpecified; }
            set { this.coordinate_systemFieldSpecified = value; this.RaisePropertyChanged("coordinate_systemSpecified"); }
        }
        
        /// <summary>
        /// Assigning a coefficient does not set its flag. For example, setting
        /// friction_coefficient_x to 0.3 without setting friction_coefficient_xSpecified to true
        /// writes nothing for x.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double friction_coefficient_x {
            get { return this.friction_coefficient_xField; }
            set { this.friction_coefficient_xField = value; this.RaisePropertyChanged("friction_coefficient_x"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_xSpecified {
            get { return this.friction_coefficient_xFieldSpecified; }
            set { this.friction_coefficient_xFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double friction_coefficient_y {
            get { return this.friction_coefficient_yField; }
            set { this.friction_coefficient_yField = value; this.RaisePropertyChanged("friction_coefficient_y"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_ySpecified {
            get { return this.friction_coefficient_yFieldSpecified; }
            set { this.friction_coefficient_yFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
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
        /// The XML element named lines comes from this string property, because the int[] property
        /// is excluded with XmlIgnore. XsdIntList.Format turns the array into text when writing,
        /// and Parse turns incoming text back into the array when reading.
        /// </summary>
        [XmlElement("lines", Form=XmlSchemaForm.Unqualified, Order=5)]
        public string lines_string {
            // Computed on every get from the current array, so the text is never cached and
            // follows any later change to linesField.
            get { return XsdIntList.Format(this.linesField); }
            // If Parse throws, the field keeps its old array and no notification is raised. The
            // event names lines, so a change through either property reports the same name.
            set { this.linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("lines"); }
        }
        
        /// <summary>
        /// Excluded from the XML so that the list is written only once, through lines_string.
        /// </summary>
        [XmlIgnore]
        public int[] lines {
            // Returns the stored array itself. Changing its elements in place alters what
            // lines_string later produces, but raises no PropertyChanged.
            get { return this.linesField; }
            set { this.linesField = value; this.RaisePropertyChanged("lines"); }
        }
        
        /// <summary>
        /// An int element with no flag, so the serializer writes it even when it holds 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Written only while rotational_restraint_xSpecified is true. The y and z axes below
        /// follow the same rule at Order 9 and 11.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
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
        /// Has its own flag, separate from the restraint value's flag. Setting only one of the two
        /// writes only that element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public line_support_rotational_restraint_x_nonlinearity rotational_restraint_x_nonlinearity {
            get { return this.rotational_restraint_x_nonlinearityField; }
            set { this.rotational_restraint_x_nonlinearityField = value; this.RaisePropertyChanged("rotational_restraint_x_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_x_nonlinearitySpecified {
            get { return this.rotational_restraint_x_nonlinearityFieldSpecified; }
            set { this.rotational_restraint_x_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_x_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double rotational_restraint_y {
            get { return this.rotational_restraint_yField; }
            set { this.rotational_restraint_yField = value; this.RaisePropertyChanged("rotational_restraint_y"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_ySpecified {
            get { return this.rotational_restraint_yFieldSpecified; }
            set { this.rotational_restraint_yFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public line_support_rotational_restraint_y_nonlinearity rotational_restraint_y_nonlinearity {
            get { return this.rotational_restraint_y_nonlinearityField; }
            set { this.rotational_restraint_y_nonlinearityField = value; this.RaisePropertyChanged("rotational_restraint_y_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_y_nonlinearitySpecified {
            get { return this.rotational_restraint_y_nonlinearityFieldSpecified; }
            set { this.rotational_restraint_y_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_y_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public double rotational_restraint_z {
            get { return this.rotational_restraint_zField; }
            set { this.rotational_restraint_zField = value; this.RaisePropertyChanged("rotational_restraint_z"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_zSpecified {
            get { return this.rotational_restraint_zFieldSpecified; }
            set { this.rotational_restraint_zFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public line_support_rotational_restraint_z_nonlinearity rotational_restraint_z_nonlinearity {
            get { return this.rotational_restraint_z_nonlinearityField; }
            set { this.rotational_restraint_z_nonlinearityField = value; this.RaisePropertyChanged("rotational_restraint_z_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_restraint_z_nonlinearitySpecified {
            get { return this.rotational_restraint_z_nonlinearityFieldSpecified; }
            set { this.rotational_restraint_z_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_restraint_z_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// Written only while spring_xSpecified is true. For example, setting spring_x to 1000 and
        /// the flag to true writes a spring_x element; leaving the flag false writes none.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double spring_x {
            get { return this.spring_xField; }
            set { this.spring_xField = value; this.RaisePropertyChanged("spring_x"); }
        }
        
        [XmlIgnore]
        public bool spring_xSpecified {
            get { return this.spring_xFieldSpecified; }
            set { this.spring_xFieldSpecified = value; this.RaisePropertyChanged("spring_xSpecified"); }
        }
        
        /// <summary>
        /// The spring nonlinearity is an enum of a nested type. It is written at Order 14, directly
        /// after spring_x.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public line_support_spring_x_nonlinearity spring_x_nonlinearity {
            get { return this.spring_x_nonlinearityField; }
            set { this.spring_x_nonlinearityField = value; this.RaisePropertyChanged("spring_x_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool spring_x_nonlinearitySpecified {
            get { return this.spring_x_nonlinearityFieldSpecified; }
            set { this.spring_x_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("spring_x_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double spring_y {
            get { return this.spring_yField; }
            set { this.spring_yField = value; this.RaisePropertyChanged("spring_y"); }
        }
        
        [XmlIgnore]
        public bool spring_ySpecified {
            get { return this.spring_yFieldSpecified; }
            set { this.spring_yFieldSpecified = value; this.RaisePropertyChanged("spring_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public line_support_spring_y_nonlinearity spring_y_nonlinearity {
            get { return this.spring_y_nonlinearityField; }
            set { this.spring_y_nonlinearityField = value; this.RaisePropertyChanged("spring_y_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool spring_y_nonlinearitySpecified {
            get { return this.spring_y_nonlinearityFieldSpecified; }
            set { this.spring_y_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("spring_y_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)]
        public double spring_z {
            get { return this.spring_zField; }
            set { this.spring_zField = value; this.RaisePropertyChanged("spring_z"); }
        }
        
        [XmlIgnore]
        public bool spring_zSpecified {
            get { return this.spring_zFieldSpecified; }
            set { this.spring_zFieldSpecified = value; this.RaisePropertyChanged("spring_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)]
        public line_support_spring_z_nonlinearity spring_z_nonlinearity {
            get { return this.spring_z_nonlinearityField; }
            set { this.spring_z_nonlinearityField = value; this.RaisePropertyChanged("spring_z_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool spring_z_nonlinearitySpecified {
            get { return this.spring_z_nonlinearityFieldSpecified; }
            set { this.spring_z_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("spring_z_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// Written only while x_axis_rotationSpecified is true. It has no nonlinearity member,
        /// unlike the axis values before it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)]
        public double x_axis_rotation {
            get { return this.x_axis_rotationField; }
            set { this.x_axis_rotationField = value; this.RaisePropertyChanged("x_axis_rotation"); }
        }
        
        [XmlIgnore]
        public bool x_axis_rotationSpecified {
            get { return this.x_axis_rotationFieldSpecified; }
            set { this.x_axis_rotationFieldSpecified = value; this.RaisePropertyChanged("x_axis_rotationSpecified"); }
        }
        
        /// <summary>
        /// Every setter in the class raises this after storing, including for an unchanged value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Does nothing when there are no subscribers. It is protected, so a derived class can also
        /// notify.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy means that an unsubscribe on another thread between the check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Runs handlers synchronously. If a handler throws, the exception reaches the
                // property's caller after the field has already changed.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
