// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class vector_3d : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each coordinate pairs a double with a flag, so a zero coordinate and a missing one stay
        /// distinct.
        /// </summary>
        private double xField;
        /// <summary>
        /// While false, x is omitted from the output even if xField is non-zero.
        /// </summary>
        private bool xFieldSpecified;
        private double yField;
        private bool yFieldSpecified;
        private double zField;
        private bool zFieldSpecified;
        
        /// <summary>
        /// Coordinates are written in the order x, y, z as unqualified child elements.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double x {
            get { return this.xField; }
            // Does not set xSpecified. For example, assigning x = 0.0 with the flag true writes
            // <x>0</x>, while with it false nothing is written for x.
            set { this.xField = value; this.RaisePropertyChanged("x"); }
        }
        
        [XmlIgnore]
        public bool xSpecified {
            // Set to true by the serializer when an x element is read, and left false when it is
            // absent.
            get { return this.xFieldSpecified; }
            set { this.xFieldSpecified = value; this.RaisePropertyChanged("xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double y {
            get { return this.yField; }
            set { this.yField = value; this.RaisePropertyChanged("y"); }
        }
        
        [XmlIgnore]
        public bool ySpecified {
            get { return this.yFieldSpecified; }
            set { this.yFieldSpecified = value; this.RaisePropertyChanged("ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double z {
            get { return this.zField; }
            set { this.zField = value; this.RaisePropertyChanged("z"); }
        }
        
        [XmlIgnore]
        public bool zSpecified {
            get { return this.zFieldSpecified; }
            set { this.zFieldSpecified = value; this.RaisePropertyChanged("zSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads the event into a local before testing it, so a concurrent unsubscribe cannot cause
        /// a null call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
