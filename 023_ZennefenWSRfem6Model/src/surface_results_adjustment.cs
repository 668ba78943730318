// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_results_adjustment : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each enum field here pairs with a Specified flag. An enum field starts at the value 0,
        /// so the flag is the only way to tell an unset choice from one deliberately set to 0.
        /// </summary>
        private surface_results_adjustment_adjustment_type_in_direction_u adjustment_type_in_direction_uField;
        private bool adjustment_type_in_direction_uFieldSpecified;
        private surface_results_adjustment_adjustment_type_in_direction_v adjustment_type_in_direction_vField;
        private bool adjustment_type_in_direction_vFieldSpecified;
        /// <summary>
        /// angular_rotation, dimension_1 and dimension_2 are doubles whose 0 default would look
        /// like a real value. Their flags decide whether the element is written at all.
        /// </summary>
        private double angular_rotationField;
        private bool angular_rotationFieldSpecified;
        private string commentField;
        private double dimension_1Field;
        private bool dimension_1FieldSpecified;
        private double dimension_2Field;
        private bool dimension_2FieldSpecified;
        /// <summary>
        /// no has no Specified flag and is always serialized, so an object built without setting it
        /// goes out as 0.
        /// </summary>
        private int noField;
        private surface_results_adjustment_projection_in_direction_type projection_in_direction_typeField;
        private bool projection_in_direction_typeFieldSpecified;
        private surface_results_adjustment_shape shapeField;
        private bool shapeFieldSpecified;
        /// <summary>
        /// surfacesField backs two properties, the int[] used in code and the string the serializer
        /// sees, so both always read the same data.
        /// </summary>
        private int[] surfacesField;
        
        /// <summary>
        /// Order runs from 0 to 9 across the elements and fixes the sequence in which they are
        /// written and expected. The XmlIgnore flags take no part in it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public surface_results_adjustment_adjustment_type_in_direction_u adjustment_type_in_direction_u {
            get { return this.adjustment_type_in_direction_uField; }
            set { this.adjustment_type_in_direction_uField = value; this.RaisePropertyChanged("adjustment_type_in_direction_u"); }
        }
        
        [XmlIgnore]
        public bool adjustment_type_in_direction_uSpecified {
            get { return this.adjustment_type_in_direction_uFieldSpecified; }
            // Setting a flag does not touch its value, and setting a value does not touch its
            // flag, so a caller must set both for the element to be emitted.
            set { this.adjustment_type_in_direction_uFieldSpecified = value; this.RaisePropertyChanged("adjustment_type_in_direction_uSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public surface_results_adjustment_adjustment_type_in_direction_v adjustment_type_in_direction_v {
            get { return this.adjustment_type_in_direction_vField; }
            set { this.adjustment_type_in_direction_vField = value; this.RaisePropertyChanged("adjustment_type_in_direction_v"); }
        }
        
        [XmlIgnore]
        public bool adjustment_type_in_direction_vSpecified {
            get { return this.adjustment_type_in_direction_vFieldSpecified; }
            set { this.adjustment_type_in_direction_vFieldSpecified = value; this.RaisePropertyChanged("adjustment_type_in_direction_vSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double angular_rotation {
            get { return this.angular_rotationField; }
            set { this.angular_rotationField = value; this.RaisePropertyChanged("angular_rotation"); }
        }
        
        [XmlIgnore]
        public bool angular_rotationSpecified {
            get { return this.angular_rotationFieldSpecified; }
            set { this.angular_rotationFieldSpecified = value; this.RaisePropertyChanged("angular_rotationSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// dimension_1 and dimension_2 are independent: either can be sent without the other, since
        /// each has its own flag.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double dimension_1 {
            get { return this.dimension_1Field; }
            set { this.dimension_1Field = value; this.RaisePropertyChanged("dimension_1"); }
        }
        
        [XmlIgnore]
        public bool dimension_1Specified {
            get { return this.dimension_1FieldSpecified; }
            set { this.dimension_1FieldSpecified = value; this.RaisePropertyChanged("dimension_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double dimension_2 {
            get { return this.dimension_2Field; }
            set { this.dimension_2Field = value; this.RaisePropertyChanged("dimension_2"); }
        }
        
        [XmlIgnore]
        public bool dimension_2Specified {
            get { return this.dimension_2FieldSpecified; }
            set { this.dimension_2FieldSpecified = value; this.RaisePropertyChanged("dimension_2Specified"); }
        }
        
        /// <summary>
        /// no sits at Order 6 in the middle of the sequence, following the alphabetical order of
        /// the element names rather than coming first.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public surface_results_adjustment_projection_in_direction_type projection_in_direction_type {
            get { return this.projection_in_direction_typeField; }
            set { this.projection_in_direction_typeField = value; this.RaisePropertyChanged("projection_in_direction_type"); }
        }
        
        [XmlIgnore]
        public bool projection_in_direction_typeSpecified {
            get { return this.projection_in_direction_typeFieldSpecified; }
            set { this.projection_in_direction_typeFieldSpecified = value; this.RaisePropertyChanged("projection_in_direction_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public surface_results_adjustment_shape shape {
            get { return this.shapeField; }
            set { this.shapeField = value; this.RaisePropertyChanged("shape"); }
        }
        
        [XmlIgnore]
        public bool shapeSpecified {
            get { return this.shapeFieldSpecified; }
            set { this.shapeFieldSpecified = value; this.RaisePropertyChanged("shapeSpecified"); }
        }
        
        /// <summary>
        /// The serializer handles only this string form, under the element name surfaces. The
        /// getter rebuilds the string from the array with XsdIntList.Format on every read, and the
        /// setter replaces the array with what XsdIntList.Parse returns.
        /// </summary>
        [XmlElement("surfaces", Form=XmlSchemaForm.Unqualified, Order=9)]
        public string surfaces_string {
            get { return XsdIntList.Format(this.surfacesField); }
            // Raises the change under the name surfaces rather than surfaces_string, so listeners
            // see one name whichever of the two properties was assigned.
            set { this.surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the int[] out of the XML, so it travels only through surfaces_string.
        /// The getter hands back the stored array itself, so changes to its items bypass
        /// PropertyChanged.
        /// </summary>
        [XmlIgnore]
        public int[] surfaces {
            get { return this.surfacesField; }
            set { this.surfacesField = value; this.RaisePropertyChanged("surfaces"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Listeners run synchronously on the assigning thread, once per setter call. The handler
        /// is read into a local once so the null test and the call use the same value.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
