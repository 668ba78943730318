// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_release : object, INotifyPropertyChanged {
        
        private string commentField;
        private int noField;
        /// <summary>
        /// nodal_release_type is an int with a flag here, not an instance of the nodal_release_type
        /// class. The property type int decides that a plain number is serialized.
        /// </summary>
        private int nodal_release_typeField;
        private bool nodal_release_typeFieldSpecified;
        /// <summary>
        /// Four int[] fields share one split: nodes, released_members, released_solids and
        /// released_surfaces. Each has an XmlIgnore array for code and a string property that
        /// carries the XML element of the same name.
        /// </summary>
        private int[] nodesField;
        private nodal_release_release_location release_locationField;
        private bool release_locationFieldSpecified;
        private int[] released_membersField;
        private int[] released_solidsField;
        private int[] released_surfacesField;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// no has no flag and is always written at Order 1, directly after comment.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// The number is written only while nodal_release_typeSpecified is true. Setting 3 with the
        /// flag false sends nothing.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int nodal_release_type {
            get { return this.nodal_release_typeField; }
            set { this.nodal_release_typeField = value; this.RaisePropertyChanged("nodal_release_type"); }
        }
        
        [XmlIgnore]
        public bool nodal_release_typeSpecified {
            get { return this.nodal_release_typeFieldSpecified; }
            set { this.nodal_release_typeFieldSpecified = value; this.RaisePropertyChanged("nodal_release_typeSpecified"); }
        }
        
        /// <summary>
        /// The nodes element, at Order 3, is read and written as text through XsdIntList. The
        /// setter replaces the whole array rather than adding to it.
        /// </summary>
        [XmlElement("nodes", Form=XmlSchemaForm.Unqualified, Order=3)]
        public string nodes_string {
            get { return XsdIntList.Format(this.nodesField); }
            // The event name is "nodes", the same one the array setter uses, so a listener does
            // not have to know which form was assigned.
            set { this.nodesField = XsdIntList.Parse(value); this.RaisePropertyChanged("nodes"); }
        }
        
        [XmlIgnore]
        public int[] nodes {
            get { return this.nodesField; }
            set { this.nodesField = value; this.RaisePropertyChanged("nodes"); }
        }
        
        /// <summary>
        /// release_location is an enum. Like the other flagged members, it needs
        /// release_locationSpecified set to true before it is serialized.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public nodal_release_release_location release_location {
            get { return this.release_locationField; }
            set { this.release_locationField = value; this.RaisePropertyChanged("release_location"); }
        }
        
        [XmlIgnore]
        public bool release_locationSpecified {
            get { return this.release_locationFieldSpecified; }
            set { this.release_locationFieldSpecified = value; this.RaisePropertyChanged("release_locationSpecified"); }
        }
        
        /// <summary>
        /// On reading, the serializer assigns the released_members element's text here, and
        /// XsdIntList.Parse builds the array stored in released_membersField.
        /// </summary>
        [XmlElement("released_members", Form=XmlSchemaForm.Unqualified, Order=5)]
        public string released_members_string {
            get { return XsdIntList.Format(this.released_membersField); }
            set { this.released_membersField = XsdIntList.Parse(value); this.RaisePropertyChanged("released_members"); }
        }
        
        /// <summary>
        /// The array set here is kept by reference. Changing its items afterwards changes the text
        /// that released_members_string later returns, without any event.
        /// </summary>
        [XmlIgnore]
        public int[] released_members {
            get { return this.released_membersField; }
            set { this.released_membersField = value; this.RaisePropertyChanged("released_members"); }
        }
        
        /// <summary>
        /// released_solids is serialized at Order 6, between released_members and
        /// released_surfaces, using the same string-to-array conversion.
        /// </summary>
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
        /// released_surfaces is the last element, at Order 7. Its getter formats whatever array is
        /// held at the moment of writing.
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is snapshotted locally before invoking, which guards against a subscriber
        /// being removed between the check and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
