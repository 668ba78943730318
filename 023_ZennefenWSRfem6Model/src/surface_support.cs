// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_support : object, INotifyPropertyChanged {
        
        /// <summary>
        /// comment is a string with no Specified flag: null leaves the element out, and any other
        /// value is written.
        /// </summary>
        private string commentField;
        /// <summary>
        /// The negative_ and positive_ groups mirror each other field for field: contact stress,
        /// friction coefficient and nonlinearity type. Each value has its own Specified flag, so
        /// one side can be sent without the other.
        /// </summary>
        private double negative_contact_stressField;
        private bool negative_contact_stressFieldSpecified;
        private double negative_friction_coefficientField;
        private bool negative_friction_coefficientFieldSpecified;
        private surface_support_negative_nonlinearity_type negative_nonlinearity_typeField;
        private bool negative_nonlinearity_typeFieldSpecified;
        /// <summary>
        /// no is the only number here without a Specified flag, so it is always serialized, as 0
        /// when left unset.
        /// </summary>
        private int noField;
        /// <summary>
        /// nonlinearity is an enum separate from the two side-specific nonlinearity types and has
        /// its own flag, so each of the three can be present or absent independently.
        /// </summary>
        private surface_support_nonlinearity nonlinearityField;
        private bool nonlinearityFieldSpecified;
        private double positive_contact_stressField;
        private bool positive_contact_stressFieldSpecified;
        private double positive_friction_coefficientField;
        private bool positive_friction_coefficientFieldSpecified;
        private surface_support_positive_nonlinearity_type positive_nonlinearity_typeField;
        private bool positive_nonlinearity_typeFieldSpecified;
        /// <summary>
        /// shear_xz and shear_yz, like translation_x, translation_y and translation_z, are doubles
        /// written only while the paired flag is true. A value of 0 with the flag true is written
        /// as 0; with the flag false it is dropped.
        /// </summary>
        private double shear_xzField;
        private bool shear_xzFieldSpecified;
        private double shear_yzField;
        private bool shear_yzFieldSpecified;
        /// <summary>
        /// One array backs both surfaces and surfaces_string, so a change made through either is
        /// seen by the other.
        /// </summary>
        private int[] surfacesField;
        private double translation_xField;
        private bool translation_xFieldSpecified;
        private double translation_yField;
        private bool translation_yFieldSpecified;
        private double translation_zField;
        private bool translation_zFieldSpecified;
        
        /// <summary>
        /// Order numbers 0 to 14 set the sequence in which elements are written and expected,
        /// following the alphabetical order of the element names. An inserted element shifts every
        /// position after it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// negative_contact_stress and negative_friction_coefficient are written only when their
        /// flags are set. After deserialization, the flags show which of them the XML actually
        /// contained.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double negative_contact_stress {
            get { return this.negative_contact_stressField; }
            set { this.negative_contact_stressField = value; this.RaisePropertyChanged("negative_contact_stress"); }
        }
        
        [XmlIgnore]
        public bool negative_contact_stressSpecified {
            get { return this.negative_contact_stressFieldSpecified; }
            // Assigning a flag only stores it and raises its own change notice. It neither resets
            // nor checks negative_contact_stress.
            set { this.negative_contact_stressFieldSpecified = value; this.RaisePropertyChanged("negative_contact_stressSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double negative_friction_coefficient {
            get { return this.negative_friction_coefficientField; }
            set { this.negative_friction_coefficientField = value; this.RaisePropertyChanged("negative_friction_coefficient"); }
        }
        
        [XmlIgnore]
        public bool negative_friction_coefficientSpecified {
            get { return this.negative_friction_coefficientFieldSpecified; }
            set { this.negative_friction_coefficientFieldSpecified = value; this.RaisePropertyChanged("negative_friction_coefficientSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public surface_support_negative_nonlinearity_type negative_nonlinearity_type {
            get { return this.negative_nonlinearity_typeField; }
            // For an enum value, the flag separates an unset type from one set to the enum's 0
            // value, which look the same in the field.
            set { this.negative_nonlinearity_typeField = value; this.RaisePropertyChanged("negative_nonlinearity_type"); }
        }
        
        [XmlIgnore]
        public bool negative_nonlinearity_typeSpecified {
            get { return this.negative_nonlinearity_typeFieldSpecified; }
            set { this.negative_nonlinearity_typeFieldSpecified = value; this.RaisePropertyChanged("negative_nonlinearity_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public surface_support_nonlinearity nonlinearity {
            get { return this.nonlinearityField; }
            set { this.nonlinearityField = value; this.RaisePropertyChanged("nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool nonlinearitySpecified {
            get { return this.nonlinearityFieldSpecified; }
            set { this.nonlinearityFieldSpecified = value; this.RaisePropertyChanged("nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double positive_contact_stress {
            get { return this.positive_contact_stressField; }
            set { this.positive_contact_stressField = value; this.RaisePropertyChanged("positive_contact_stress"); }
        }
        
        [XmlIgnore]
        public bool positive_contact_stressSpecified {
            get { return this.positive_contact_stressFieldSpecified; }
            set { this.positive_contact_stressFieldSpecified = value; this.RaisePropertyChanged("positive_contact_stressSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double positive_friction_coefficient {
            get { return this.positive_friction_coefficientField; }
            set { this.positive_friction_coefficientField = value; this.RaisePropertyChanged("positive_friction_coefficient"); }
        }
        
        [XmlIgnore]
        public bool positive_friction_coefficientSpecified {
            get { return this.positive_friction_coefficientFieldSpecified; }
            set { this.positive_friction_coefficientFieldSpecified = value; this.RaisePropertyChanged("positive_friction_coefficientSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public surface_support_positive_nonlinearity_type positive_nonlinearity_type {
            get { return this.positive_nonlinearity_typeField; }
            set { this.positive_nonlinearity_typeField = value; this.RaisePropertyChanged("positive_nonlinearity_type"); }
        }
        
        [XmlIgnore]
        public bool positive_nonlinearity_typeSpecified {
            get { return this.positive_nonlinearity_typeFieldSpecified; }
            set { this.positive_nonlinearity_typeFieldSpecified = value; this.RaisePropertyChanged("positive_nonlinearity_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double shear_xz {
            get { return this.shear_xzField; }
            set { this.shear_xzField = value; this.RaisePropertyChanged("shear_xz"); }
        }
        
        [XmlIgnore]
        public bool shear_xzSpecified {
            get { return this.shear_xzFieldSpecified; }
            set { this.shear_xzFieldSpecified = value; this.RaisePropertyChanged("shear_xzSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double shear_yz {
            get { return this.shear_yzField; }
            set { this.shear_yzField = value; this.RaisePropertyChanged("shear_yz"); }
        }
        
        [XmlIgnore]
        public bool shear_yzSpecified {
            get { return this.shear_yzFieldSpecified; }
            set { this.shear_yzFieldSpecified = value; this.RaisePropertyChanged("shear_yzSpecified"); }
        }
        
        /// <summary>
        /// The surfaces element is read and written only through this string. Each get formats the
        /// current array with XsdIntList.Format; each set replaces the array with
        /// XsdIntList.Parse's result and reports the change as surfaces.
        /// </summary>
        [XmlElement("surfaces", Form=XmlSchemaForm.Unqualified, Order=11)]
        public string surfaces_string {
            get { return XsdIntList.Format(this.surfacesField); }
            set { this.surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces"); }
        }
        
        /// <summary>
        /// Code works with this int[] form, which XmlIgnore hides from the serializer. Assigning it
        /// raises the same surfaces notice as assigning the string does.
        /// </summary>
        [XmlIgnore]
        public int[] surfaces {
            get { return this.surfacesField; }
            set { this.surfacesField = value; this.RaisePropertyChanged("surfaces"); }
        }
        
        /// <summary>
        /// translation_x, translation_y and translation_z come after surfaces in the element
        /// sequence, at Order 12 to 14.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double translation_x {
            get { return this.translation_xField; }
            set { this.translation_xField = value; this.RaisePropertyChanged("translation_x"); }
        }
        
        [XmlIgnore]
        public bool translation_xSpecified {
            get { return this.translation_xFieldSpecified; }
            set { this.translation_xFieldSpecified = value; this.RaisePropertyChanged("translation_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double translation_y {
            get { return this.translation_yField; }
            set { this.translation_yField = value; this.RaisePropertyChanged("translation_y"); }
        }
        
        [XmlIgnore]
        public bool translation_ySpecified {
            get { return this.translation_yFieldSpecified; }
            set { this.translation_yFieldSpecified = value; this.RaisePropertyChanged("translation_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public double translation_z {
            get { return this.translation_zField; }
            set { this.translation_zField = value; this.RaisePropertyChanged("translation_z"); }
        }
        
        [XmlIgnore]
        public bool translation_zSpecified {
            get { return this.translation_zFieldSpecified; }
            set { this.translation_zFieldSpecified = value; this.RaisePropertyChanged("translation_zSpecified"); }
        }
        
        /// <summary>
        /// Fires for flags as well as values, each under the property's own name, for example
        /// translation_zSpecified.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is read into a local once, so a listener removed between the null test and
        /// the call cannot turn the call into a null dereference.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
