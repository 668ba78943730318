// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class free_polygon_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each optional value-type element pairs a value field with a Specified flag. comment and
        /// load_location are references instead, so a null value already leaves their element out.
        /// </summary>
        private string commentField;
        private int coordinate_systemField;
        private bool coordinate_systemFieldSpecified;
        private double load_acting_region_fromField;
        private bool load_acting_region_fromFieldSpecified;
        private double load_acting_region_toField;
        private bool load_acting_region_toFieldSpecified;
        private int load_caseField;
        private bool load_caseFieldSpecified;
        /// <summary>
        /// The enum fields default to the enum's zero value, which is what the serializer writes if
        /// the matching Specified flag is set without a direction or distribution being assigned.
        /// </summary>
        private free_polygon_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private free_polygon_load_load_distribution load_distributionField;
        private bool load_distributionFieldSpecified;
        /// <summary>
        /// Holds the array reference handed to the setter, not a copy, so replacing an element
        /// inside it later raises no PropertyChanged.
        /// </summary>
        private free_polygon_load_load_location_row[] load_locationField;
        private free_polygon_load_load_projection load_projectionField;
        private bool load_projectionFieldSpecified;
        private double magnitude_linear_1Field;
        private bool magnitude_linear_1FieldSpecified;
        private double magnitude_linear_2Field;
        private bool magnitude_linear_2FieldSpecified;
        private double magnitude_linear_3Field;
        private bool magnitude_linear_3FieldSpecified;
        private int magnitude_linear_location_1Field;
        private bool magnitude_linear_location_1FieldSpecified;
        private int magnitude_linear_location_2Field;
        private bool magnitude_linear_location_2FieldSpecified;
        private int magnitude_linear_location_3Field;
        private bool magnitude_linear_location_3FieldSpecified;
        private double magnitude_uniformField;
        private bool magnitude_uniformFieldSpecified;
        private int noField;
        /// <summary>
        /// Backing store shared by surfaces and surfaces_string, so the XML text and the int array
        /// are two views of one field.
        /// </summary>
        private int[] surfacesField;
        
        /// <summary>
        /// Order numbers fix the sequence in which XmlSerializer writes the child elements, 0
        /// through 17 here. Once any member carries an Order, every serialized member must carry
        /// one, so a new element needs its own unused number.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// Form Unqualified writes the child elements without the type's namespace, even though the
        /// type itself is bound to one.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// The serializer writes coordinate_system only while this is true, and sets it to true
        /// when it reads the element. The coordinate_system setter does not touch it, so a caller
        /// assigning 3 must also set this flag or the 3 never reaches the XML.
        /// </summary>
        [XmlIgnore]
        public bool coordinate_systemSpecified {
            get { return this.coordinate_systemFieldSpecified; }
            set { this.coordinate_systemFieldSpecified = value; this.RaisePropertyChanged("coordinate_systemSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double load_acting_region_from {
            get { return this.load_acting_region_fromField; }
            set { this.load_acting_region_fromField = value; this.RaisePropertyChanged("load_acting_region_from"); }
        }
        
        /// <summary>
        /// load_acting_region_from and load_acting_region_to each carry their own flag, so a
        /// document can hold one bound without the other. An unset flag drops the bound even if its
        /// double is nonzero.
        /// </summary>
        [XmlIgnore]
        public bool load_acting_region_fromSpecified {
            get { return this.load_acting_region_fromFieldSpecified; }
            set { this.load_acting_region_fromFieldSpecified = value; this.RaisePropertyChanged("load_acting_region_fromSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double load_acting_region_to {
            get { return this.load_acting_region_toField; }
            set { this.load_acting_region_toField = value; this.RaisePropertyChanged("load_acting_region_to"); }
        }
        
        /// <summary>
        /// This flag is independent of load_acting_region_fromSpecified; neither is derived from
        /// the other.
        /// </summary>
        [XmlIgnore]
        public bool load_acting_region_toSpecified {
            get { return this.load_acting_region_toFieldSpecified; }
            set { this.load_acting_region_toFieldSpecified = value; this.RaisePropertyChanged("load_acting_region_toSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int load_case {
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        /// <summary>
        /// With this false, load_case is left out entirely rather than written as 0.
        /// </summary>
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public free_polygon_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        /// <summary>
        /// Same pattern for load_direction: the enum is written only while this is true.
        /// </summary>
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public free_polygon_load_load_distribution load_distribution {
            get { return this.load_distributionField; }
            set { this.load_distributionField = value; this.RaisePropertyChanged("load_distribution"); }
        }
        
        [XmlIgnore]
        public bool load_distributionSpecified {
            get { return this.load_distributionFieldSpecified; }
            set { this.load_distributionFieldSpecified = value; this.RaisePropertyChanged("load_distributionSpecified"); }
        }
        
        /// <summary>
        /// XmlArray wraps the rows in a load_location element, and XmlArrayItem names each row
        /// element free_polygon_load_load_location rather than after the row class. IsNullable
        /// false means a null entry gets no xsi:nil placeholder.
        /// </summary>
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=7)]
        [XmlArrayItem("free_polygon_load_load_location", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public free_polygon_load_load_location_row[] load_location {
            get { return this.load_locationField; }
            set { this.load_locationField = value; this.RaisePropertyChanged("load_location"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public free_polygon_load_load_projection load_projection {
            get { return this.load_projectionField; }
            set { this.load_projectionField = value; this.RaisePropertyChanged("load_projection"); }
        }
        
        [XmlIgnore]
        public bool load_projectionSpecified {
            get { return this.load_projectionFieldSpecified; }
            set { this.load_projectionFieldSpecified = value; this.RaisePropertyChanged("load_projectionSpecified"); }
        }
        
        /// <summary>
        /// The three magnitude_linear values and the three magnitude_linear_location values
        /// serialize independently through their own flags. Nothing here checks that a magnitude
        /// has its matching location or that the set is complete.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public double magnitude_linear_1 {
            get { return this.magnitude_linear_1Field; }
            set { this.magnitude_linear_1Field = value; this.RaisePropertyChanged("magnitude_linear_1"); }
        }
        
        [XmlIgnore]
        public bool magnitude_linear_1Specified {
            get { return this.magnitude_linear_1FieldSpecified; }
            set { this.magnitude_linear_1FieldSpecified = value; this.RaisePropertyChanged("magnitude_linear_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double magnitude_linear_2 {
            get { return this.magnitude_linear_2Field; }
            set { this.magnitude_linear_2Field = value; this.RaisePropertyChanged("magnitude_linear_2"); }
        }
        
        [XmlIgnore]
        public bool magnitude_linear_2Specified {
            get { return this.magnitude_linear_2FieldSpecified; }
            set { this.magnitude_linear_2FieldSpecified = value; this.RaisePropertyChanged("magnitude_linear_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public double magnitude_linear_3 {
            get { return this.magnitude_linear_3Field; }
            set { this.magnitude_linear_3Field = value; this.RaisePropertyChanged("magnitude_linear_3"); }
        }
        
        [XmlIgnore]
        public bool magnitude_linear_3Specified {
            get { return this.magnitude_linear_3FieldSpecified; }
            set { this.magnitude_linear_3FieldSpecified = value; this.RaisePropertyChanged("magnitude_linear_3Specified"); }
        }
        
        /// <summary>
        /// Location entries are ints, unlike the double magnitudes. An unset flag omits the element
        /// even when a location such as 2 has been assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int magnitude_linear_location_1 {
            get { return this.magnitude_linear_location_1Field; }
            set { this.magnitude_linear_location_1Field = value; this.RaisePropertyChanged("magnitude_linear_location_1"); }
        }
        
        [XmlIgnore]
        public bool magnitude_linear_location_1Specified {
            get { return this.magnitude_linear_location_1FieldSpecified; }
            set { this.magnitude_linear_location_1FieldSpecified = value; this.RaisePropertyChanged("magnitude_linear_location_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public int magnitude_linear_location_2 {
            get { return this.magnitude_linear_location_2Field; }
            set { this.magnitude_linear_location_2Field = value; this.RaisePropertyChanged("magnitude_linear_location_2"); }
        }
        
        [XmlIgnore]
        public bool magnitude_linear_location_2Specified {
            get { return this.magnitude_linear_location_2FieldSpecified; }
            set { this.magnitude_linear_location_2FieldSpecified = value; this.RaisePropertyChanged("magnitude_linear_location_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public int magnitude_linear_location_3 {
            get { return this.magnitude_linear_location_3Field; }
            set { this.magnitude_linear_location_3Field = value; this.RaisePropertyChanged("magnitude_linear_location_3"); }
        }
        
        [XmlIgnore]
        public bool magnitude_linear_location_3Specified {
            get { return this.magnitude_linear_location_3FieldSpecified; }
            set { this.magnitude_linear_location_3FieldSpecified = value; this.RaisePropertyChanged("magnitude_linear_location_3Specified"); }
        }
        
        /// <summary>
        /// magnitude_uniform is flagged the same way, and nothing stops it being written alongside
        /// the linear magnitudes when both flags are true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public double magnitude_uniform {
            get { return this.magnitude_uniformField; }
            set { this.magnitude_uniformField = value; this.RaisePropertyChanged("magnitude_uniform"); }
        }
        
        [XmlIgnore]
        public bool magnitude_uniformSpecified {
            get { return this.magnitude_uniformFieldSpecified; }
            set { this.magnitude_uniformFieldSpecified = value; this.RaisePropertyChanged("magnitude_uniformSpecified"); }
        }
        
        /// <summary>
        /// Element with no flag: the int is always written, as 0 when never assigned.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// XmlSerializer sees only this string form, under the element name surfaces. The getter
        /// builds text from surfacesField through XsdIntList.Format on every read, and the setter
        /// replaces the array with XsdIntList.Parse of the incoming text.
        /// </summary>
        [XmlElement("surfaces", Form=XmlSchemaForm.Unqualified, Order=17)]
        public string surfaces_string {
            get { return XsdIntList.Format(this.surfacesField); }
            // Raises surfaces, not surfaces_string, so listeners see one property name whichever
            // view changed the array.
            set { this.surfacesField = XsdIntList.Parse(value); this.RaisePropertyChanged("surfaces"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML so surfaces is not written twice. Code uses
        /// this view, and the stored reference is the caller's array, not a copy.
        /// </summary>
        [XmlIgnore]
        public int[] surfaces {
            get { return this.surfacesField; }
            set { this.surfacesField = value; this.RaisePropertyChanged("surfaces"); }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the event delegate before testing it for null, so a concurrent unsubscribe cannot
        /// leave a null to invoke. Every setter in the class calls it after storing, with no check
        /// that the value changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
