// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_mesh_refinement : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Holds the comment element's text. It has no Specified flag, so a null value leaves the
        /// element out of the XML and any other value, empty text included, is written.
        /// </summary>
        private string commentField;
        private int noField;
        private double target_lengthField;
        /// <summary>
        /// Decides whether target_length is written: the serializer emits that element only while
        /// this is true and sets it to true when it reads the element back, so assigning
        /// target_length alone keeps it out of the output.
        /// </summary>
        private bool target_lengthFieldSpecified;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// The no element has no Specified flag, so as an int it is always written, as 0 when never
        /// set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double target_length {
            get { return this.target_lengthField; }
            set { this.target_lengthField = value; this.RaisePropertyChanged("target_length"); }
        }
        
        [XmlIgnore]
        public bool target_lengthSpecified {
            get { return this.target_lengthFieldSpecified; }
            set { this.target_lengthFieldSpecified = value; this.RaisePropertyChanged("target_lengthSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads the event into a local before the null test so the test and the call see the same
        /// handler. Every setter calls this, even when the new value equals the old one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
