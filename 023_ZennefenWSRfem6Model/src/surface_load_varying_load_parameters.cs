// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_load_varying_load_parameters : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Three double values, each with a Specified partner. A row read from XML without a
        /// distance element keeps distance at 0 and distanceSpecified false.
        /// </summary>
        private double delta_distanceField;
        private bool delta_distanceFieldSpecified;
        private double distanceField;
        private bool distanceFieldSpecified;
        private double magnitudeField;
        private bool magnitudeFieldSpecified;
        
        /// <summary>
        /// Order 0 to 2 fix the child order inside each row element as delta_distance, distance,
        /// magnitude.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double delta_distance {
            get { return this.delta_distanceField; }
            set { this.delta_distanceField = value; this.RaisePropertyChanged("delta_distance"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. The serializer uses it by name to decide
        /// whether delta_distance is written, and sets it when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool delta_distanceSpecified {
            get { return this.delta_distanceFieldSpecified; }
            set { this.delta_distanceFieldSpecified = value; this.RaisePropertyChanged("delta_distanceSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double distance {
            get { return this.distanceField; }
            set { this.distanceField = value; this.RaisePropertyChanged("distance"); }
        }
        
        [XmlIgnore]
        public bool distanceSpecified {
            get { return this.distanceFieldSpecified; }
            set { this.distanceFieldSpecified = value; this.RaisePropertyChanged("distanceSpecified"); }
        }
        
        /// <summary>
        /// Example: magnitude = 1.5 with magnitudeSpecified left false writes the row without a
        /// magnitude element, so the 1.5 is lost on a round trip.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double magnitude {
            get { return this.magnitudeField; }
            set { this.magnitudeField = value; this.RaisePropertyChanged("magnitude"); }
        }
        
        [XmlIgnore]
        public bool magnitudeSpecified {
            get { return this.magnitudeFieldSpecified; }
            set { this.magnitudeFieldSpecified = value; this.RaisePropertyChanged("magnitudeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Same pattern as the other classes here: copy the handler, test it for null, then
            // invoke it with this instance as sender.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
