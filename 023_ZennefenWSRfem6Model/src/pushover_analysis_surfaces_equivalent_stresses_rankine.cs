using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model
{
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_rankine : object, INotifyPropertyChanged
    {
        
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
        
        private string equivalent_stress_labelField;
        
        private double equivalent_stresses_sigma_eqv_maxField;
        
        private bool equivalent_stresses_sigma_eqv_maxFieldSpecified;
        
        private double equivalent_stresses_sigma_eqv_plusField;
        
        private bool equivalent_stresses_sigma_eqv_plusFieldSpecified;
        
        private double equivalent_stresses_sigma_eqv_minusField;
        
        private bool equivalent_stresses_sigma_eqv_minusFieldSpecified;
        
        private double equivalent_stresses_sigma_eqvField;
        
        private bool equivalent_stresses_sigma_eqvFieldSpecified;
        
        private double equivalent_stresses_sigma_eqv_mField;
        
        private bool equivalent_stresses_sigma_eqv_mFieldSpecified;
        
        private string specificationField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int grid_point
        {
            get
            {
                return this.grid_pointField;
            }
            set
            {
                this.grid_pointField = value;
                this.RaisePropertyChanged("grid_point");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool grid_pointSpecified
        {
            get
            {
                return this.grid_pointFieldSpecified;
            }
            set
            {
                this.grid_pointFieldSpecified = value;
                this.RaisePropertyChanged("grid_pointSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public double grid_point_coordinate_x
        {
            get
            {
                return this.grid_point_coordinate_xField;
            }
            set
            {
                this.grid_point_coordinate_xField = value;
                this.RaisePropertyChanged("grid_point_coordinate_x");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool grid_point_coordinate_xSpecified
        {
            get
            {
                return this.grid_point_coordinate_xFieldSpecified;
            }
            set
            {
                this.grid_point_coordinate_xFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_xSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public double grid_point_coordinate_y
        {
            get
            {
                return this.grid_point_coordinate_yField;
            }
            set
            {
                this.grid_point_coordinate_yField = value;
                this.RaisePropertyChanged("grid_point_coordinate_y");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool grid_point_coordinate_ySpecified
        {
            get
            {
                return this.grid_point_coordinate_yFieldSpecified;
            }
            set
            {
                this.grid_point_coordinate_yFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_ySpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public double grid_point_coordinate_z
        {
            get
            {
                return this.grid_point_coordinate_zField;
            }
            set
            {
                this.grid_point_coordinate_zField = value;
                this.RaisePropertyChanged("grid_point_coordinate_z");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool grid_point_coordinate_zSpecified
        {
            get
            {
                return this.grid_point_coordinate_zFieldSpecified;
            }
            set
            {
                this.grid_point_coordinate_zFieldSpecified = value;
                this.RaisePropertyChanged("grid_point_coordinate_zSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int element_no
        {
            get
            {
                return this.element_noField;
            }
            set
            {
                this.element_noField = value;
                this.RaisePropertyChanged("element_no");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool element_noSpecified
        {
            get
            {
                return this.element_noFieldSpecified;
            }
            set
            {
                this.element_noFieldSpecified = value;
                this.RaisePropertyChanged("element_noSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int layer
        {
            get
            {
                return this.layerField;
            }
            set
            {
                this.layerField = value;
                this.RaisePropertyChanged("layer");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool layerSpecified
        {
            get
            {
                return this.layerFieldSpecified;
            }
            set
            {
                this.layerFieldSpecified = value;
                this.RaisePropertyChanged("layerSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public int surface_no
        {
            get
            {
                return this.surface_noField;
            }
            set
            {
                this.surface_noField = value;
                this.RaisePropertyChanged("surface_no");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool surface_noSpecified
        {
            get
            {
                return this.surface_noFieldSpecified;
            }
            set
            {
                this.surface_noFieldSpecified = value;
                this.RaisePropertyChanged("surface_noSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string equivalent_stress_label
        {
            get
            {
                return this.equivalent_stress_labelField;
            }
            set
            {
                this.equivalent_stress_labelField = value;
                this.RaisePropertyChanged("equivalent_stress_label");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double equivalent_stresses_sigma_eqv_max
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_maxField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_maxField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_max");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_maxSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_maxFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_maxFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_maxSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double equivalent_stresses_sigma_eqv_plus
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_plusField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_plusField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_plus");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_plusSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_plusFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_plusFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_plusSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double equivalent_stresses_sigma_eqv_minus
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_minusField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_minusField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_minus");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_minusSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_minusFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_minusFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_minusSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double equivalent_stresses_sigma_eqv
        {
            get
            {
                return this.equivalent_stresses_sigma_eqvField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqvField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqvSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqvFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqvFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqvSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public double equivalent_stresses_sigma_eqv_m
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_mField;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_mField = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_m");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool equivalent_stresses_sigma_eqv_mSpecified
        {
            get
            {
                return this.equivalent_stresses_sigma_eqv_mFieldSpecified;
            }
            set
            {
                this.equivalent_stresses_sigma_eqv_mFieldSpecified = value;
                this.RaisePropertyChanged("equivalent_stresses_sigma_eqv_mSpecified");
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string specification
        {
            get
            {
                return this.specificationField;
            }
            set
            {
                this.specificationField = value;
                this.RaisePropertyChanged("specification");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
