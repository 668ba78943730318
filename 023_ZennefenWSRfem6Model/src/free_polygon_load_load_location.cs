// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class free_polygon_load_load_location : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each coordinate is a double with its own Specified flag. A point with only
        /// first_coordinateSpecified set serializes with the second coordinate element missing, not
        /// as 0.
        /// </summary>
        private double first_coordinateField;
        private bool first_coordinateFieldSpecified;
        private double second_coordinateField;
        private bool second_coordinateFieldSpecified;
        
        /// <summary>
        /// Order 0 and 1 place first_coordinate before second_coordinate in the written XML.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double first_coordinate {
            get { return this.first_coordinateField; }
            set { this.first_coordinateField = value; this.RaisePropertyChanged("first_coordinate"); }
        }
        
        /// <summary>
        /// XmlSerializer omits first_coordinate while this is false and sets it true on reading the
        /// element. Assigning first_coordinate = 1.5 does not change it.
        /// </summary>
        [XmlIgnore]
        public bool first_coordinateSpecified {
            get { return this.first_coordinateFieldSpecified; }
            set { this.first_coordinateFieldSpecified = value; this.RaisePropertyChanged("first_coordinateSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double second_coordinate {
            get { return this.second_coordinateField; }
            set { this.second_coordinateField = value; this.RaisePropertyChanged("second_coordinate"); }
        }
        
        /// <summary>
        /// This flag is independent of first_coordinateSpecified, so each axis must be flagged on
        /// its own.
        /// </summary>
        [XmlIgnore]
        public bool second_coordinateSpecified {
            get { return this.second_coordinateFieldSpecified; }
            set { this.second_coordinateFieldSpecified = value; this.RaisePropertyChanged("second_coordinateSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// A local copy of the delegate guards the null check against a handler being removed
        /// before the call. It is raised on every set.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
