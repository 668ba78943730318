// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_release_type : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Held as a plain reference with no Specified companion; with XmlSerializer a null comment
        /// leaves the element out of the written XML, while a non-null string is written.
        /// </summary>
        private string commentField;
        /// <summary>
        /// The number has no Specified flag, so the serializer writes it in every output, including
        /// the default 0 of an object whose no was never assigned.
        /// </summary>
        private int noField;
        /// <summary>
        /// Each optional value below is paired with a bool FieldSpecified field. The flag, not the
        /// value, decides whether the element appears in the XML.
        /// </summary>
        private double rotational_release_phi_xField;
        /// <summary>
        /// Starts false, so a new object writes no rotational_release_phi_x element until a caller
        /// sets the flag; when reading, the serializer sets it true when the element is present in
        /// the input.
        /// </summary>
        private bool rotational_release_phi_xFieldSpecified;
        /// <summary>
        /// Holds a value of a nested enum type. It follows the same value-plus-flag pattern as the
        /// double fields.
        /// </summary>
        private line_release_type_rotational_release_phi_x_nonlinearity rotational_release_phi_x_nonlinearityField;
        private bool rotational_release_phi_x_nonlinearityFieldSpecified;
        private double translational_release_u_xField;
        private bool translational_release_u_xFieldSpecified;
        private line_release_type_translational_release_u_x_nonlinearity translational_release_u_x_nonlinearityField;
        private bool translational_release_u_x_nonlinearityFieldSpecified;
        private double translational_release_u_yField;
        private bool translational_release_u_yFieldSpecified;
        private line_release_type_translational_release_u_y_nonlinearity translational_release_u_y_nonlinearityField;
        private bool translational_release_u_y_nonlinearityFieldSpecified;
        private double translational_release_u_zField;
        private bool translational_release_u_zFieldSpecified;
        private line_release_type_translational_release_u_z_nonlinearity translational_release_u_z_nonlinearityField;
        private bool translational_release_u_z_nonlinearityFieldSpecified;
        
        /// <summary>
        /// Order fixes the sequence of child elements when writing and the sequence expected when
        /// reading. Unqualified writes child names without the type's namespace. A property added
        /// between others needs its Order values kept consistent.
        /// </summary>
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
        
        /// <summary>
        /// Assigning this value does not touch rotational_release_phi_xSpecified. For example,
        /// setting it to 0.5 alone still writes no element, so callers must also set the flag to
        /// true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double rotational_release_phi_x {
            get { return this.rotational_release_phi_xField; }
            set { this.rotational_release_phi_xField = value; this.RaisePropertyChanged("rotational_release_phi_x"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer pairs it with
        /// rotational_release_phi_x through the Specified name suffix and checks it before writing
        /// that element.
        /// </summary>
        [XmlIgnore]
        public bool rotational_release_phi_xSpecified {
            get { return this.rotational_release_phi_xFieldSpecified; }
            set { this.rotational_release_phi_xFieldSpecified = value; this.RaisePropertyChanged("rotational_release_phi_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public line_release_type_rotational_release_phi_x_nonlinearity rotational_release_phi_x_nonlinearity {
            get { return this.rotational_release_phi_x_nonlinearityField; }
            set { this.rotational_release_phi_x_nonlinearityField = value; this.RaisePropertyChanged("rotational_release_phi_x_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool rotational_release_phi_x_nonlinearitySpecified {
            get { return this.rotational_release_phi_x_nonlinearityFieldSpecified; }
            set { this.rotational_release_phi_x_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("rotational_release_phi_x_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// The three translational values repeat the phi_x layout: each value is at Order 4, 6 or
        /// 8, and its nonlinearity enum is at the next Order number.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double translational_release_u_x {
            get { return this.translational_release_u_xField; }
            set { this.translational_release_u_xField = value; this.RaisePropertyChanged("translational_release_u_x"); }
        }
        
        [XmlIgnore]
        public bool translational_release_u_xSpecified {
            get { return this.translational_release_u_xFieldSpecified; }
            set { this.translational_release_u_xFieldSpecified = value; this.RaisePropertyChanged("translational_release_u_xSpecified"); }
        }
        
        /// <summary>
        /// The enum is written only while translational_release_u_x_nonlinearitySpecified is true,
        /// whatever value is stored here.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public line_release_type_translational_release_u_x_nonlinearity translational_release_u_x_nonlinearity {
            get { return this.translational_release_u_x_nonlinearityField; }
            set { this.translational_release_u_x_nonlinearityField = value; this.RaisePropertyChanged("translational_release_u_x_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool translational_release_u_x_nonlinearitySpecified {
            get { return this.translational_release_u_x_nonlinearityFieldSpecified; }
            set { this.translational_release_u_x_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("translational_release_u_x_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public double translational_release_u_y {
            get { return this.translational_release_u_yField; }
            set { this.translational_release_u_yField = value; this.RaisePropertyChanged("translational_release_u_y"); }
        }
        
        [XmlIgnore]
        public bool translational_release_u_ySpecified {
            get { return this.translational_release_u_yFieldSpecified; }
            set { this.translational_release_u_yFieldSpecified = value; this.RaisePropertyChanged("translational_release_u_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public line_release_type_translational_release_u_y_nonlinearity translational_release_u_y_nonlinearity {
            get { return this.translational_release_u_y_nonlinearityField; }
            set { this.translational_release_u_y_nonlinearityField = value; this.RaisePropertyChanged("translational_release_u_y_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool translational_release_u_y_nonlinearitySpecified {
            get { return this.translational_release_u_y_nonlinearityFieldSpecified; }
            set { this.translational_release_u_y_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("translational_release_u_y_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public double translational_release_u_z {
            get { return this.translational_release_u_zField; }
            set { this.translational_release_u_zField = value; this.RaisePropertyChanged("translational_release_u_z"); }
        }
        
        [XmlIgnore]
        public bool translational_release_u_zSpecified {
            get { return this.translational_release_u_zFieldSpecified; }
            set { this.translational_release_u_zFieldSpecified = value; this.RaisePropertyChanged("translational_release_u_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public line_release_type_translational_release_u_z_nonlinearity translational_release_u_z_nonlinearity {
            get { return this.translational_release_u_z_nonlinearityField; }
            set { this.translational_release_u_z_nonlinearityField = value; this.RaisePropertyChanged("translational_release_u_z_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool translational_release_u_z_nonlinearitySpecified {
            get { return this.translational_release_u_z_nonlinearityFieldSpecified; }
            set { this.translational_release_u_z_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("translational_release_u_z_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// Raised after each field store. Every setter raises it even when the new value equals the
        /// old one, so handlers can receive repeated notifications for an unchanged value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so a derived class or another part of this partial class can notify too. It
        /// does nothing when there are no subscribers.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means that an unsubscribe on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread. If a handler throws, the
                // assignment appears to fail to the caller even though the field already holds the
                // new value.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
