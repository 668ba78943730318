namespace Zennefen.WS.Rfem6.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public class spectral_analysis_nodes_pseudo_accelerations : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int node_noField;
        
        private bool node_noFieldSpecified;
        
        private double acceleration_absoluteField;
        
        private bool acceleration_absoluteFieldSpecified;
        
        private double acceleration_xField;
        
        private bool acceleration_xFieldSpecified;
        
        private double acceleration_yField;
        
        private bool acceleration_yFieldSpecified;
        
        private double acceleration_zField;
        
        private bool acceleration_zFieldSpecified;
        
        private double angular_acceleration_xField;
        
        private bool angular_acceleration_xFieldSpecified;
        
        private double angular_acceleration_yField;
        
        private bool angular_acceleration_yFieldSpecified;
        
        private double angular_acceleration_zField;
        
        private bool angular_acceleration_zFieldSpecified;
        
        private double support_forces_p_xField;
        
        private bool support_forces_p_xFieldSpecified;
        
        private double support_forces_p_yField;
        
        private bool support_forces_p_yFieldSpecified;
        
        private double support_forces_p_zField;
        
        private bool support_forces_p_zFieldSpecified;
        
        private double support_moments_m_xField;
        
        private bool support_moments_m_xFieldSpecified;
        
        private double support_moments_m_yField;
        
        private bool support_moments_m_yFieldSpecified;
        
        private double support_moments_m_zField;
        
        private bool support_moments_m_zFieldSpecified;
        
        private string specificationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int node_no {
            get {
                return this.node_noField;
            }
            set {
                this.node_noField = value;
                this.RaisePropertyChanged("node_no");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool node_noSpecified {
            get {
                return this.node_noFieldSpecified;
            }
            set {
                this.node_noFieldSpecified = value;
                this.RaisePropertyChanged("node_noSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public double acceleration_absolute {
            get {
                return this.acceleration_absoluteField;
            }
            set {
                this.acceleration_absoluteField = value;
                this.RaisePropertyChanged("acceleration_absolute");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceleration_absoluteSpecified {
            get {
                return this.acceleration_absoluteFieldSpecified;
            }
            set {
                this.acceleration_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("acceleration_absoluteSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public double acceleration_x {
            get {
                return this.acceleration_xField;
            }
            set {
                this.acceleration_xField = value;
                this.RaisePropertyChanged("acceleration_x");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceleration_xSpecified {
            get {
                return this.acceleration_xFieldSpecified;
            }
            set {
                this.acceleration_xFieldSpecified = value;
                this.RaisePropertyChanged("acceleration_xSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public double acceleration_y {
            get {
                return this.acceleration_yField;
            }
            set {
                this.acceleration_yField = value;
                this.RaisePropertyChanged("acceleration_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceleration_ySpecified {
            get {
                return this.acceleration_yFieldSpecified;
            }
            set {
                this.acceleration_yFieldSpecified = value;
                this.RaisePropertyChanged("acceleration_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public double acceleration_z {
            get {
                return this.acceleration_zField;
            }
            set {
                this.acceleration_zField = value;
                this.RaisePropertyChanged("acceleration_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceleration_zSpecified {
            get {
                return this.acceleration_zFieldSpecified;
            }
            set {
                this.acceleration_zFieldSpecified = value;
                this.RaisePropertyChanged("acceleration_zSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public double angular_acceleration_x {
            get {
                return this.angular_acceleration_xField;
            }
            set {
                this.angular_acceleration_xField = value;
                this.RaisePropertyChanged("angular_acceleration_x");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool angular_acceleration_xSpecified {
            get {
                return this.angular_acceleration_xFieldSpecified;
            }
            set {
                this.angular_acceleration_xFieldSpecified = value;
                this.RaisePropertyChanged("angular_acceleration_xSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public double angular_acceleration_y {
            get {
                return this.angular_acceleration_yField;
            }
            set {
                this.angular_acceleration_yField = value;
                this.RaisePropertyChanged("angular_acceleration_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool angular_acceleration_ySpecified {
            get {
                return this.angular_acceleration_yFieldSpecified;
            }
            set {
                this.angular_acceleration_yFieldSpecified = value;
                this.RaisePropertyChanged("angular_acceleration_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public double angular_acceleration_z {
            get {
                return this.angular_acceleration_zField;
            }
            set {
                this.angular_acceleration_zField = value;
                this.RaisePropertyChanged("angular_acceleration_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool angular_acceleration_zSpecified {
            get {
                return this.angular_acceleration_zFieldSpecified;
            }
            set {
                this.angular_acceleration_zFieldSpecified = value;
                this.RaisePropertyChanged("angular_acceleration_zSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double support_forces_p_x {
            get {
                return this.support_forces_p_xField;
            }
            set {
                this.support_forces_p_xField = value;
                this.RaisePropertyChanged("support_forces_p_x");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool support_forces_p_xSpecified {
            get {
                return this.support_forces_p_xFieldSpecified;
            }
            set {
                this.support_forces_p_xFieldSpecified = value;
                this.RaisePropertyChanged("support_forces_p_xSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double support_forces_p_y {
            get {
                return this.support_forces_p_yField;
            }
            set {
                this.support_forces_p_yField = value;
                this.RaisePropertyChanged("support_forces_p_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool support_forces_p_ySpecified {
            get {
                return this.support_forces_p_yFieldSpecified;
            }
            set {
                this.support_forces_p_yFieldSpecified = value;
                this.RaisePropertyChanged("support_forces_p_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public double support_forces_p_z {
            get {
                return this.support_forces_p_zField;
            }
            set {
                this.support_forces_p_zField = value;
                this.RaisePropertyChanged("support_forces_p_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool support_forces_p_zSpecified {
            get {
                return this.support_forces_p_zFieldSpecified;
            }
            set {
                this.support_forces_p_zFieldSpecified = value;
                this.RaisePropertyChanged("support_forces_p_zSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double support_moments_m_x {
            get {
                return this.support_moments_m_xField;
            }
            set {
                this.support_moments_m_xField = value;
                this.RaisePropertyChanged("support_moments_m_x");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool support_moments_m_xSpecified {
            get {
                return this.support_moments_m_xFieldSpecified;
            }
            set {
                this.support_moments_m_xFieldSpecified = value;
                this.RaisePropertyChanged("support_moments_m_xSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public double support_moments_m_y {
            get {
                return this.support_moments_m_yField;
            }
            set {
                this.support_moments_m_yField = value;
                this.RaisePropertyChanged("support_moments_m_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool support_moments_m_ySpecified {
            get {
                return this.support_moments_m_yFieldSpecified;
            }
            set {
                this.support_moments_m_yFieldSpecified = value;
                this.RaisePropertyChanged("support_moments_m_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public double support_moments_m_z {
            get {
                return this.support_moments_m_zField;
            }
            set {
                this.support_moments_m_zField = value;
                this.RaisePropertyChanged("support_moments_m_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool support_moments_m_zSpecified {
            get {
                return this.support_moments_m_zFieldSpecified;
            }
            set {
                this.support_moments_m_zFieldSpecified = value;
                this.RaisePropertyChanged("support_moments_m_zSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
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
