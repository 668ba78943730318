// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class material_temperature : object, INotifyPropertyChanged {
        
        /// <summary>
        /// All seventeen doubles in this class have a matching Specified flag, and each flag starts
        /// false. A new instance therefore serializes to an empty element, and assigning values
        /// alone still writes nothing.
        /// </summary>
        private double division_multiplication_factorField;
        private bool division_multiplication_factorFieldSpecified;
        /// <summary>
        /// Fields come in value/flag pairs. A double's default of 0.0 is ambiguous on its own, so
        /// the paired bool records whether the value is meant to be sent.
        /// </summary>
        private double elasticity_modulus_globalField;
        private bool elasticity_modulus_globalFieldSpecified;
        private double elasticity_modulus_xField;
        private bool elasticity_modulus_xFieldSpecified;
        private double elasticity_modulus_yField;
        private bool elasticity_modulus_yFieldSpecified;
        private double elasticity_modulus_zField;
        private bool elasticity_modulus_zFieldSpecified;
        /// <summary>
        /// Example: mass_density = 7850 with mass_densitySpecified left false writes no
        /// mass_density element. Setting the flag to true then writes the number.
        /// </summary>
        private double mass_densityField;
        private bool mass_densityFieldSpecified;
        private double poisson_ratio_globalField;
        private bool poisson_ratio_globalFieldSpecified;
        private double poisson_ratio_xyField;
        private bool poisson_ratio_xyFieldSpecified;
        private double poisson_ratio_yxField;
        private bool poisson_ratio_yxFieldSpecified;
        /// <summary>
        /// These four shear fields follow the same pattern. Each is a double plus its own flag,
        /// with no link between them; setting shear_modulus_global does not set or clear the xy, xz
        /// or yz values.
        /// </summary>
        private double shear_modulus_globalField;
        private bool shear_modulus_globalFieldSpecified;
        private double shear_modulus_xyField;
        private bool shear_modulus_xyFieldSpecified;
        private double shear_modulus_xzField;
        private bool shear_modulus_xzFieldSpecified;
        private double shear_modulus_yzField;
        private bool shear_modulus_yzFieldSpecified;
        /// <summary>
        /// specific_weight and mass_density are stored independently. Nothing here derives one from
        /// the other, so a caller must set and flag each one it wants written.
        /// </summary>
        private double specific_weightField;
        private bool specific_weightFieldSpecified;
        private double thermal_expansion_coefficient_globalField;
        private bool thermal_expansion_coefficient_globalFieldSpecified;
        private double thermal_expansion_coefficient_xField;
        private bool thermal_expansion_coefficient_xFieldSpecified;
        private double thermal_expansion_coefficient_yField;
        private bool thermal_expansion_coefficient_yFieldSpecified;
        
        /// <summary>
        /// Order values run 0 to 16 in declaration order, which is alphabetical. The serializer
        /// writes elements in this sequence.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double division_multiplication_factor {
            get { return this.division_multiplication_factorField; }
            set { this.division_multiplication_factorField = value; this.RaisePropertyChanged("division_multiplication_factor"); }
        }
        
        /// <summary>
        /// The flag setter raises its own notification under
        /// "division_multiplication_factorSpecified", separate from the one raised by the value
        /// setter.
        /// </summary>
        [XmlIgnore]
        public bool division_multiplication_factorSpecified {
            get { return this.division_multiplication_factorFieldSpecified; }
            set { this.division_multiplication_factorFieldSpecified = value; this.RaisePropertyChanged("division_multiplication_factorSpecified"); }
        }
        
        /// <summary>
        /// Doubles are written in the culture-invariant XML schema format, so 0.5 always appears as
        /// 0.5 whatever the thread's culture. NaN and infinities get the schema spellings.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double elasticity_modulus_global {
            get { return this.elasticity_modulus_globalField; }
            set { this.elasticity_modulus_globalField = value; this.RaisePropertyChanged("elasticity_modulus_global"); }
        }
        
        /// <summary>
        /// On read, an element missing from the XML leaves elasticity_modulus_global at 0 and this
        /// flag false. Code reading the value should check the flag before trusting a zero.
        /// </summary>
        [XmlIgnore]
        public bool elasticity_modulus_globalSpecified {
            get { return this.elasticity_modulus_globalFieldSpecified; }
            set { this.elasticity_modulus_globalFieldSpecified = value; this.RaisePropertyChanged("elasticity_modulus_globalSpecified"); }
        }
        
        /// <summary>
        /// Example: setting elasticity_modulus_x = 2.1e11 and elasticity_modulus_xSpecified = true
        /// writes that element. The y and z elements stay absent unless their own flags are also
        /// set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double elasticity_modulus_x {
            get { return this.elasticity_modulus_xField; }
            set { this.elasticity_modulus_xField = value; this.RaisePropertyChanged("elasticity_modulus_x"); }
        }
        
        [XmlIgnore]
        public bool elasticity_modulus_xSpecified {
            get { return this.elasticity_modulus_xFieldSpecified; }
            set { this.elasticity_modulus_xFieldSpecified = value; this.RaisePropertyChanged("elasticity_modulus_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double elasticity_modulus_y {
            get { return this.elasticity_modulus_yField; }
            set { this.elasticity_modulus_yField = value; this.RaisePropertyChanged("elasticity_modulus_y"); }
        }
        
        /// <summary>
        /// Setting this flag to true without assigning elasticity_modulus_y writes an element
        /// holding 0, the field's default.
        /// </summary>
        [XmlIgnore]
        public bool elasticity_modulus_ySpecified {
            get { return this.elasticity_modulus_yFieldSpecified; }
            set { this.elasticity_modulus_yFieldSpecified = value; this.RaisePropertyChanged("elasticity_modulus_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double elasticity_modulus_z {
            get { return this.elasticity_modulus_zField; }
            set { this.elasticity_modulus_zField = value; this.RaisePropertyChanged("elasticity_modulus_z"); }
        }
        
        [XmlIgnore]
        public bool elasticity_modulus_zSpecified {
            get { return this.elasticity_modulus_zFieldSpecified; }
            set { this.elasticity_modulus_zFieldSpecified = value; this.RaisePropertyChanged("elasticity_modulus_zSpecified"); }
        }
        
        /// <summary>
        /// mass_density sits at Order 5, between elasticity_modulus_z and poisson_ratio_global,
        /// matching its alphabetical place.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double mass_density {
            get { return this.mass_densityField; }
            set { this.mass_densityField = value; this.RaisePropertyChanged("mass_density"); }
        }
        
        [XmlIgnore]
        public bool mass_densitySpecified {
            get { return this.mass_densityFieldSpecified; }
            set { this.mass_densityFieldSpecified = value; this.RaisePropertyChanged("mass_densitySpecified"); }
        }
        
        /// <summary>
        /// The global, xy and yx values are separate properties. The class does not require a
        /// particular combination of their flags to be true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double poisson_ratio_global {
            get { return this.poisson_ratio_globalField; }
            set { this.poisson_ratio_globalField = value; this.RaisePropertyChanged("poisson_ratio_global"); }
        }
        
        [XmlIgnore]
        public bool poisson_ratio_globalSpecified {
            get { return this.poisson_ratio_globalFieldSpecified; }
            set { this.poisson_ratio_globalFieldSpecified = value; this.RaisePropertyChanged("poisson_ratio_globalSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double poisson_ratio_xy {
            get { return this.poisson_ratio_xyField; }
            set { this.poisson_ratio_xyField = value; this.RaisePropertyChanged("poisson_ratio_xy"); }
        }
        
        /// <summary>
        /// Assigning poisson_ratio_xy and then this flag raises two PropertyChanged events, in the
        /// order the assignments are made.
        /// </summary>
        [XmlIgnore]
        public bool poisson_ratio_xySpecified {
            get { return this.poisson_ratio_xyFieldSpecified; }
            set { this.poisson_ratio_xyFieldSpecified = value; this.RaisePropertyChanged("poisson_ratio_xySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double poisson_ratio_yx {
            get { return this.poisson_ratio_yxField; }
            set { this.poisson_ratio_yxField = value; this.RaisePropertyChanged("poisson_ratio_yx"); }
        }
        
        [XmlIgnore]
        public bool poisson_ratio_yxSpecified {
            get { return this.poisson_ratio_yxFieldSpecified; }
            set { this.poisson_ratio_yxFieldSpecified = value; this.RaisePropertyChanged("poisson_ratio_yxSpecified"); }
        }
        
        /// <summary>
        /// shear_modulus_global starts the shear block at Order 9. The xy, xz and yz entries follow
        /// at 10, 11 and 12.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double shear_modulus_global {
            get { return this.shear_modulus_globalField; }
            set { this.shear_modulus_globalField = value; this.RaisePropertyChanged("shear_modulus_global"); }
        }
        
        [XmlIgnore]
        public bool shear_modulus_globalSpecified {
            get { return this.shear_modulus_globalFieldSpecified; }
            set { this.shear_modulus_globalFieldSpecified = value; this.RaisePropertyChanged("shear_modulus_globalSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double shear_modulus_xy {
            get { return this.shear_modulus_xyField; }
            set { this.shear_modulus_xyField = value; this.RaisePropertyChanged("shear_modulus_xy"); }
        }
        
        /// <summary>
        /// XmlIgnore stops the flag being written as an element of its own. XmlSerializer uses it
        /// only as the include-or-omit switch for shear_modulus_xy.
        /// </summary>
        [XmlIgnore]
        public bool shear_modulus_xySpecified {
            get { return this.shear_modulus_xyFieldSpecified; }
            set { this.shear_modulus_xyFieldSpecified = value; this.RaisePropertyChanged("shear_modulus_xySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public double shear_modulus_xz {
            get { return this.shear_modulus_xzField; }
            set { this.shear_modulus_xzField = value; this.RaisePropertyChanged("shear_modulus_xz"); }
        }
        
        [XmlIgnore]
        public bool shear_modulus_xzSpecified {
            get { return this.shear_modulus_xzFieldSpecified; }
            set { this.shear_modulus_xzFieldSpecified = value; this.RaisePropertyChanged("shear_modulus_xzSpecified"); }
        }
        
        /// <summary>
        /// shear_modulus_yz is the last shear entry, at Order 12. Reordering these properties in
        /// the source does not change the XML order, which comes only from the Order values.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double shear_modulus_yz {
            get { return this.shear_modulus_yzField; }
            set { this.shear_modulus_yzField = value; this.RaisePropertyChanged("shear_modulus_yz"); }
        }
        
        [XmlIgnore]
        public bool shear_modulus_yzSpecified {
            get { return this.shear_modulus_yzFieldSpecified; }
            set { this.shear_modulus_yzFieldSpecified = value; this.RaisePropertyChanged("shear_modulus_yzSpecified"); }
        }
        
        /// <summary>
        /// specific_weight is at Order 13. Like every double here, it is written only when its flag
        /// is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double specific_weight {
            get { return this.specific_weightField; }
            set { this.specific_weightField = value; this.RaisePropertyChanged("specific_weight"); }
        }
        
        [XmlIgnore]
        public bool specific_weightSpecified {
            get { return this.specific_weightFieldSpecified; }
            set { this.specific_weightFieldSpecified = value; this.RaisePropertyChanged("specific_weightSpecified"); }
        }
        
        /// <summary>
        /// The thermal expansion values, global, x and y, close the sequence at Orders 14 to 16.
        /// There is no z member in this class.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public double thermal_expansion_coefficient_global {
            get { return this.thermal_expansion_coefficient_globalField; }
            set { this.thermal_expansion_coefficient_globalField = value; this.RaisePropertyChanged("thermal_expansion_coefficient_global"); }
        }
        
        [XmlIgnore]
        public bool thermal_expansion_coefficient_globalSpecified {
            get { return this.thermal_expansion_coefficient_globalFieldSpecified; }
            set { this.thermal_expansion_coefficient_globalFieldSpecified = value; this.RaisePropertyChanged("thermal_expansion_coefficient_globalSpecified"); }
        }
        
        /// <summary>
        /// A default-constructed instance writes none of these; each thermal value needs its own
        /// flag set to appear.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double thermal_expansion_coefficient_x {
            get { return this.thermal_expansion_coefficient_xField; }
            set { this.thermal_expansion_coefficient_xField = value; this.RaisePropertyChanged("thermal_expansion_coefficient_x"); }
        }
        
        [XmlIgnore]
        public bool thermal_expansion_coefficient_xSpecified {
            get { return this.thermal_expansion_coefficient_xFieldSpecified; }
            set { this.thermal_expansion_coefficient_xFieldSpecified = value; this.RaisePropertyChanged("thermal_expansion_coefficient_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public double thermal_expansion_coefficient_y {
            get { return this.thermal_expansion_coefficient_yField; }
            set { this.thermal_expansion_coefficient_yField = value; this.RaisePropertyChanged("thermal_expansion_coefficient_y"); }
        }
        
        /// <summary>
        /// The last flag in the class. Like the others, it changes only through this setter, which
        /// raises its own notification.
        /// </summary>
        [XmlIgnore]
        public bool thermal_expansion_coefficient_ySpecified {
            get { return this.thermal_expansion_coefficient_yFieldSpecified; }
            set { this.thermal_expansion_coefficient_yFieldSpecified = value; this.RaisePropertyChanged("thermal_expansion_coefficient_ySpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raised for each of the thirty-four value and flag setters, including assignments that do
        /// not change the stored value.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps a handler removed on another thread between the null check and
            // the call from causing a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
