// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid_gas : object, INotifyPropertyChanged {
        
        /// <summary>
        /// The comment is omitted from the XML while it is null.
        /// </summary>
        private string commentField;
        /// <summary>
        /// no is always serialized. It has no presence flag.
        /// </summary>
        private int noField;
        /// <summary>
        /// pressure and temperature are doubles with presence flags, because 0.0 is a valid value
        /// and cannot mean "missing".
        /// </summary>
        private double pressureField;
        private bool pressureFieldSpecified;
        /// <summary>
        /// Backs both solids_string and solids.
        /// </summary>
        private int[] solidsField;
        private double temperatureField;
        private bool temperatureFieldSpecified;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// no sits second in the element sequence here, after comment.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Setting pressure alone does not make it appear in the XML. pressureSpecified must be
        /// true as well.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double pressure {
            get { return this.pressureField; }
            set { this.pressureField = value; this.RaisePropertyChanged("pressure"); }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with pressure by its Specified suffix. On read it becomes
        /// true only when a pressure element is present.
        /// </summary>
        [XmlIgnore]
        public bool pressureSpecified {
            get { return this.pressureFieldSpecified; }
            set { this.pressureFieldSpecified = value; this.RaisePropertyChanged("pressureSpecified"); }
        }
        
        [XmlElement("solids", Form=XmlSchemaForm.Unqualified, Order=3)]
        public string solids_string {
            // Rebuilds the text from the current solids array on each read, so it always reflects
            // the array's contents.
            get { return XsdIntList.Format(this.solidsField); }
            // Replaces the array with the parsed text and announces "solids", the name shared with
            // the array property.
            set { this.solidsField = XsdIntList.Parse(value); this.RaisePropertyChanged("solids"); }
        }
        
        [XmlIgnore]
        public int[] solids {
            // Returns the stored array. Editing its elements changes the next serialization
            // without an event.
            get { return this.solidsField; }
            set { this.solidsField = value; this.RaisePropertyChanged("solids"); }
        }
        
        /// <summary>
        /// Example: temperature = 0.0 with temperatureSpecified true writes an explicit temperature
        /// element, while the same value with the flag false writes none.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double temperature {
            get { return this.temperatureField; }
            set { this.temperatureField = value; this.RaisePropertyChanged("temperature"); }
        }
        
        [XmlIgnore]
        public bool temperatureSpecified {
            get { return this.temperatureFieldSpecified; }
            set { this.temperatureFieldSpecified = value; this.RaisePropertyChanged("temperatureSpecified"); }
        }
        
        /// <summary>
        /// Raised synchronously from every setter on each assignment.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first keeps the null check valid for the call that follows.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
