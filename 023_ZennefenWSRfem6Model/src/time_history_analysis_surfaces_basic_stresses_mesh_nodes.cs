namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class time_history_analysis_surfaces_basic_stresses_mesh_nodes : object, System.ComponentModel.INotifyPropertyChanged {
        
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

        private string basic_stress_labelField;

        private double axial_stresses_sigma_x_plusField;

        private bool axial_stresses_sigma_x_plusFieldSpecified;

        private double axial_stresses_sigma_y_plusField;

        private bool axial_stresses_sigma_y_plusFieldSpecified;

        private double axial_stresses_sigma_x_minusField;

        private bool axial_stresses_sigma_x_minusFieldSpecified;

        private double axial_stresses_sigma_y_minusField;

        private bool axial_stresses_sigma_y_minusFieldSpecified;

        private double shear_stresses_tau_xy_plusField;

        private bool shear_stresses_tau_xy_plusFieldSpecified;

        private double shear_stresses_tau_xy_minusField;

        private bool shear_stresses_tau_xy_minusFieldSpecified;

        private double axial_stresses_sigma_xField;

        private bool axial_stresses_sigma_xFieldSpecified;

        private double axial_stresses_sigma_yField;

        private bool axial_stresses_sigma_yFieldSpecified;

        private double shear_stresses_tau_xyField;

        private bool shear_stresses_tau_xyFieldSpecified;

        private double shear_stresses_tau_xzField;

        private bool shear_stresses_tau_xzFieldSpecified;

        private double shear_stresses_tau_yzField;

        private bool shear_stresses_tau_yzFieldSpecified;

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
        public string basic_stress_label {
            get {
                return this.basic_stress_labelField;
            }
            set {
                this.basic_stress_labelField = value;
                this.RaisePropertyChanged("basic_stress_label");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double axial_stresses_sigma_x_plus {
            get {
                return this.axial_stresses_sigma_x_plusField;
            }
            set {
                this.axial_stresses_sigma_x_plusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_x_plusSpecified {
            get {
                return this.axial_stresses_sigma_x_plusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_x_plusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double axial_stresses_sigma_y_plus {
            get {
                return this.axial_stresses_sigma_y_plusField;
            }
            set {
                this.axial_stresses_sigma_y_plusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_y_plusSpecified {
            get {
                return this.axial_stresses_sigma_y_plusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_y_plusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double axial_stresses_sigma_x_minus {
            get {
                return this.axial_stresses_sigma_x_minusField;
            }
            set {
                this.axial_stresses_sigma_x_minusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_x_minusSpecified {
            get {
                return this.axial_stresses_sigma_x_minusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_x_minusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double axial_stresses_sigma_y_minus {
            get {
                return this.axial_stresses_sigma_y_minusField;
            }
            set {
                this.axial_stresses_sigma_y_minusField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_y_minusSpecified {
            get {
                return this.axial_stresses_sigma_y_minusFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_y_minusFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public double shear_stresses_tau_xy_plus {
            get {
                return this.shear_stresses_tau_xy_plusField;
            }
            set {
                this.shear_stresses_tau_xy_plusField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_plus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xy_plusSpecified {
            get {
                return this.shear_stresses_tau_xy_plusFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xy_plusFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public double shear_stresses_tau_xy_minus {
            get {
                return this.shear_stresses_tau_xy_minusField;
            }
            set {
                this.shear_stresses_tau_xy_minusField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_minus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xy_minusSpecified {
            get {
                return this.shear_stresses_tau_xy_minusFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xy_minusFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public double axial_stresses_sigma_x {
            get {
                return this.axial_stresses_sigma_xField;
            }
            set {
                this.axial_stresses_sigma_xField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_x");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_xSpecified {
            get {
                return this.axial_stresses_sigma_xFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_xFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_xSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public double axial_stresses_sigma_y {
            get {
                return this.axial_stresses_sigma_yField;
            }
            set {
                this.axial_stresses_sigma_yField = value;
                this.RaisePropertyChanged("axial_stresses_sigma_y");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axial_stresses_sigma_ySpecified {
            get {
                return this.axial_stresses_sigma_yFieldSpecified;
            }
            set {
                this.axial_stresses_sigma_yFieldSpecified = value;
                this.RaisePropertyChanged("axial_stresses_sigma_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double shear_stresses_tau_xy {
            get {
                return this.shear_stresses_tau_xyField;
            }
            set {
                this.shear_stresses_tau_xyField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xySpecified {
            get {
                return this.shear_stresses_tau_xyFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xyFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public double shear_stresses_tau_xz {
            get {
                return this.shear_stresses_tau_xzField;
            }
            set {
                this.shear_stresses_tau_xzField = value;
                this.RaisePropertyChanged("shear_stresses_tau_xz");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_xzSpecified {
            get {
                return this.shear_stresses_tau_xzFieldSpecified;
            }
            set {
                this.shear_stresses_tau_xzFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_xzSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public double shear_stresses_tau_yz {
            get {
                return this.shear_stresses_tau_yzField;
            }
            set {
                this.shear_stresses_tau_yzField = value;
                this.RaisePropertyChanged("shear_stresses_tau_yz");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shear_stresses_tau_yzSpecified {
            get {
                return this.shear_stresses_tau_yzFieldSpecified;
            }
            set {
                this.shear_stresses_tau_yzFieldSpecified = value;
                this.RaisePropertyChanged("shear_stresses_tau_yzSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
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
