// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Shared by boundary_surfaces_string and boundary_surfaces. Either setter swaps in a whole
        /// new array.
        /// </summary>
        private int[] boundary_surfacesField;
        private string commentField;
        /// <summary>
        /// gas and material are ints paired with presence flags, so 0 and "absent" can be told
        /// apart.
        /// </summary>
        private int gasField;
        private bool gasFieldSpecified;
        private int materialField;
        private bool materialFieldSpecified;
        /// <summary>
        /// no has no flag and is written on every serialization.
        /// </summary>
        private int noField;
        /// <summary>
        /// type is written only while typeFieldSpecified is true.
        /// </summary>
        private solid_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// The string view is what the serializer writes, first in sequence, under the element name
        /// boundary_surfaces. Its getter formats the array each time it is read.
        /// </summary>
        [XmlElement("boundary_surfaces", Form=XmlSchemaForm.Unqualified, Order=0)]
        public string boundary_surfaces_string {
            get { return XsdIntList.Format(this.boundary_surfacesField); }
            // Parses the incoming text into a new array and announces "boundary_surfaces", not the
            // string property's own name.
            set { this.boundary_surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("boundary_surfaces"); }
        }
        
        [XmlIgnore]
        public int[] boundary_surfaces {
            // Returns the array reference itself, so element edits change the output without a
            // change event.
            get { return this.boundary_surfacesField; }
            set { this.boundary_surfacesField = value; this.RaisePropertyChanged("boundary_surfaces"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Example: gas = 3 with gasSpecified left false writes no gas element, and a round trip
        /// then yields gas 0 with the flag false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int gas {
            get { return this.gasField; }
            set { this.gasField = value; this.RaisePropertyChanged("gas"); }
        }
        
        /// <summary>
        /// XmlIgnore hides the flag from the XML. XmlSerializer pairs it with gas by the Specified
        /// suffix and sets it to true when a gas element is read.
        /// </summary>
        [XmlIgnore]
        public bool gasSpecified {
            get { return this.gasFieldSpecified; }
            set { this.gasFieldSpecified = value; this.RaisePropertyChanged("gasSpecified"); }
        }
        
        /// <summary>
        /// Assigning material leaves materialSpecified unchanged. Set both for material to be
        /// serialized.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int material {
            get { return this.materialField; }
            set { this.materialField = value; this.RaisePropertyChanged("material"); }
        }
        
        [XmlIgnore]
        public bool materialSpecified {
            get { return this.materialFieldSpecified; }
            set { this.materialFieldSpecified = value; this.RaisePropertyChanged("materialSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// type comes last in the element sequence, at Order 5.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public solid_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        /// <summary>
        /// Raised on every assignment, including the flag properties, each under its own name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards the call against a handler being removed between the check and
            // the invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
