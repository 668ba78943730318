// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_eccentricity : object, INotifyPropertyChanged {
        
        /// <summary>
        /// comment, coordinate_system and no have no Specified flag. The two strings are left out
        /// of the XML only while null, and no is written every time, as 0 if never set.
        /// </summary>
        private string commentField;
        private string coordinate_systemField;
        private int noField;
        /// <summary>
        /// Each offset double pairs with a flag that starts false, so an offset is sent only when a
        /// caller sets the flag as well as the value.
        /// </summary>
        private double offset_xField;
        private bool offset_xFieldSpecified;
        private double offset_yField;
        private bool offset_yFieldSpecified;
        private double offset_zField;
        private bool offset_zFieldSpecified;
        /// <summary>
        /// specification_type also pairs with a flag. Until the flag is set, the enum's default
        /// value held in the field is never written.
        /// </summary>
        private member_eccentricity_specification_type specification_typeField;
        private bool specification_typeFieldSpecified;
        
        /// <summary>
        /// Orders 0 to 6 fix the element sequence for this type and follow the alphabetical order
        /// of the names. A new serialized member needs an Order of its own, since XmlSerializer
        /// rejects a class where only some members set one.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double offset_x {
            get { return this.offset_xField; }
            set { this.offset_xField = value; this.RaisePropertyChanged("offset_x"); }
        }
        
        [XmlIgnore]
        public bool offset_xSpecified {
            get { return this.offset_xFieldSpecified; }
            // Example: offset_x = 0.25 with this flag true writes an offset_x element holding
            // 0.25. With the flag false, the element is skipped, and a reader gets 0 with the flag
            // false.
            set { this.offset_xFieldSpecified = value; this.RaisePropertyChanged("offset_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double offset_y {
            get { return this.offset_yField; }
            set { this.offset_yField = value; this.RaisePropertyChanged("offset_y"); }
        }
        
        [XmlIgnore]
        public bool offset_ySpecified {
            get { return this.offset_yFieldSpecified; }
            set { this.offset_yFieldSpecified = value; this.RaisePropertyChanged("offset_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double offset_z {
            get { return this.offset_zField; }
            set { this.offset_zField = value; this.RaisePropertyChanged("offset_z"); }
        }
        
        [XmlIgnore]
        public bool offset_zSpecified {
            get { return this.offset_zFieldSpecified; }
            set { this.offset_zFieldSpecified = value; this.RaisePropertyChanged("offset_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public member_eccentricity_specification_type specification_type {
            get { return this.specification_typeField; }
            set { this.specification_typeField = value; this.RaisePropertyChanged("specification_type"); }
        }
        
        [XmlIgnore]
        public bool specification_typeSpecified {
            get { return this.specification_typeFieldSpecified; }
            // Each setter, flags included, raises PropertyChanged even when the new value equals
            // the old one.
            set { this.specification_typeFieldSpecified = value; this.RaisePropertyChanged("specification_typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy stops a listener that unsubscribes on another thread, between the
            // test and the invocation, from causing a call through null.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
