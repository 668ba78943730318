// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class thickness_layers_reference_table : object, INotifyPropertyChanged {
        
        /// <summary>
        /// angle and its flag follow the same pattern as the other optional values. 0.0 is written
        /// only while angleSpecified is true.
        /// </summary>
        private double angleField;
        private bool angleFieldSpecified;
        /// <summary>
        /// Has no flag: written when non-null and omitted when null, and left null when the element
        /// is absent on read.
        /// </summary>
        private string commentField;
        private int materialField;
        private bool materialFieldSpecified;
        private double thicknessField;
        private bool thicknessFieldSpecified;
        /// <summary>
        /// A single string element, written whenever it is non-null. Its content is passed through
        /// unchanged, with no parsing or checking here.
        /// </summary>
        private string thickness_type_or_idField;
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double angle {
            get { return this.angleField; }
            // Assigning angle does not set angleSpecified, so both must be set for the angle to
            // appear in the output.
            set { this.angleField = value; this.RaisePropertyChanged("angle"); }
        }
        
        [XmlIgnore]
        public bool angleSpecified {
            get { return this.angleFieldSpecified; }
            set { this.angleFieldSpecified = value; this.RaisePropertyChanged("angleSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int material {
            get { return this.materialField; }
            set { this.materialField = value; this.RaisePropertyChanged("material"); }
        }
        
        /// <summary>
        /// Unset by default. A material of 0 is written only after materialSpecified is set to
        /// true.
        /// </summary>
        [XmlIgnore]
        public bool materialSpecified {
            get { return this.materialFieldSpecified; }
            set { this.materialFieldSpecified = value; this.RaisePropertyChanged("materialSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double thickness {
            get { return this.thicknessField; }
            set { this.thicknessField = value; this.RaisePropertyChanged("thickness"); }
        }
        
        /// <summary>
        /// Toggling this flag raises its own PropertyChanged event, separate from the one for
        /// thickness.
        /// </summary>
        [XmlIgnore]
        public bool thicknessSpecified {
            get { return this.thicknessFieldSpecified; }
            set { this.thicknessFieldSpecified = value; this.RaisePropertyChanged("thicknessSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string thickness_type_or_id {
            get { return this.thickness_type_or_idField; }
            set { this.thickness_type_or_idField = value; this.RaisePropertyChanged("thickness_type_or_id"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler list is copied before the null check, so removing the last handler
            // concurrently cannot leave a null to invoke.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
