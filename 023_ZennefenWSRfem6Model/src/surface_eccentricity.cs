// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_eccentricity : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Null until assigned. A null comment is left out of the XML, and it needs no Specified
        /// flag for that.
        /// </summary>
        private string commentField;
        /// <summary>
        /// Unlike offset, no has no Specified flag to keep it out of the XML, so a number that was
        /// never set goes out as 0.
        /// </summary>
        private int noField;
        private double offsetField;
        /// <summary>
        /// Partner of offsetField. The serializer writes offset only while this is true, and sets
        /// it to true when it reads an offset element. Assigning offset alone does not change it.
        /// </summary>
        private bool offsetFieldSpecified;
        private surface_eccentricity_thickness_alignment thickness_alignmentField;
        private bool thickness_alignmentFieldSpecified;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double offset {
            get { return this.offsetField; }
            set { this.offsetField = value; this.RaisePropertyChanged("offset"); }
        }
        
        /// <summary>
        /// Example: offset = 0.05 with offsetSpecified still false serializes with no offset
        /// element, so the 0.05 is dropped on a round trip. Set this flag to true as well.
        /// </summary>
        [XmlIgnore]
        public bool offsetSpecified {
            get { return this.offsetFieldSpecified; }
            set { this.offsetFieldSpecified = value; this.RaisePropertyChanged("offsetSpecified"); }
        }
        
        /// <summary>
        /// Holds the enum's zero value until it is assigned. Only thickness_alignmentSpecified
        /// tells an unset alignment from one set to that zero value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public surface_eccentricity_thickness_alignment thickness_alignment {
            get { return this.thickness_alignmentField; }
            set { this.thickness_alignmentField = value; this.RaisePropertyChanged("thickness_alignment"); }
        }
        
        [XmlIgnore]
        public bool thickness_alignmentSpecified {
            get { return this.thickness_alignmentFieldSpecified; }
            set { this.thickness_alignmentFieldSpecified = value; this.RaisePropertyChanged("thickness_alignmentSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a NullReferenceException.
            // With no subscribers, nothing happens.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
