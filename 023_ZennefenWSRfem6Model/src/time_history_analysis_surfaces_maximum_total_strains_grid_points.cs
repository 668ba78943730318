namespace Zennefen.WS.Rfem6.Model {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public class time_history_analysis_surfaces_maximum_total_strains_grid_points : object, INotifyPropertyChanged {
        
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
        
        private string maximum_strain_labelField;

        private double maximum_strains_epsilon_max_plusField;
        
        private bool maximum_strains_epsilon_max_plusFieldSpecified;
        
        private double maximum_strains_epsilon_min_plusField;
        
        private bool maximum_strains_epsilon_min_plusFieldSpecified;
        
        private double maximum_strains_abs_epsilon_max_plusField;
        
        private bool maximum_strains_abs_epsilon_max_plusFieldSpecified;
        
        private double maximum_strains_epsilon_max_minusField;
        
        private bool maximum_strains_epsilon_max_minusFieldSpecified;
        
        private double maximum_strains_epsilon_min_minusField;
        
        private bool maximum_strains_epsilon_min_minusFieldSpecified;
        
        private double maximum_strains_abs_epsilon_max_minusField;
        
        private bool maximum_strains_abs_epsilon_max_minusFieldSpecified;
        
        private double maximum_strains_epsilon_max_plus_minusField;
        
        private bool maximum_strains_epsilon_max_plus_minusFieldSpecified;
        
        private double maximum_strains_epsilon_min_plus_minusField;
        
        private bool maximum_strains_epsilon_min_plus_minusFieldSpecified;
        
        private double maximum_strains_abs_epsilon_max_plus_minusField;
        
        private bool maximum_strains_abs_epsilon_max_plus_minusFieldSpecified;
        
        private double maximum_strains_epsilon_maxField;
        
        private bool maximum_strains_epsilon_maxFieldSpecified;
        
        private double maximum_strains_epsilon_minField;
        
        private bool maximum_strains_epsilon_minFieldSpecified;
        
        private double maximum_strains_abs_epsilon_maxField;
        
        private bool maximum_strains_abs_epsilon_maxFieldSpecified;
        
        private string specificationField;

        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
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
        [XmlIgnoreAttribute()]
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
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string maximum_strain_label {
            get {
                return this.maximum_strain_labelField;
            }
            set {
                this.maximum_strain_labelField = value;
                this.RaisePropertyChanged("maximum_strain_label");
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double maximum_strains_epsilon_max_plus {
            get {
                return this.maximum_strains_epsilon_max_plusField;
            }
            set {
                this.maximum_strains_epsilon_max_plusField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max_plus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_max_plusSpecified {
            get {
                return this.maximum_strains_epsilon_max_plusFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_max_plusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max_plusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double maximum_strains_epsilon_min_plus {
            get {
                return this.maximum_strains_epsilon_min_plusField;
            }
            set {
                this.maximum_strains_epsilon_min_plusField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min_plus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_min_plusSpecified {
            get {
                return this.maximum_strains_epsilon_min_plusFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_min_plusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min_plusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double maximum_strains_abs_epsilon_max_plus {
            get {
                return this.maximum_strains_abs_epsilon_max_plusField;
            }
            set {
                this.maximum_strains_abs_epsilon_max_plusField = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max_plus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_abs_epsilon_max_plusSpecified {
            get {
                return this.maximum_strains_abs_epsilon_max_plusFieldSpecified;
            }
            set {
                this.maximum_strains_abs_epsilon_max_plusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max_plusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double maximum_strains_epsilon_max_minus {
            get {
                return this.maximum_strains_epsilon_max_minusField;
            }
            set {
                this.maximum_strains_epsilon_max_minusField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_max_minusSpecified {
            get {
                return this.maximum_strains_epsilon_max_minusFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_max_minusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public double maximum_strains_epsilon_min_minus {
            get {
                return this.maximum_strains_epsilon_min_minusField;
            }
            set {
                this.maximum_strains_epsilon_min_minusField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_min_minusSpecified {
            get {
                return this.maximum_strains_epsilon_min_minusFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_min_minusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public double maximum_strains_abs_epsilon_max_minus {
            get {
                return this.maximum_strains_abs_epsilon_max_minusField;
            }
            set {
                this.maximum_strains_abs_epsilon_max_minusField = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_abs_epsilon_max_minusSpecified {
            get {
                return this.maximum_strains_abs_epsilon_max_minusFieldSpecified;
            }
            set {
                this.maximum_strains_abs_epsilon_max_minusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public double maximum_strains_epsilon_max_plus_minus {
            get {
                return this.maximum_strains_epsilon_max_plus_minusField;
            }
            set {
                this.maximum_strains_epsilon_max_plus_minusField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max_plus_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_max_plus_minusSpecified {
            get {
                return this.maximum_strains_epsilon_max_plus_minusFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_max_plus_minusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max_plus_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public double maximum_strains_epsilon_min_plus_minus {
            get {
                return this.maximum_strains_epsilon_min_plus_minusField;
            }
            set {
                this.maximum_strains_epsilon_min_plus_minusField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min_plus_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_min_plus_minusSpecified {
            get {
                return this.maximum_strains_epsilon_min_plus_minusFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_min_plus_minusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min_plus_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double maximum_strains_abs_epsilon_max_plus_minus {
            get {
                return this.maximum_strains_abs_epsilon_max_plus_minusField;
            }
            set {
                this.maximum_strains_abs_epsilon_max_plus_minusField = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max_plus_minus");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_abs_epsilon_max_plus_minusSpecified {
            get {
                return this.maximum_strains_abs_epsilon_max_plus_minusFieldSpecified;
            }
            set {
                this.maximum_strains_abs_epsilon_max_plus_minusFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max_plus_minusSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public double maximum_strains_epsilon_max {
            get {
                return this.maximum_strains_epsilon_maxField;
            }
            set {
                this.maximum_strains_epsilon_maxField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_max");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_maxSpecified {
            get {
                return this.maximum_strains_epsilon_maxFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_maxFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_maxSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public double maximum_strains_epsilon_min {
            get {
                return this.maximum_strains_epsilon_minField;
            }
            set {
                this.maximum_strains_epsilon_minField = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_min");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_epsilon_minSpecified {
            get {
                return this.maximum_strains_epsilon_minFieldSpecified;
            }
            set {
                this.maximum_strains_epsilon_minFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_epsilon_minSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public double maximum_strains_abs_epsilon_max {
            get {
                return this.maximum_strains_abs_epsilon_maxField;
            }
            set {
                this.maximum_strains_abs_epsilon_maxField = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_max");
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool maximum_strains_abs_epsilon_maxSpecified {
            get {
                return this.maximum_strains_abs_epsilon_maxFieldSpecified;
            }
            set {
                this.maximum_strains_abs_epsilon_maxFieldSpecified = value;
                this.RaisePropertyChanged("maximum_strains_abs_epsilon_maxSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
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
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public class time_history_analysis_surfaces_maximum_total_strains_grid_points_row : object, INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private time_history_analysis_surfaces_maximum_total_strains_grid_points rowField;

        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public time_history_analysis_surfaces_maximum_total_strains_grid_points row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
                this.RaisePropertyChanged("row");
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
