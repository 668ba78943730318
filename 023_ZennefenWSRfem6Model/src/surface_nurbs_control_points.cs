// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_nurbs_control_points : object, INotifyPropertyChanged {
        
        /// <summary>
        /// coordinates and global_coordinates have no Specified flag, so nothing in this type
        /// beyond the values themselves decides whether they are written.
        /// </summary>
        private vector_3d coordinatesField;
        private vector_3d global_coordinatesField;
        private double weightField;
        /// <summary>
        /// weight, u and v each pair with a flag: each is written only while its flag is true, and
        /// reading the element back sets the flag. A weight of 0 with its flag false is dropped
        /// entirely.
        /// </summary>
        private bool weightFieldSpecified;
        private int uField;
        private bool uFieldSpecified;
        private int vField;
        private bool vFieldSpecified;
        
        /// <summary>
        /// Order values 0 to 4 fix the sequence in which child elements are written and expected.
        /// Once one element of a type uses Order, XmlSerializer requires all of them to, so any new
        /// element needs its own Order.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public vector_3d coordinates {
            get { return this.coordinatesField; }
            set { this.coordinatesField = value; this.RaisePropertyChanged("coordinates"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public vector_3d global_coordinates {
            get { return this.global_coordinatesField; }
            set { this.global_coordinatesField = value; this.RaisePropertyChanged("global_coordinates"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double weight {
            get { return this.weightField; }
            set { this.weightField = value; this.RaisePropertyChanged("weight"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML, while the serializer still consults it
        /// through the name pattern X and XSpecified.
        /// </summary>
        [XmlIgnore]
        public bool weightSpecified {
            get { return this.weightFieldSpecified; }
            set { this.weightFieldSpecified = value; this.RaisePropertyChanged("weightSpecified"); }
        }
        
        /// <summary>
        /// u and v are plain ints whose default is also 0, so only uSpecified and vSpecified tell
        /// an unset index apart from a real index of 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int u {
            get { return this.uField; }
            set { this.uField = value; this.RaisePropertyChanged("u"); }
        }
        
        [XmlIgnore]
        public bool uSpecified {
            get { return this.uFieldSpecified; }
            set { this.uFieldSpecified = value; this.RaisePropertyChanged("uSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int v {
            get { return this.vField; }
            set { this.vField = value; this.RaisePropertyChanged("v"); }
        }
        
        [XmlIgnore]
        public bool vSpecified {
            get { return this.vFieldSpecified; }
            set { this.vFieldSpecified = value; this.RaisePropertyChanged("vSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises PropertyChanged on each assignment, including one that does not change the value.
        /// The handler is copied first so that a listener removed between the null test and the
        /// call cannot cause a null dereference.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
