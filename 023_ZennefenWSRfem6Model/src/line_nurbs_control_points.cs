// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_nurbs_control_points : object, INotifyPropertyChanged {
        
        /// <summary>
        /// control_point and weight are paired with Specified flags. coordinates and
        /// global_coordinates are references instead, and are left out of the XML while null.
        /// </summary>
        private int control_pointField;
        private bool control_pointFieldSpecified;
        private vector_3d coordinatesField;
        private vector_3d global_coordinatesField;
        private double weightField;
        private bool weightFieldSpecified;
        
        /// <summary>
        /// control_point defaults to 0 and is written only once control_pointSpecified is true.
        /// Setting the value alone does not set the flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int control_point {
            get { return this.control_pointField; }
            set { this.control_pointField = value; this.RaisePropertyChanged("control_point"); }
        }
        
        [XmlIgnore]
        public bool control_pointSpecified {
            get { return this.control_pointFieldSpecified; }
            set { this.control_pointFieldSpecified = value; this.RaisePropertyChanged("control_pointSpecified"); }
        }
        
        /// <summary>
        /// The setter keeps the given vector_3d reference. Changing that object's members later
        /// raises nothing here; only assigning a new object to coordinates does.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public vector_3d coordinates {
            get { return this.coordinatesField; }
            set { this.coordinatesField = value; this.RaisePropertyChanged("coordinates"); }
        }
        
        /// <summary>
        /// global_coordinates is stored independently of coordinates, and nothing in this class
        /// derives one from the other.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public vector_3d global_coordinates {
            get { return this.global_coordinatesField; }
            set { this.global_coordinatesField = value; this.RaisePropertyChanged("global_coordinates"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double weight {
            get { return this.weightField; }
            set { this.weightField = value; this.RaisePropertyChanged("weight"); }
        }
        
        /// <summary>
        /// XmlSerializer finds this flag by the weight plus Specified name, writes weight only
        /// while it is true, and sets it to true when a weight element is read.
        /// </summary>
        [XmlIgnore]
        public bool weightSpecified {
            get { return this.weightFieldSpecified; }
            set { this.weightFieldSpecified = value; this.RaisePropertyChanged("weightSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied before the null test, so removing a handler concurrently
            // cannot make the invocation throw NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
