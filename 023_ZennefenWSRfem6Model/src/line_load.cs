// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_load : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Backing fields for the serialized properties below. Every value-type field except
        /// noField is paired with a ...FieldSpecified flag; the string fields and linesField have
        /// no flag, and XmlSerializer leaves them out of the XML while they are null.
        /// </summary>
        private string commentField;
        private string coordinate_systemField;
        private int count_nField;
        /// <summary>
        /// This flag is false on a new instance, so count_n stays out of the XML until a caller
        /// sets count_nSpecified. Without it, an unset count_n of 0 could not be told apart from a
        /// real 0.
        /// </summary>
        private bool count_nFieldSpecified;
        private double distance_a_absoluteField;
        private bool distance_a_absoluteFieldSpecified;
        private double distance_b_absoluteField;
        private bool distance_b_absoluteFieldSpecified;
        private double distance_c_absoluteField;
        private bool distance_c_absoluteFieldSpecified;
        /// <summary>
        /// linesField is shared by the lines and lines_string properties, so whichever was assigned
        /// last wins. Only lines_string reaches the XML.
        /// </summary>
        private int[] linesField;
        private int load_caseField;
        private bool load_caseFieldSpecified;
        private line_load_load_direction load_directionField;
        private bool load_directionFieldSpecified;
        private line_load_load_distribution load_distributionField;
        private bool load_distributionFieldSpecified;
        private line_load_load_type load_typeField;
        private bool load_typeFieldSpecified;
        private double magnitudeField;
        private bool magnitudeFieldSpecified;
        private double magnitude_1Field;
        private bool magnitude_1FieldSpecified;
        private double magnitude_2Field;
        private bool magnitude_2FieldSpecified;
        private double magnitude_3Field;
        private bool magnitude_3FieldSpecified;
        /// <summary>
        /// noField has no Specified flag, so no is written on every serialization, and a default
        /// instance sends 0 for it.
        /// </summary>
        private int noField;
        private bool reference_to_list_of_linesField;
        private bool reference_to_list_of_linesFieldSpecified;
        
        /// <summary>
        /// The Order values 0 to 16 fix the element sequence. Once any member uses Order,
        /// XmlSerializer requires it on every serialized member, so an added element needs an Order
        /// value of its own.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string comment {
            get { return this.commentField; }
            // Every setter in this class assigns the field first and then raises PropertyChanged,
            // even when the new value equals the old one.
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int count_n {
            get { return this.count_nField; }
            // Assigning count_n does not touch count_nSpecified. For example, setting count_n = 4
            // alone still writes no count_n element, so callers must set both.
            set { this.count_nField = value; this.RaisePropertyChanged("count_n"); }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer finds it by the count_n
        /// plus Specified naming convention, writes count_n only while it is true, and sets it to
        /// true when a count_n element is read.
        /// </summary>
        [XmlIgnore]
        public bool count_nSpecified {
            get { return this.count_nFieldSpecified; }
            set { this.count_nFieldSpecified = value; this.RaisePropertyChanged("count_nSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public double distance_a_absolute {
            get { return this.distance_a_absoluteField; }
            set { this.distance_a_absoluteField = value; this.RaisePropertyChanged("distance_a_absolute"); }
        }
        
        /// <summary>
        /// The distance_a, distance_b and distance_c flags work alone: setting only
        /// distance_b_absolute and distance_b_absoluteSpecified writes one distance element and
        /// leaves the other two absent.
        /// </summary>
        [XmlIgnore]
        public bool distance_a_absoluteSpecified {
            get { return this.distance_a_absoluteFieldSpecified; }
            set { this.distance_a_absoluteFieldSpecified = value; this.RaisePropertyChanged("distance_a_absoluteSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public double distance_b_absolute {
            get { return this.distance_b_absoluteField; }
            set { this.distance_b_absoluteField = value; this.RaisePropertyChanged("distance_b_absolute"); }
        }
        
        [XmlIgnore]
        public bool distance_b_absoluteSpecified {
            get { return this.distance_b_absoluteFieldSpecified; }
            set { this.distance_b_absoluteFieldSpecified = value; this.RaisePropertyChanged("distance_b_absoluteSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public double distance_c_absolute {
            get { return this.distance_c_absoluteField; }
            set { this.distance_c_absoluteField = value; this.RaisePropertyChanged("distance_c_absolute"); }
        }
        
        [XmlIgnore]
        public bool distance_c_absoluteSpecified {
            get { return this.distance_c_absoluteFieldSpecified; }
            set { this.distance_c_absoluteFieldSpecified = value; this.RaisePropertyChanged("distance_c_absoluteSpecified"); }
        }
        
        /// <summary>
        /// lines_string is the member that actually carries the lines element. On write, its getter
        /// passes the current linesField to XsdIntList.Format; on read, its setter stores whatever
        /// XsdIntList.Parse returns.
        /// </summary>
        [XmlElement("lines", Form=XmlSchemaForm.Unqualified, Order=6)]
        public string lines_string {
            get { return XsdIntList.Format(this.linesField); }
            // The notification uses the name "lines", not "lines_string", so listeners bound to
            // the array property hear when deserialization fills it.
            set { this.linesField = XsdIntList.Parse(value); this.RaisePropertyChanged("lines"); }
        }
        
        /// <summary>
        /// lines is the array view of the same field and is kept out of the XML. Its setter keeps
        /// the caller's array reference itself, so later edits to that array change what
        /// lines_string formats but raise no notification.
        /// </summary>
        [XmlIgnore]
        public int[] lines {
            get { return this.linesField; }
            set { this.linesField = value; this.RaisePropertyChanged("lines"); }
        }
        
        /// <summary>
        /// load_case is an int with its own flag, so an unset load_case of 0 is only sent if
        /// load_caseSpecified is set to true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public int load_case {
            get { return this.load_caseField; }
            set { this.load_caseField = value; this.RaisePropertyChanged("load_case"); }
        }
        
        [XmlIgnore]
        public bool load_caseSpecified {
            get { return this.load_caseFieldSpecified; }
            set { this.load_caseFieldSpecified = value; this.RaisePropertyChanged("load_caseSpecified"); }
        }
        
        /// <summary>
        /// A new instance holds the enum's zero value here until assigned, and the element is
        /// written only while load_directionSpecified is true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public line_load_load_direction load_direction {
            get { return this.load_directionField; }
            set { this.load_directionField = value; this.RaisePropertyChanged("load_direction"); }
        }
        
        [XmlIgnore]
        public bool load_directionSpecified {
            get { return this.load_directionFieldSpecified; }
            set { this.load_directionFieldSpecified = value; this.RaisePropertyChanged("load_directionSpecified"); }
        }
        
        /// <summary>
        /// load_distribution follows the same pairing. Reading XML that lacks this element leaves
        /// load_distributionSpecified false and the field at its default.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public line_load_load_distribution load_distribution {
            get { return this.load_distributionField; }
            set { this.load_distributionField = value; this.RaisePropertyChanged("load_distribution"); }
        }
        
        [XmlIgnore]
        public bool load_distributionSpecified {
            get { return this.load_distributionFieldSpecified; }
            set { this.load_distributionFieldSpecified = value; this.RaisePropertyChanged("load_distributionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public line_load_load_type load_type {
            get { return this.load_typeField; }
            set { this.load_typeField = value; this.RaisePropertyChanged("load_type"); }
        }
        
        [XmlIgnore]
        public bool load_typeSpecified {
            get { return this.load_typeFieldSpecified; }
            set { this.load_typeFieldSpecified = value; this.RaisePropertyChanged("load_typeSpecified"); }
        }
        
        /// <summary>
        /// magnitude and magnitude_1 to magnitude_3 are four separate doubles with separate flags.
        /// For example, magnitude_1 = 2.5 with magnitude_1Specified = true writes only that one
        /// magnitude element.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)]
        public double magnitude {
            get { return this.magnitudeField; }
            set { this.magnitudeField = value; this.RaisePropertyChanged("magnitude"); }
        }
        
        [XmlIgnore]
        public bool magnitudeSpecified {
            get { return this.magnitudeFieldSpecified; }
            set { this.magnitudeFieldSpecified = value; this.RaisePropertyChanged("magnitudeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public double magnitude_1 {
            get { return this.magnitude_1Field; }
            set { this.magnitude_1Field = value; this.RaisePropertyChanged("magnitude_1"); }
        }
        
        [XmlIgnore]
        public bool magnitude_1Specified {
            get { return this.magnitude_1FieldSpecified; }
            set { this.magnitude_1FieldSpecified = value; this.RaisePropertyChanged("magnitude_1Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public double magnitude_2 {
            get { return this.magnitude_2Field; }
            set { this.magnitude_2Field = value; this.RaisePropertyChanged("magnitude_2"); }
        }
        
        [XmlIgnore]
        public bool magnitude_2Specified {
            get { return this.magnitude_2FieldSpecified; }
            set { this.magnitude_2FieldSpecified = value; this.RaisePropertyChanged("magnitude_2Specified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public double magnitude_3 {
            get { return this.magnitude_3Field; }
            set { this.magnitude_3Field = value; this.RaisePropertyChanged("magnitude_3"); }
        }
        
        [XmlIgnore]
        public bool magnitude_3Specified {
            get { return this.magnitude_3FieldSpecified; }
            set { this.magnitude_3FieldSpecified = value; this.RaisePropertyChanged("magnitude_3Specified"); }
        }
        
        /// <summary>
        /// no sits at Order 15, between magnitude_3 and reference_to_list_of_lines. Because it has
        /// no flag, it is emitted even when the caller never set it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Because this bool has its own Specified flag, it has three distinct outcomes in the XML:
        /// written as true, written as false, or left out entirely.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)]
        public bool reference_to_list_of_lines {
            get { return this.reference_to_list_of_linesField; }
            set { this.reference_to_list_of_linesField = value; this.RaisePropertyChanged("reference_to_list_of_lines"); }
        }
        
        [XmlIgnore]
        public bool reference_to_list_of_linesSpecified {
            get { return this.reference_to_list_of_linesFieldSpecified; }
            set { this.reference_to_list_of_linesFieldSpecified = value; this.RaisePropertyChanged("reference_to_list_of_linesSpecified"); }
        }
        
        /// <summary>
        /// Handlers receive the names passed to RaisePropertyChanged, which include the
        /// ...Specified property names and "lines" for both list properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate into a local before the null test means a handler removed on
            // another thread between the test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread with this instance as sender.
                // An exception from a handler leaves the property setter after the field has
                // already been changed.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
