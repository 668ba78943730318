// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_contact_type : object, INotifyPropertyChanged {
        
        /// <summary>
        /// comment and no are the only members without Specified flags. Every other value is
        /// written only while its flag is true.
        /// </summary>
        private string commentField;
        /// <summary>
        /// The elastic_ fields (four doubles and one enum) and the rigid_ fields (two doubles and
        /// one enum) each carry their own flag, so either group can be sent alone.
        /// </summary>
        private double elastic_behavior_shear_stiffnessField;
        private bool elastic_behavior_shear_stiffnessFieldSpecified;
        private double elastic_friction_coefficientField;
        private bool elastic_friction_coefficientFieldSpecified;
        private double elastic_friction_limit_stressField;
        private bool elastic_friction_limit_stressFieldSpecified;
        private double elastic_friction_shear_stiffnessField;
        private bool elastic_friction_shear_stiffnessFieldSpecified;
        private surfaces_contact_type_elastic_friction_type elastic_friction_typeField;
        private bool elastic_friction_typeFieldSpecified;
        private int noField;
        /// <summary>
        /// parallel_to_surface and perpendicular_to_surface are enums. Since an enum field starts
        /// at 0, their flags are what mark a real choice.
        /// </summary>
        private surfaces_contact_type_parallel_to_surface parallel_to_surfaceField;
        private bool parallel_to_surfaceFieldSpecified;
        private surfaces_contact_type_perpendicular_to_surface perpendicular_to_surfaceField;
        private bool perpendicular_to_surfaceFieldSpecified;
        private double rigid_friction_coefficientField;
        private bool rigid_friction_coefficientFieldSpecified;
        private double rigid_friction_limit_stressField;
        private bool rigid_friction_limit_stressFieldSpecified;
        private surfaces_contact_type_rigid_friction_type rigid_friction_typeField;
        private bool rigid_friction_typeFieldSpecified;
        
        /// <summary>
        /// Order 0 to 11 follows the alphabetical order of the element names, which places no at 6,
        /// between the elastic and the parallel elements.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double elastic_behavior_shear_stiffness {
            get { return this.elastic_behavior_shear_stiffnessField; }
            set { this.elastic_behavior_shear_stiffnessField = value; this.RaisePropertyChanged("elastic_behavior_shear_stiffness"); }
        }
        
        [XmlIgnore]
        public bool elastic_behavior_shear_stiffnessSpecified {
            get { return this.elastic_behavior_shear_stiffnessFieldSpecified; }
            // The flag setter stores only the flag. To drop a value from the output set the flag
            // false; to send one, set both the value and the flag.
            set { this.elastic_behavior_shear_stiffnessFieldSpecified = value; this.RaisePropertyChanged("elastic_behavior_shear_stiffnessSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double elastic_friction_coefficient {
            get { return this.elastic_friction_coefficientField; }
            set { this.elastic_friction_coefficientField = value; this.RaisePropertyChanged("elastic_friction_coefficient"); }
        }
        
        [XmlIgnore]
        public bool elastic_friction_coefficientSpecified {
            get { return this.elastic_friction_coefficientFieldSpecified; }
            set { this.elastic_friction_coefficientFieldSpecified = value; this.RaisePropertyChanged("elastic_friction_coefficientSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double elastic_friction_limit_stress {
            get { return this.elastic_friction_limit_stressField; }
            set { this.elastic_friction_limit_stressField = value; this.RaisePropertyChanged("elastic_friction_limit_stress"); }
        }
        
        [XmlIgnore]
        public bool elastic_friction_limit_stressSpecified {
            get { return this.elastic_friction_limit_stressFieldSpecified; }
            set { this.elastic_friction_limit_stressFieldSpecified = value; this.RaisePropertyChanged("elastic_friction_limit_stressSpecified"); }
        }
        
        /// <summary>
        /// elastic_friction_shear_stiffness is independent of elastic_behavior_shear_stiffness:
        /// each has its own flag and element, and neither setter touches the other.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double elastic_friction_shear_stiffness {
            get { return this.elastic_friction_shear_stiffnessField; }
            set { this.elastic_friction_shear_stiffnessField = value; this.RaisePropertyChanged("elastic_friction_shear_stiffness"); }
        }
        
        [XmlIgnore]
        public bool elastic_friction_shear_stiffnessSpecified {
            get { return this.elastic_friction_shear_stiffnessFieldSpecified; }
            set { this.elastic_friction_shear_stiffnessFieldSpecified = value; this.RaisePropertyChanged("elastic_friction_shear_stiffnessSpecified"); }
        }
        
        /// <summary>
        /// elastic_friction_type is the last of the elastic group, at Order 5, after its numeric
        /// values.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public surfaces_contact_type_elastic_friction_type elastic_friction_type {
            get { return this.elastic_friction_typeField; }
            set { this.elastic_friction_typeField = value; this.RaisePropertyChanged("elastic_friction_type"); }
        }
        
        [XmlIgnore]
        public bool elastic_friction_typeSpecified {
            get { return this.elastic_friction_typeFieldSpecified; }
            set { this.elastic_friction_typeFieldSpecified = value; this.RaisePropertyChanged("elastic_friction_typeSpecified"); }
        }
        
        /// <summary>
        /// no has no flag and is always written, as 0 if never set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public surfaces_contact_type_parallel_to_surface parallel_to_surface {
            get { return this.parallel_to_surfaceField; }
            set { this.parallel_to_surfaceField = value; this.RaisePropertyChanged("parallel_to_surface"); }
        }
        
        /// <summary>
        /// A deserialized object has this flag true only if the XML held a parallel_to_surface
        /// element. A 0 in the field with the flag false means the element was absent.
        /// </summary>
        [XmlIgnore]
        public bool parallel_to_surfaceSpecified {
            get { return this.parallel_to_surfaceFieldSpecified; }
            set { this.parallel_to_surfaceFieldSpecified = value; this.RaisePropertyChanged("parallel_to_surfaceSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public surfaces_contact_type_perpendicular_to_surface perpendicular_to_surface {
            get { return this.perpendicular_to_surfaceField; }
            set { this.perpendicular_to_surfaceField = value; this.RaisePropertyChanged("perpendicular_to_surface"); }
        }
        
        [XmlIgnore]
        public bool perpendicular_to_surfaceSpecified {
            get { return this.perpendicular_to_surfaceFieldSpecified; }
            set { this.perpendicular_to_surfaceFieldSpecified = value; this.RaisePropertyChanged("perpendicular_to_surfaceSpecified"); }
        }
        
        /// <summary>
        /// rigid_friction_coefficient and rigid_friction_limit_stress are doubles gated by flags. A
        /// 0 with the flag true is written as 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double rigid_friction_coefficient {
            get { return this.rigid_friction_coefficientField; }
            set { this.rigid_friction_coefficientField = value; this.RaisePropertyChanged("rigid_friction_coefficient"); }
        }
        
        [XmlIgnore]
        public bool rigid_friction_coefficientSpecified {
            get { return this.rigid_friction_coefficientFieldSpecified; }
            set { this.rigid_friction_coefficientFieldSpecified = value; this.RaisePropertyChanged("rigid_friction_coefficientSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double rigid_friction_limit_stress {
            get { return this.rigid_friction_limit_stressField; }
            set { this.rigid_friction_limit_stressField = value; this.RaisePropertyChanged("rigid_friction_limit_stress"); }
        }
        
        [XmlIgnore]
        public bool rigid_friction_limit_stressSpecified {
            get { return this.rigid_friction_limit_stressFieldSpecified; }
            set { this.rigid_friction_limit_stressFieldSpecified = value; this.RaisePropertyChanged("rigid_friction_limit_stressSpecified"); }
        }
        
        /// <summary>
        /// rigid_friction_type closes the sequence at Order 11, so it is the last element written
        /// and expected.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public surfaces_contact_type_rigid_friction_type rigid_friction_type {
            get { return this.rigid_friction_typeField; }
            set { this.rigid_friction_typeField = value; this.RaisePropertyChanged("rigid_friction_type"); }
        }
        
        [XmlIgnore]
        public bool rigid_friction_typeSpecified {
            get { return this.rigid_friction_typeFieldSpecified; }
            set { this.rigid_friction_typeFieldSpecified = value; this.RaisePropertyChanged("rigid_friction_typeSpecified"); }
        }
        
        /// <summary>
        /// Fires for flags as well as values, each under the property's own name, for example
        /// rigid_friction_typeSpecified, and on every assignment whether or not the value changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The event is read into a local once, so the null test and the call use the same handler
        /// even if listeners are removed on another thread in between.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
