namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public class spectral_analysis_surfaces_principal_stresses : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int grid_pointField;
        
        private bool grid_pointFieldSpecified;
        
        private double grid_point_coordinate_xField;

        private bool grid_point_coordinate_xFieldSpecified;
        
        private double grid_point_coordinate_yField;
        
        private bool grid_point_coordinate_yFieldSpecified;
        
        private double grid_point_coordinate_zField;
        
        private bool grid_point_coordinate_zFieldSpecified;
        
        private int element_noField;
        
        private bool element_noFieldSpecified;
        
        private int layerField;
        
        private bool layerFieldSpecified;
        
        private int surface_noField;
        
        private bool surface_noFieldSpecified;
        
        private string principal_stress_labelField;
        
        private double principal_stresses_sigma_1_plusField;
        
        private bool principal_stresses_sigma_1_plusFieldSpecified;
        
        private double principal_stresses_sigma_2_plusField;
        
        private bool principal_stresses_sigma_2_plusFieldSpecified;
        
        private double principal_stresses_alpha_plusField;
        
        private bool principal_stresses_alpha_plusFieldSpecified;
        
        private double principal_stresses_sigma_1_minusField;
        
        private bool principal_stresses_sigma_1_minusFieldSpecified;
        
        private double principal_stresses_sigma_2_minusField;
        
        private bool principal_stresses_sigma_2_minusFieldSpecified;
        
        private double principal_stresses_alpha_minusField;
        
        private bool principal_stresses_alpha_minusFieldSpecified;
        
        private double principal_stresses_sigma_1_mField;
        
        private bool principal_stresses_sigma_1_mFieldSpecified;
        
        private double principal_stresses_sigma_2_mField;
        
        private bool principal_stresses_sigma_2_mFieldSpecified;
        
        private double principal_stresses_alpha_mField;
        
        private bool principal_stresses_alpha_mFieldSpecified;
        
        private double principal_stresses_sigma_1Field;
        
        private bool principal_stresses_sigma_1FieldSpecified;
        
        private double principal_stresses_sigma_2Field;
        
        private bool principal_stresses_sigma_2FieldSpecified;
        
        private double principal_stresses_alphaField;
        
        private bool principal_stresses_alphaFieldSpecified;
        
        private double principal_stresses_tau_maxField;
        
        private bool principal_stresses_tau_maxFieldSpecified;
        
        private string specificationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int grid_point {
            get {
                return this.grid_pointField;
            }
            set {
                this.grid_pointField = value;
                this.RaisePropertyChanged("grid_point");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_pointSpecified {
            get {
                return this.grid_pointFieldSpecified;
            }
            set {
                this.grid_pointFieldSpecified = value;
                this.RaisePropertyChanged("grid_pointSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public double grid_point_coordinate_x {
            get {
                return this.grid_point_coordinate_xField;
            }
            set {
                this.grid_point_coordinate_xField = value;
                this.RaisePropertyChanged("grid_point_coordinate_x");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_xSpecified {
            get {
                return this.grid_point_coordinate_xFieldSpecified;
            }
            set {
                this.grid_point_coordinate_xFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_xSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public double grid_point_coordinate_y {
            get {
                return this.grid_point_coordinate_yField;
            }
            set {
                this.grid_point_coordinate_yField = value;
                this.RaisePropertyChanged("grid_point_coordinate_y");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_ySpecified {
            get {
                return this.grid_point_coordinate_yFieldSpecified;
            }
            set {
                this.grid_point_coordinate_yFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public double grid_point_coordinate_z {
            get {
                return this.grid_point_coordinate_zField;
            }
            set {
                this.grid_point_coordinate_zField = value;
                this.RaisePropertyChanged("grid_point_coordinate_z");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grid_point_coordinate_zSpecified {
            get {
                return this.grid_point_coordinate_zFieldSpecified;
            }
            set {
                this.grid_point_coordinate_zFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_zSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int element_no {
            get {
                return this.element_noField;
            }
            set {
                this.element_noField = value;
                this.RaisePropertyChanged("element_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool element_noSpecified {
            get {
                return this.element_noFieldSpecified;
            }
            set {
                this.element_noFieldSpecified = value;
                this.RaisePropertyChanged("element_noSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int layer {
            get {
                return this.layerField;
            }
            set {
                this.layerField = value;
                this.RaisePropertyChanged("layer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool layerSpecified {
            get {
                return this.layerFieldSpecified;
            }
            set {
                this.layerFieldSpecified = value;
                this.RaisePropertyChanged("layerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public int surface_no {
            get {
                return this.surface_noField;
            }
            set {
                this.surface_noField = value;
                this.RaisePropertyChanged("surface_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surface_noSpecified {
            get {
                return this.surface_noFieldSpecified;
            }
            set {
                this.surface_noFieldSpecified = value;
                this.RaisePropertyChanged("surface_noSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string principal_stress_label {
            get {
                return this.principal_stress_labelField;
            }
            set {
                this.principal_stress_labelField = value;
                this.RaisePropertyChanged("principal_stress_label");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double principal_stresses_sigma_1_plus {
            get {
                return this.principal_stresses_sigma_1_plusField;
            }
            set {
                this.principal_stresses_sigma_1_plusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_1_plusSpecified {
            get {
                return this.principal_stresses_sigma_1_plusFieldSpecified;
            }
            set {
                this.principal_stresses_sigma_1_plusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double principal_stresses_sigma_2_plus {
            get {
                return this.principal_stresses_sigma_2_plusField;
            }
            set {
                this.principal_stresses_sigma_2_plusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_2_plusSpecified {
            get {
                return this.principal_stresses_sigma_2_plusFieldSpecified;
            }
            set {
                this.principal_stresses_sigma_2_plusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double principal_stresses_alpha_plus {
            get {
                return this.principal_stresses_alpha_plusField;
            }
            set {
                this.principal_stresses_alpha_plusField = value;
                this.RaisePropertyChanged("principal_stresses_alpha_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_alpha_plusSpecified {
            get {
                return this.principal_stresses_alpha_plusFieldSpecified;
            }
            set {
                this.principal_stresses_alpha_plusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alpha_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double principal_stresses_sigma_1_minus {
            get {
                return this.principal_stresses_sigma_1_minusField;
            }
            set {
                this.principal_stresses_sigma_1_minusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_1_minusSpecified {
            get {
                return this.principal_stresses_sigma_1_minusFieldSpecified;
            }
            set {
                this.principal_stresses_sigma_1_minusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public double principal_stresses_sigma_2_minus {
            get {
                return this.principal_stresses_sigma_2_minusField;
            }
            set {
                this.principal_stresses_sigma_2_minusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_2_minusSpecified {
            get {
                return this.principal_stresses_sigma_2_minusFieldSpecified;
            }
            set {
                this.principal_stresses_sigma_2_minusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public double principal_stresses_alpha_minus {
            get {
                return this.principal_stresses_alpha_minusField;
            }
            set {
                this.principal_stresses_alpha_minusField = value;
                this.RaisePropertyChanged("principal_stresses_alpha_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_alpha_minusSpecified {
            get {
                return this.principal_stresses_alpha_minusFieldSpecified;
            }
            set {
                this.principal_stresses_alpha_minusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alpha_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public double principal_stresses_sigma_1_m {
            get {
                return this.principal_stresses_sigma_1_mField;
            }
            set {
                this.principal_stresses_sigma_1_mField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_m");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_1_mSpecified {
            get {
                return this.principal_stresses_sigma_1_mFieldSpecified;
            }
            set {
                this.principal_stresses_sigma_1_mFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_mSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public double principal_stresses_sigma_2_m {
            get {
                return this.principal_stresses_sigma_2_mField;
            }
            set {
                this.principal_stresses_sigma_2_mField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_m");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_2_mSpecified {
            get {
                return this.principal_stresses_sigma_2_mFieldSpecified;
            }
            set {
                this.principal_stresses_sigma_2_mFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_mSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double principal_stresses_alpha_m {
            get {
                return this.principal_stresses_alpha_mField;
            }
            set {
                this.principal_stresses_alpha_mField = value;
                this.RaisePropertyChanged("principal_stresses_alpha_m");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_alpha_mSpecified {
            get {
                return this.principal_stresses_alpha_mFieldSpecified;
            }
            set {
                this.principal_stresses_alpha_mFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alpha_mSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public double principal_stresses_sigma_1 {
            get {
                return this.principal_stresses_sigma_1Field;
            }
            set {
                this.principal_stresses_sigma_1Field = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_1Specified {
            get {
                return this.principal_stresses_sigma_1FieldSpecified;
            }
            set {
                this.principal_stresses_sigma_1FieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public double principal_stresses_sigma_2 {
            get {
                return this.principal_stresses_sigma_2Field;
            }
            set {
                this.principal_stresses_sigma_2Field = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_sigma_2Specified {
            get {
                return this.principal_stresses_sigma_2FieldSpecified;
            }
            set {
                this.principal_stresses_sigma_2FieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public double principal_stresses_alpha {
            get {
                return this.principal_stresses_alphaField;
            }
            set {
                this.principal_stresses_alphaField = value;
                this.RaisePropertyChanged("principal_stresses_alpha");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_alphaSpecified {
            get {
                return this.principal_stresses_alphaFieldSpecified;
            }
            set {
                this.principal_stresses_alphaFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alphaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public double principal_stresses_tau_max {
            get {
                return this.principal_stresses_tau_maxField;
            }
            set {
                this.principal_stresses_tau_maxField = value;
                this.RaisePropertyChanged("principal_stresses_tau_max");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool principal_stresses_tau_maxSpecified {
            get {
                return this.principal_stresses_tau_maxFieldSpecified;
            }
            set {
                this.principal_stresses_tau_maxFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_tau_maxSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public string specification {
            get {
                return this.specificationField;
            }
            set {
                this.specificationField = value;
                this.RaisePropertyChanged("specification");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
