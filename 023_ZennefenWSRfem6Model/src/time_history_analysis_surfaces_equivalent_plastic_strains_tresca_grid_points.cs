using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace Zennefen.WS.Rfem6.Model {

    [Serializable]
    [XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.8.3928.0")]
    public class time_history_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points : INotifyPropertyChanged {
        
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
        
        private string strain_labelField;
        
        private double strains_epsilon_plusField;
        
        private bool strains_epsilon_plusFieldSpecified;
        
        private double strains_epsilon_minusField;
        
        private bool strains_epsilon_minusFieldSpecified;
        
        private double strains_epsilon_maxField;
        
        private bool strains_epsilon_maxFieldSpecified;
        
        private double strains_epsilonField;
        
        private bool strains_epsilonFieldSpecified;

        private string specificationField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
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
        [XmlIgnore]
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string strain_label {
            get {
                return this.strain_labelField;
            }
            set {
                this.strain_labelField = value;
                this.RaisePropertyChanged("strain_label");
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double strains_epsilon_plus {
            get {
                return this.strains_epsilon_plusField;
            }
            set {
                this.strains_epsilon_plusField = value;
                this.RaisePropertyChanged("strains_epsilon_plus");
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool strains_epsilon_plusSpecified {
            get {
                return this.strains_epsilon_plusFieldSpecified;
            }
            set {
                this.strains_epsilon_plusFieldSpecified = value;
                this.RaisePropertyChanged("strains_epsilon_plusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double strains_epsilon_minus {
            get {
                return this.strains_epsilon_minusField;
            }
            set {
                this.strains_epsilon_minusField = value;
                this.RaisePropertyChanged("strains_epsilon_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool strains_epsilon_minusSpecified {
            get {
                return this.strains_epsilon_minusFieldSpecified;
            }
            set {
                this.strains_epsilon_minusFieldSpecified = value;
                this.RaisePropertyChanged("strains_epsilon_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double strains_epsilon_max {
            get {
                return this.strains_epsilon_maxField;
            }
            set {
                this.strains_epsilon_maxField = value;
                this.RaisePropertyChanged("strains_epsilon_max");
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool strains_epsilon_maxSpecified {
            get {
                return this.strains_epsilon_maxFieldSpecified;
            }
            set {
                this.strains_epsilon_maxFieldSpecified = value;
                this.RaisePropertyChanged("strains_epsilon_maxSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double strains_epsilon {
            get {
                return this.strains_epsilonField;
            }
            set {
                this.strains_epsilonField = value;
                this.RaisePropertyChanged("strains_epsilon");
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool strains_epsilonSpecified {
            get {
                return this.strains_epsilonFieldSpecified;
            }
            set {
                this.strains_epsilonFieldSpecified = value;
                this.RaisePropertyChanged("strains_epsilonSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string specification {
            get {
                return this.specificationField;
            }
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
