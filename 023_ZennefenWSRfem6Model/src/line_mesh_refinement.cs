// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_mesh_refinement : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Backing fields for the serialized properties. Each int, double and enum field except
        /// noField is paired with a ...FieldSpecified flag, and commentField is simply omitted from
        /// the XML while null.
        /// </summary>
        private string commentField;
        private int elements_finite_elementsField;
        private bool elements_finite_elementsFieldSpecified;
        private int gradual_rowsField;
        private bool gradual_rowsFieldSpecified;
        /// <summary>
        /// noField has no flag, so no is written on every serialization, with 0 for an instance
        /// whose number was never set.
        /// </summary>
        private int noField;
        private int number_of_layersField;
        private bool number_of_layersFieldSpecified;
        private double target_lengthField;
        private bool target_lengthFieldSpecified;
        private line_mesh_refinement_type typeField;
        private bool typeFieldSpecified;
        
        /// <summary>
        /// The Order values 0 to 6 fix the element sequence. Any new serialized member needs an
        /// Order too, since XmlSerializer rejects a mix of ordered and unordered members.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int elements_finite_elements {
            get { return this.elements_finite_elementsField; }
            // As with every setter here, this one raises PropertyChanged but leaves
            // elements_finite_elementsSpecified as it was. A value of 8 set alone is not
            // serialized.
            set { this.elements_finite_elementsField = value; this.RaisePropertyChanged("elements_finite_elements"); }
        }
        
        /// <summary>
        /// XmlSerializer pairs this XmlIgnore flag with elements_finite_elements by name. It writes
        /// the element only while the flag is true and sets the flag when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool elements_finite_elementsSpecified {
            get { return this.elements_finite_elementsFieldSpecified; }
            set { this.elements_finite_elementsFieldSpecified = value; this.RaisePropertyChanged("elements_finite_elementsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int gradual_rows {
            get { return this.gradual_rowsField; }
            set { this.gradual_rowsField = value; this.RaisePropertyChanged("gradual_rows"); }
        }
        
        [XmlIgnore]
        public bool gradual_rowsSpecified {
            get { return this.gradual_rowsFieldSpecified; }
            set { this.gradual_rowsFieldSpecified = value; this.RaisePropertyChanged("gradual_rowsSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int number_of_layers {
            get { return this.number_of_layersField; }
            set { this.number_of_layersField = value; this.RaisePropertyChanged("number_of_layers"); }
        }
        
        [XmlIgnore]
        public bool number_of_layersSpecified {
            get { return this.number_of_layersFieldSpecified; }
            set { this.number_of_layersFieldSpecified = value; this.RaisePropertyChanged("number_of_layersSpecified"); }
        }
        
        /// <summary>
        /// target_length defaults to 0.0. With target_lengthSpecified false nothing is sent, so a
        /// real 0.0 must be sent by setting the flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double target_length {
            get { return this.target_lengthField; }
            set { this.target_lengthField = value; this.RaisePropertyChanged("target_length"); }
        }
        
        [XmlIgnore]
        public bool target_lengthSpecified {
            get { return this.target_lengthFieldSpecified; }
            set { this.target_lengthFieldSpecified = value; this.RaisePropertyChanged("target_lengthSpecified"); }
        }
        
        /// <summary>
        /// type holds the enum's zero value until assigned. Reading XML without a type element
        /// leaves typeSpecified false and type at that default.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public line_mesh_refinement_type type {
            get { return this.typeField; }
            set { this.typeField = value; this.RaisePropertyChanged("type"); }
        }
        
        [XmlIgnore]
        public bool typeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; this.RaisePropertyChanged("typeSpecified"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously, after the field has already been changed.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
