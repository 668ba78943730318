// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class opening : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Backs both boundary_lines_string and boundary_lines, so the two properties are two views
        /// of this one array.
        /// </summary>
        private int[] boundary_linesField;
        private string commentField;
        private int noField;
        private int[] surfacesField;
        
        /// <summary>
        /// This text property is what the serializer writes under the element name boundary_lines.
        /// Its getter rebuilds the text from the array with XsdIntList.Format on every call, and
        /// its setter replaces the whole array with the result of XsdIntList.Parse.
        /// </summary>
        [XmlElement("boundary_lines", Form=XmlSchemaForm.Unqualified, Order=0)]
        public string boundary_lines_string {
            get { return XsdIntList.Format(this.boundary_linesField); }
            // Raises the change as "boundary_lines" rather than "boundary_lines_string", so
            // listeners see one name whichever view was assigned.
            set { this.boundary_linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("boundary_lines"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the raw array out of the XML, so the string view is the only serialized
        /// form.
        /// </summary>
        [XmlIgnore]
        public int[] boundary_lines {
            // Returns the stored array itself. Changing its elements alters the next serialized
            // text without raising PropertyChanged.
            get { return this.boundary_linesField; }
            set { this.boundary_linesField = value; this.RaisePropertyChanged("boundary_lines"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// no has no Specified flag and is always written, between comment and surfaces.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Uses the same two-view scheme as boundary_lines, with its own field and the change name
        /// "surfaces".
        /// </summary>
        [XmlElement("surfaces", Form=XmlSchemaForm.Unqualified, Order=3)]
        public string surfaces_string {
            get { return XsdIntList.Format(this.surfacesField); }
            set { this.surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces"); }
        }
        
        [XmlIgnore]
        public int[] surfaces {
            get { return this.surfacesField; }
            set { this.surfacesField = value; this.RaisePropertyChanged("surfaces"); }
        }
        
        /// <summary>
        /// Raised with the array's name for either view of a list property, and with the plain
        /// property name for comment and no.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the null check and the call on the same delegate even if
            // subscriptions change meanwhile.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
