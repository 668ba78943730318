using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.8.3928.0")]
    [XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
    public class pushover_analysis_surfaces_principal_stresses_mesh_nodes : INotifyPropertyChanged {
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
        
        [XmlElement(Order = 0, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grid_point {
            get => this.grid_pointField;
            set {
                this.grid_pointField = value;
                this.RaisePropertyChanged("grid_point");
            }
        }
        
        [XmlIgnore]
        public bool grid_pointSpecified {
            get => this.grid_pointFieldSpecified;
            set {
                this.grid_pointFieldSpecified = value;
                this.RaisePropertyChanged("grid_pointSpecified");
            }
        }
        
        [XmlElement(Order = 1, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grid_point_coordinate_x {
            get => this.grid_point_coordinate_xField;
            set {
                this.grid_point_coordinate_xField = value;
                this.RaisePropertyChanged("grid_point_coordinate_x");
            }
        }
        
        [XmlIgnore]
        public bool grid_point_coordinate_xSpecified {
            get => this.grid_point_coordinate_xFieldSpecified;
            set {
                this.grid_point_coordinate_xFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_xSpecified");
            }
        }
        
        [XmlElement(Order = 2, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grid_point_coordinate_y {
            get => this.grid_point_coordinate_yField;
            set {
                this.grid_point_coordinate_yField = value;
                this.RaisePropertyChanged("grid_point_coordinate_y");
            }
        }
        
        [XmlIgnore]
        public bool grid_point_coordinate_ySpecified {
            get => this.grid_point_coordinate_yFieldSpecified;
            set {
                this.grid_point_coordinate_yFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_ySpecified");
            }
        }
        
        [XmlElement(Order = 3, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grid_point_coordinate_z {
            get => this.grid_point_coordinate_zField;
            set {
                this.grid_point_coordinate_zField = value;
                this.RaisePropertyChanged("grid_point_coordinate_z");
            }
        }
        
        [XmlIgnore]
        public bool grid_point_coordinate_zSpecified {
            get => this.grid_point_coordinate_zFieldSpecified;
            set {
                this.grid_point_coordinate_zFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_zSpecified");
            }
        }
        
        [XmlElement(Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int element_no {
            get => this.element_noField;
            set {
                this.element_noField = value;
                this.RaisePropertyChanged("element_no");
            }
        }
        
        [XmlIgnore]
        public bool element_noSpecified {
            get => this.element_noFieldSpecified;
            set {
                this.element_noFieldSpecified = value;
                this.RaisePropertyChanged("element_noSpecified");
            }
        }
        
        [XmlElement(Order = 5, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int layer {
            get => this.layerField;
            set {
                this.layerField = value;
                this.RaisePropertyChanged("layer");
            }
        }
        
        [XmlIgnore]
        public bool layerSpecified {
            get => this.layerFieldSpecified;
            set {
                this.layerFieldSpecified = value;
                this.RaisePropertyChanged("layerSpecified");
            }
        }
        
        [XmlElement(Order = 6, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int surface_no {
            get => this.surface_noField;
            set {
                this.surface_noField = value;
                this.RaisePropertyChanged("surface_no");
            }
        }
        
        [XmlIgnore]
        public bool surface_noSpecified {
            get => this.surface_noFieldSpecified;
            set {
                this.surface_noFieldSpecified = value;
                this.RaisePropertyChanged("surface_noSpecified");
            }
        }
        
        [XmlElement(Order = 7, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string principal_stress_label {
            get => this.principal_stress_labelField;
            set {
                this.principal_stress_labelField = value;
                this.RaisePropertyChanged("principal_stress_label");
            }
        }
        
        [XmlElement(Order = 8, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_1_plus {
            get => this.principal_stresses_sigma_1_plusField;
            set {
                this.principal_stresses_sigma_1_plusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_plus");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_1_plusSpecified {
            get => this.principal_stresses_sigma_1_plusFieldSpecified;
            set {
                this.principal_stresses_sigma_1_plusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_plusSpecified");
            }
        }
        
        [XmlElement(Order = 9, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_2_plus {
            get => this.principal_stresses_sigma_2_plusField;
            set {
                this.principal_stresses_sigma_2_plusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_plus");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_2_plusSpecified {
            get => this.principal_stresses_sigma_2_plusFieldSpecified;
            set {
                this.principal_stresses_sigma_2_plusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_plusSpecified");
            }
        }
        
        [XmlElement(Order = 10, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_alpha_plus {
            get => this.principal_stresses_alpha_plusField;
            set {
                this.principal_stresses_alpha_plusField = value;
                this.RaisePropertyChanged("principal_stresses_alpha_plus");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_alpha_plusSpecified {
            get => this.principal_stresses_alpha_plusFieldSpecified;
            set {
                this.principal_stresses_alpha_plusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alpha_plusSpecified");
            }
        }
        
        [XmlElement(Order = 11, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_1_minus {
            get => this.principal_stresses_sigma_1_minusField;
            set {
                this.principal_stresses_sigma_1_minusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_minus");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_1_minusSpecified {
            get => this.principal_stresses_sigma_1_minusFieldSpecified;
            set {
                this.principal_stresses_sigma_1_minusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_minusSpecified");
            }
        }
        
        [XmlElement(Order = 12, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_2_minus {
            get => this.principal_stresses_sigma_2_minusField;
            set {
                this.principal_stresses_sigma_2_minusField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_minus");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_2_minusSpecified {
            get => this.principal_stresses_sigma_2_minusFieldSpecified;
            set {
                this.principal_stresses_sigma_2_minusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_minusSpecified");
            }
        }
        
        [XmlElement(Order = 13, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_alpha_minus {
            get => this.principal_stresses_alpha_minusField;
            set {
                this.principal_stresses_alpha_minusField = value;
                this.RaisePropertyChanged("principal_stresses_alpha_minus");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_alpha_minusSpecified {
            get => this.principal_stresses_alpha_minusFieldSpecified;
            set {
                this.principal_stresses_alpha_minusFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alpha_minusSpecified");
            }
        }
        
        [XmlElement(Order = 14, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_1_m {
            get => this.principal_stresses_sigma_1_mField;
            set {
                this.principal_stresses_sigma_1_mField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_m");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_1_mSpecified {
            get => this.principal_stresses_sigma_1_mFieldSpecified;
            set {
                this.principal_stresses_sigma_1_mFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1_mSpecified");
            }
        }
        
        [XmlElement(Order = 15, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_2_m {
            get => this.principal_stresses_sigma_2_mField;
            set {
                this.principal_stresses_sigma_2_mField = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_m");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_2_mSpecified {
            get => this.principal_stresses_sigma_2_mFieldSpecified;
            set {
                this.principal_stresses_sigma_2_mFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2_mSpecified");
            }
        }
        
        [XmlElement(Order = 16, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_alpha_m {
            get => this.principal_stresses_alpha_mField;
            set {
                this.principal_stresses_alpha_mField = value;
                this.RaisePropertyChanged("principal_stresses_alpha_m");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_alpha_mSpecified {
            get => this.principal_stresses_alpha_mFieldSpecified;
            set {
                this.principal_stresses_alpha_mFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alpha_mSpecified");
            }
        }
        
        [XmlElement(Order = 17, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_1 {
            get => this.principal_stresses_sigma_1Field;
            set {
                this.principal_stresses_sigma_1Field = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_1Specified {
            get => this.principal_stresses_sigma_1FieldSpecified;
            set {
                this.principal_stresses_sigma_1FieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_1Specified");
            }
        }
        
        [XmlElement(Order = 18, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_sigma_2 {
            get => this.principal_stresses_sigma_2Field;
            set {
                this.principal_stresses_sigma_2Field = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_sigma_2Specified {
            get => this.principal_stresses_sigma_2FieldSpecified;
            set {
                this.principal_stresses_sigma_2FieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_sigma_2Specified");
            }
        }
        
        [XmlElement(Order = 19, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_alpha {
            get => this.principal_stresses_alphaField;
            set {
                this.principal_stresses_alphaField = value;
                this.RaisePropertyChanged("principal_stresses_alpha");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_alphaSpecified {
            get => this.principal_stresses_alphaFieldSpecified;
            set {
                this.principal_stresses_alphaFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_alphaSpecified");
            }
        }
        
        [XmlElement(Order = 20, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double principal_stresses_tau_max {
            get => this.principal_stresses_tau_maxField;
            set {
                this.principal_stresses_tau_maxField = value;
                this.RaisePropertyChanged("principal_stresses_tau_max");
            }
        }
        
        [XmlIgnore]
        public bool principal_stresses_tau_maxSpecified {
            get => this.principal_stresses_tau_maxFieldSpecified;
            set {
                this.principal_stresses_tau_maxFieldSpecified = value;
                this.RaisePropertyChanged("principal_stresses_tau_maxSpecified");
            }
        }
        
        [XmlElement(Order = 21, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string specification {
            get => this.specificationField;
            set {
                this.specificationField = value;
                this.RaisePropertyChanged("specification");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
