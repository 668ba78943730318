using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Zennefen.WS.Rfem6.Model
{
    /// <summary>
    /// Defines the structure of the GetList return value
    /// </summary>
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.zennefen.com/rfem.xsd")]
    public class time_history_analysis_surfaces_equivalent_plastic_strains_mises_grid_points : INotifyPropertyChanged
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

        /// <summary>
        /// Gets the Id:
        ///	grid_point
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 0)]
        public int grid_point
        {
            get { return this.grid_pointField; }
            set { this.grid_pointField = value; RaisePropertyChanged("grid_point"); }
        }

        [XmlIgnore]
        public bool grid_pointSpecified
        {
            get { return this.grid_pointFieldSpecified; }
            set { this.grid_pointFieldSpecified = value; RaisePropertyChanged("grid_pointSpecified"); }
        }

        /// <summary>
        /// Gets the Id: grid_point_coordinate_x
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 1)]
        public double grid_point_coordinate_x
        {
            get { return this.grid_point_coordinate_xField; }
            set { this.grid_point_coordinate_xField = value; RaisePropertyChanged("grid_point_coordinate_x"); }
        }

        [XmlIgnore]
        public bool grid_point_coordinate_xSpecified
        {
            get { return this.grid_point_coordinate_xFieldSpecified; }
            set { this.grid_point_coordinate_xFieldSpecified = value; RaisePropertyChanged("grid_point_coordinate_xSpecified"); }
        }

        /// <summary>
        /// Gets the Id: grid_point_coordinate_y
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 2)]
        public double grid_point_coordinate_y
        {
            get { return this.grid_point_coordinate_yField; }
            set { this.grid_point_coordinate_yField = value; RaisePropertyChanged("grid_point_coordinate_y"); }
        }

        [XmlIgnore]
        public bool grid_point_coordinate_ySpecified
        {
            get { return this.grid_point_coordinate_yFieldSpecified; }
            set { this.grid_point_coordinate_yFieldSpecified = value; RaisePropertyChanged("grid_point_coordinate_ySpecified"); }
        }

        /// <summary>
        /// Gets the Id: grid_point_coordinate_z
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 3)]
        public double grid_point_coordinate_z
        {
            get { return this.grid_point_coordinate_zField; }
            set { this.grid_point_coordinate_zField = value; RaisePropertyChanged("grid_point_coordinate_z"); }
        }

        [XmlIgnore]
        public bool grid_point_coordinate_zSpecified
        {
            get { return this.grid_point_coordinate_zFieldSpecified; }
            set { this.grid_point_coordinate_zFieldSpecified = value; RaisePropertyChanged("grid_point_coordinate_zSpecified"); }
        }

        /// <summary>
        /// Gets the Id: element_no
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 4)]
        public int element_no
        {
            get { return this.element_noField; }
            set { this.element_noField = value; RaisePropertyChanged("element_no"); }
        }

        [XmlIgnore]
        public bool element_noSpecified
        {
            get { return this.element_noFieldSpecified; }
            set { this.element_noFieldSpecified = value; RaisePropertyChanged("element_noSpecified"); }
        }

        /// <summary>
        /// Gets the Id: layer
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 5)]
        public int layer
        {
            get { return this.layerField; }
            set { this.layerField = value; RaisePropertyChanged("layer"); }
        }

        [XmlIgnore]
        public bool layerSpecified
        {
            get { return this.layerFieldSpecified; }
            set { this.layerFieldSpecified = value; RaisePropertyChanged("layerSpecified"); }
        }

        /// <summary>
        /// Gets the Id: surface_no
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 6)]
        public int surface_no
        {
            get { return this.surface_noField; }
            set { this.surface_noField = value; RaisePropertyChanged("surface_no"); }
        }

        [XmlIgnore]
        public bool surface_noSpecified
        {
            get { return this.surface_noFieldSpecified; }
            set { this.surface_noFieldSpecified = value; RaisePropertyChanged("surface_noSpecified"); }
        }

        /// <summary>
        /// Gets the Id: strain_label
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 7)]
        public string strain_label
        {
            get { return this.strain_labelField; }
            set { this.strain_labelField = value; RaisePropertyChanged("strain_label"); }
        }

        /// <summary>
        /// Gets the Id: strains_epsilon_plus
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 8)]
        public double strains_epsilon_plus
        {
            get { return this.strains_epsilon_plusField; }
            set { this.strains_epsilon_plusField = value; RaisePropertyChanged("strains_epsilon_plus"); }
        }

        [XmlIgnore]
        public bool strains_epsilon_plusSpecified
        {
            get { return this.strains_epsilon_plusFieldSpecified; }
            set { this.strains_epsilon_plusFieldSpecified = value; RaisePropertyChanged("strains_epsilon_plusSpecified"); }
        }

        /// <summary>
        /// Gets the Id: strains_epsilon_minus
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 9)]
        public double strains_epsilon_minus
        {
            get { return this.strains_epsilon_minusField; }
            set { this.strains_epsilon_minusField = value; RaisePropertyChanged("strains_epsilon_minus"); }
        }

        [XmlIgnore]
        public bool strains_epsilon_minusSpecified
        {
            get { return this.strains_epsilon_minusFieldSpecified; }
            set { this.strains_epsilon_minusFieldSpecified = value; RaisePropertyChanged("strains_epsilon_minusSpecified"); }
        }

        /// <summary>
        /// Gets the Id: strains_epsilon_max
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 10)]
        public double strains_epsilon_max
        {
            get { return this.strains_epsilon_maxField; }
            set { this.strains_epsilon_maxField = value; RaisePropertyChanged("strains_epsilon_max"); }
        }

        [XmlIgnore]
        public bool strains_epsilon_maxSpecified
        {
            get { return this.strains_epsilon_maxFieldSpecified; }
            set { this.strains_epsilon_maxFieldSpecified = value; RaisePropertyChanged("strains_epsilon_maxSpecified"); }
        }

        /// <summary>
        /// Gets the Id: strains_epsilon
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 11)]
        public double strains_epsilon
        {
            get { return this.strains_epsilonField; }
            set { this.strains_epsilonField = value; RaisePropertyChanged("strains_epsilon"); }
        }

        [XmlIgnore]
        public bool strains_epsilonSpecified
        {
            get { return this.strains_epsilonFieldSpecified; }
            set { this.strains_epsilonFieldSpecified = value; RaisePropertyChanged("strains_epsilonSpecified"); }
        }

        /// <summary>
        /// Gets the Id: specification
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false, Order = 12)]
        public string specification
        {
            get { return this.specificationField; }
            set { this.specificationField = value; RaisePropertyChanged("specification"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        // Invoke the Changed event; called whenever a property is changed.
        protected void RaisePropertyChanged(string propertyName)
        {
            // Make a temporary copy of the event to avoid possibility of a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
