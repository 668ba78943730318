// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_nurbs_control_points_by_components : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The three coordinates and weight are separate doubles, each paired with its own flag.
        /// For example, global_coordinate_x = 1.0 with only its flag set writes one element, and y,
        /// z and weight stay absent.
        /// </summary>
        private double global_coordinate_xField;
        private bool global_coordinate_xFieldSpecified;
        private double global_coordinate_yField;
        private bool global_coordinate_yFieldSpecified;
        private double global_coordinate_zField;
        private bool global_coordinate_zFieldSpecified;
        private double weightField;
        private bool weightFieldSpecified;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double global_coordinate_x {
            get { return this.global_coordinate_xField; }
            // Assigning a coordinate raises PropertyChanged under the coordinate's own name and
            // leaves the matching Specified flag unchanged.
            set { this.global_coordinate_xField = value; this.RaisePropertyChanged("global_coordinate_x"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. XmlSerializer uses it, by naming convention, to
        /// decide whether global_coordinate_x is written, and sets it when that element is read.
        /// </summary>
        [XmlIgnore]
        public bool global_coordinate_xSpecified {
            get { return this.global_coordinate_xFieldSpecified; }
            set { this.global_coordinate_xFieldSpecified = value; this.RaisePropertyChanged("global_coordinate_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double global_coordinate_y {
            get { return this.global_coordinate_yField; }
            set { this.global_coordinate_yField = value; this.RaisePropertyChanged("global_coordinate_y"); }
        }
        
        [XmlIgnore]
        public bool global_coordinate_ySpecified {
            get { return this.global_coordinate_yFieldSpecified; }
            set { this.global_coordinate_yFieldSpecified = value; this.RaisePropertyChanged("global_coordinate_ySpecified"); }
        }
        
        /// <summary>
        /// Each coordinate flag is independent, so a serialized point can carry any subset of x, y
        /// and z.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double global_coordinate_z {
            get { return this.global_coordinate_zField; }
            set { this.global_coordinate_zField = value; this.RaisePropertyChanged("global_coordinate_z"); }
        }
        
        [XmlIgnore]
        public bool global_coordinate_zSpecified {
            get { return this.global_coordinate_zFieldSpecified; }
            set { this.global_coordinate_zFieldSpecified = value; this.RaisePropertyChanged("global_coordinate_zSpecified"); }
        }
        
        /// <summary>
        /// weight defaults to 0.0. A weight of 0.0 and a missing weight differ only by
        /// weightSpecified, so reading XML that lacks weight leaves the flag false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double weight {
            get { return this.weightField; }
            set { this.weightField = value; this.RaisePropertyChanged("weight"); }
        }
        
        [XmlIgnore]
        public bool weightSpecified {
            get { return this.weightFieldSpecified; }
            set { this.weightFieldSpecified = value; this.RaisePropertyChanged("weightSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first means a handler removed on another thread between the
            // test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously, after the field assignment in the calling setter.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
