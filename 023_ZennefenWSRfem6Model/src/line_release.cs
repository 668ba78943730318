// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_release : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Only line_release_type and release_location have Specified flags. The comment and the
        /// four int-array fields are left out of the XML while null, and noField is always written.
        /// </summary>
        private string commentField;
        /// <summary>
        /// line_release_type is typed as a plain int, not an enum, so any integer is accepted; 0 is
        /// written only once line_release_typeSpecified is true.
        /// </summary>
        private int line_release_typeField;
        private bool line_release_typeFieldSpecified;
        /// <summary>
        /// Each int[] field is read and written through two properties: the array property for code
        /// and the _string property for the XML.
        /// </summary>
        private int[] linesField;
        private int noField;
        private line_release_release_location release_locationField;
        private bool release_locationFieldSpecified;
        private int[] released_membersField;
        private int[] released_solidsField;
        private int[] released_surfacesField;
        private int[] use_nodes_as_definition_nodesField;
        
        /// <summary>
        /// Order values 0 to 8 fix the element sequence. Each list element sits at the position of
        /// its _string property, since the array properties are ignored by XmlSerializer.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int line_release_type {
            get { return this.line_release_typeField; }
            set { this.line_release_typeField = value; this.RaisePropertyChanged("line_release_type"); }
        }
        
        [XmlIgnore]
        public bool line_release_typeSpecified {
            get { return this.line_release_typeFieldSpecified; }
            set { this.line_release_typeFieldSpecified = value; this.RaisePropertyChanged("line_release_typeSpecified"); }
        }
        
        /// <summary>
        /// The getter formats linesField through XsdIntList.Format when writing, and the setter
        /// stores the result of XsdIntList.Parse when reading. The notification names "lines", so
        /// listeners on the array property are told.
        /// </summary>
        [XmlElement("lines", Form=XmlSchemaForm.Unqualified, Order=2)]
        public string lines_string {
            get { return XsdIntList.Format(this.linesField); }
            set { this.linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("lines"); }
        }
        
        /// <summary>
        /// The setter keeps the caller's array reference. Later edits to that array change what
        /// lines_string formats without raising PropertyChanged.
        /// </summary>
        [XmlIgnore]
        public int[] lines {
            get { return this.linesField; }
            set { this.linesField = value; this.RaisePropertyChanged("lines"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// release_location holds the enum's zero value until assigned, and is written only while
        /// release_locationSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public line_release_release_location release_location {
            get { return this.release_locationField; }
            set { this.release_locationField = value; this.RaisePropertyChanged("release_location"); }
        }
        
        [XmlIgnore]
        public bool release_locationSpecified {
            get { return this.release_locationFieldSpecified; }
            set { this.release_locationFieldSpecified = value; this.RaisePropertyChanged("release_locationSpecified"); }
        }
        
        /// <summary>
        /// released_members, released_solids, released_surfaces and use_nodes_as_definition_nodes
        /// follow the same pattern as lines. The string property does the XsdIntList work, and both
        /// properties raise the array property's name.
        /// </summary>
        [XmlElement("released_members", Form=XmlSchemaForm.Unqualified, Order=5)]
        public string released_members_string {
            get { return XsdIntList.Format(this.released_membersField); }
            set { this.released_membersField = XsdIntList.Parse(value); this.RaisePropertyChanged("released_members"); }
        }
        
        /// <summary>
        /// The array and string properties share released_membersField, so assigning either one
        /// replaces what the other returns.
        /// </summary>
        [XmlIgnore]
        public int[] released_members {
            get { return this.released_membersField; }
            set { this.released_membersField = value; this.RaisePropertyChanged("released_members"); }
        }
        
        [XmlElement("released_solids", Form=XmlSchemaForm.Unqualified, Order=6)]
        public string released_solids_string {
            get { return XsdIntList.Format(this.released_solidsField); }
            set { this.released_solidsField = XsdIntList.Parse(value); this.RaisePropertyChanged("released_solids"); }
        }
        
        [XmlIgnore]
        public int[] released_solids {
            get { return this.released_solidsField; }
            set { this.released_solidsField = value; this.RaisePropertyChanged("released_solids"); }
        }
        
        /// <summary>
        /// released_surfaces_string at Order 7 places this element between released_solids and
        /// use_nodes_as_definition_nodes in the output.
        /// </summary>
        [XmlElement("released_surfaces", Form=XmlSchemaForm.Unqualified, Order=7)]
        public string released_surfaces_string {
            get { return XsdIntList.Format(this.released_surfacesField); }
            set { this.released_surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("released_surfaces"); }
        }
        
        [XmlIgnore]
        public int[] released_surfaces {
            get { return this.released_surfacesField; }
            set { this.released_surfacesField = value; this.RaisePropertyChanged("released_surfaces"); }
        }
        
        /// <summary>
        /// Because this string property carries Order 8 and the element name
        /// "use_nodes_as_definition_nodes", the XML element keeps the array's name even though the
        /// member is the _string one.
        /// </summary>
        [XmlElement("use_nodes_as_definition_nodes", Form=XmlSchemaForm.Unqualified, Order=8)]
        public string use_nodes_as_definition_nodes_string {
            get { return XsdIntList.Format(this.use_nodes_as_definition_nodesField); }
            set { this.use_nodes_as_definition_nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("use_nodes_as_definition_nodes"); }
        }
        
        [XmlIgnore]
        public int[] use_nodes_as_definition_nodes {
            get { return this.use_nodes_as_definition_nodesField; }
            set { this.use_nodes_as_definition_nodesField = value; this.RaisePropertyChanged("use_nodes_as_definition_nodes"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied before the null test, so a handler removed on another thread
            // cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously, after the setter has already stored the new value.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
