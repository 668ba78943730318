// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class rigid_link : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The comment is left out of the XML while it is null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// line1 and line2 are single line numbers, each with its own presence flag. lines and
        /// nodes below are arrays held as lists.
        /// </summary>
        private int line1Field;
        private bool line1FieldSpecified;
        private int line2Field;
        private bool line2FieldSpecified;
        /// <summary>
        /// Backs both lines_string and lines. The array is what code works with, and the string is
        /// what goes into the XML.
        /// </summary>
        private int[] linesField;
        /// <summary>
        /// no has no Specified flag, so it is written every time, as 0 if it was never set.
        /// </summary>
        private int noField;
        private int[] nodesField;
        /// <summary>
        /// surface and type are each serialized only while their ...FieldSpecified flag is true.
        /// </summary>
        private int surfaceField;
        private bool surfaceFieldSpecified;
        private rigid_link_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// Order sets the element sequence, 0 to 7: comment, line1, line2, lines, no, nodes,
        /// surface, type. Every new serialized member needs an Order value too.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Setting line1 does not mark it present. line1Specified must also be true for the element
        /// to be written.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int line1 {
            get { return this.line1Field; }
            set { this.line1Field = value; this.RaisePropertyChanged("line1"); }
        }
        
        /// <summary>
        /// XmlSerializer links this flag to line1 by the name suffix Specified. It is false until
        /// set or until a read finds a line1 element.
        /// </summary>
        [XmlIgnore]
        public bool line1Specified {
            get { return this.line1FieldSpecified; }
            set { this.line1FieldSpecified = value; this.RaisePropertyChanged("line1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int line2 {
            get { return this.line2Field; }
            set { this.line2Field = value; this.RaisePropertyChanged("line2"); }
        }
        
        [XmlIgnore]
        public bool line2Specified {
            get { return this.line2FieldSpecified; }
            set { this.line2FieldSpecified = value; this.RaisePropertyChanged("line2Specified"); }
        }
        
        /// <summary>
        /// Written under the element name lines. The getter formats the current array on each call,
        /// and the setter parses the text into a new array.
        /// </summary>
        [XmlElement("lines", Form=XmlSchemaForm.Unqualified, Order=3)]
        public string lines_string {
            get { return XsdIntList.Format(this.linesField); }
            // Reports the change as "lines", the same name the array setter uses, so one listener
            // check covers both views.
            set { this.linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("lines"); }
        }
        
        [XmlIgnore]
        public int[] lines {
            // Hands out the stored array itself. Changing its elements raises no PropertyChanged.
            get { return this.linesField; }
            set { this.linesField = value; this.RaisePropertyChanged("lines"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement("nodes", Form=XmlSchemaForm.Unqualified, Order=5)]
        public string nodes_string {
            // Text is produced from nodesField by XsdIntList.Format, so it changes whenever the
            // array or its contents change.
            get { return XsdIntList.Format(this.nodesField); }
            // Assigning this text replaces nodesField completely, and the change is announced as
            // "nodes".
            set { this.nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("nodes"); }
        }
        
        [XmlIgnore]
        public int[] nodes {
            get { return this.nodesField; }
            set { this.nodesField = value; this.RaisePropertyChanged("nodes"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int surface {
            get { return this.surfaceField; }
            set { this.surfaceField = value; this.RaisePropertyChanged("surface"); }
        }
        
        [XmlIgnore]
        public bool surfaceSpecified {
            get { return this.surfaceFieldSpecified; }
            set { this.surfaceFieldSpecified = value; this.RaisePropertyChanged("surfaceSpecified"); }
        }
        
        /// <summary>
        /// type is written only while typeSpecified is true. Reading a document without a type
        /// element leaves the default value and a false flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public rigid_link_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each setter calls this after storing its value, so handlers read the new state.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // The null check skips raising when nobody listens. The local copy keeps that check
            // and the call on the same delegate.
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
