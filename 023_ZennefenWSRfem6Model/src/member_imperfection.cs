// A data class that no generated piece holds, with the members that its callers use.
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_imperfection : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Each value-type field has a companion bool flag because a double, int, bool or enum can
        /// never be null, so its default (0, false, first enum member) could not otherwise be told
        /// apart from a value that was never set; the flag records whether the element is present.
        /// </summary>
        private double basic_value_coefficientField;
        private bool basic_value_coefficientFieldSpecified;
        private double basic_value_relativeField;
        private bool basic_value_relativeFieldSpecified;
        private int case_objectField;
        private bool case_objectFieldSpecified;
        private int column_in_rowField;
        private bool column_in_rowFieldSpecified;
        /// <summary>
        /// Strings carry no flag: for these reference types a null value itself marks the element
        /// as absent, and the serializer omits a null element unless it is marked nullable, which
        /// these are not.
        /// </summary>
        private string commentField;
        private string coordinate_systemField;
        private member_imperfection_definition_type definition_typeField;
        private bool definition_typeFieldSpecified;
        private double heightField;
        private bool heightFieldSpecified;
        private int imperfection_caseField;
        private bool imperfection_caseFieldSpecified;
        private member_imperfection_imperfection_direction imperfection_directionField;
        private bool imperfection_directionFieldSpecified;
        private member_imperfection_imperfection_type imperfection_typeField;
        private bool imperfection_typeFieldSpecified;
        /// <summary>
        /// This one array backs two properties, members for code and members_string for XML, so a
        /// write through either is seen by reads through the other.
        /// </summary>
        private int[] membersField;
        /// <summary>
        /// The record number has no Specified flag, so it is written on every serialization, even
        /// when it is still 0.
        /// </summary>
        private int noField;
        private bool reference_to_list_of_membersField;
        private bool reference_to_list_of_membersFieldSpecified;
        private member_imperfection_section_design section_designField;
        private bool section_designFieldSpecified;
        private member_imperfection_standard_factor_enumeration standard_factor_enumerationField;
        private bool standard_factor_enumerationFieldSpecified;
        
        /// <summary>
        /// The Order values fix the sequence of child elements in the XML, from 0 up to 15, and
        /// XmlSerializer requires Order on every serialized member once any member uses it, so a
        /// newly added element property needs its own Order that does not clash.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
        public double basic_value_coefficient {
            get { return this.basic_value_coefficientField; }
            // Every setter stores the value and then raises PropertyChanged with no equality
            // check, so assigning the same value again still notifies listeners.
            set { this.basic_value_coefficientField = value; this.RaisePropertyChanged("basic_value_coefficient"); }
        }
        
        /// <summary>
        /// XmlSerializer reads a public bool named after a property plus Specified: the element is
        /// written only when it is true, and the serializer sets it to true when the element is
        /// read. The value setter above does not touch this flag, so setting
        /// basic_value_coefficient to 0.5 while leaving this false writes no element at all.
        /// </summary>
        [XmlIgnore]
        public bool basic_value_coefficientSpecified {
            get { return this.basic_value_coefficientFieldSpecified; }
            set { this.basic_value_coefficientFieldSpecified = value; this.RaisePropertyChanged("basic_value_coefficientSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
        public double basic_value_relative {
            get { return this.basic_value_relativeField; }
            set { this.basic_value_relativeField = value; this.RaisePropertyChanged("basic_value_relative"); }
        }
        
        [XmlIgnore]
        public bool basic_value_relativeSpecified {
            get { return this.basic_value_relativeFieldSpecified; }
            set { this.basic_value_relativeFieldSpecified = value; this.RaisePropertyChanged("basic_value_relativeSpecified"); }
        }
        
        /// <summary>
        /// As with the others, case_object must be paired with case_objectSpecified = true, or a
        /// set value such as 3 is dropped on output.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int case_object {
            get { return this.case_objectField; }
            set { this.case_objectField = value; this.RaisePropertyChanged("case_object"); }
        }
        
        [XmlIgnore]
        public bool case_objectSpecified {
            get { return this.case_objectFieldSpecified; }
            set { this.case_objectFieldSpecified = value; this.RaisePropertyChanged("case_objectSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int column_in_row {
            get { return this.column_in_rowField; }
            set { this.column_in_rowField = value; this.RaisePropertyChanged("column_in_row"); }
        }
        
        [XmlIgnore]
        public bool column_in_rowSpecified {
            get { return this.column_in_rowFieldSpecified; }
            set { this.column_in_rowFieldSpecified = value; this.RaisePropertyChanged("column_in_rowSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// Enum-typed values follow the same flag rule, and when the flag is false the field still
        /// holds its default, the first declared member, so code must read the flag before trusting
        /// the value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)]
        public member_imperfection_definition_type definition_type {
            get { return this.definition_typeField; }
            set { this.definition_typeField = value; this.RaisePropertyChanged("definition_type"); }
        }
        
        [XmlIgnore]
        public bool definition_typeSpecified {
            get { return this.definition_typeFieldSpecified; }
            set { this.definition_typeFieldSpecified = value; this.RaisePropertyChanged("definition_typeSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)]
        public double height {
            get { return this.heightField; }
            set { this.heightField = value; this.RaisePropertyChanged("height"); }
        }
        
        [XmlIgnore]
        public bool heightSpecified {
            get { return this.heightFieldSpecified; }
            set { this.heightFieldSpecified = value; this.RaisePropertyChanged("heightSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int imperfection_case {
            get { return this.imperfection_caseField; }
            set { this.imperfection_caseField = value; this.RaisePropertyChanged("imperfection_case"); }
        }
        
        [XmlIgnore]
        public bool imperfection_caseSpecified {
            get { return this.imperfection_caseFieldSpecified; }
            set { this.imperfection_caseFieldSpecified = value; this.RaisePropertyChanged("imperfection_caseSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)]
        public member_imperfection_imperfection_direction imperfection_direction {
            get { return this.imperfection_directionField; }
            set { this.imperfection_directionField = value; this.RaisePropertyChanged("imperfection_direction"); }
        }
        
        [XmlIgnore]
        public bool imperfection_directionSpecified {
            get { return this.imperfection_directionFieldSpecified; }
            set { this.imperfection_directionFieldSpecified = value; this.RaisePropertyChanged("imperfection_directionSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)]
        public member_imperfection_imperfection_type imperfection_type {
            get { return this.imperfection_typeField; }
            set { this.imperfection_typeField = value; this.RaisePropertyChanged("imperfection_type"); }
        }
        
        [XmlIgnore]
        public bool imperfection_typeSpecified {
            get { return this.imperfection_typeFieldSpecified; }
            set { this.imperfection_typeFieldSpecified = value; this.RaisePropertyChanged("imperfection_typeSpecified"); }
        }
        
        /// <summary>
        /// The serialized element is named members, but its text comes from this string property.
        /// The getter turns the int array into text with XsdIntList.Format on each read, and the
        /// setter parses incoming text back into a new array with XsdIntList.Parse.
        /// </summary>
        [XmlElement("members", Form=XmlSchemaForm.Unqualified, Order=11)]
        public string members_string {
            get { return XsdIntList.Format(this.membersField); }
            // The setter raises the name members rather than members_string, so a listener
            // watching members is also told when the list arrives as text during deserialization.
            set { this.membersField = XsdIntList.Parse(value); this.RaisePropertyChanged("members"); }
        }
        
        /// <summary>
        /// Kept out of the XML so the array is serialized only once, as the text form above. The
        /// setter stores the caller's array reference itself, so later changes to that array's
        /// elements change this object's list without raising any notification.
        /// </summary>
        [XmlIgnore]
        public int[] members {
            get { return this.membersField; }
            set { this.membersField = value; this.RaisePropertyChanged("members"); }
        }
        
        /// <summary>
        /// no is an int element written without a flag, so a default of 0 is sent as 0 rather than
        /// omitted.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// For a bool, false is also the default, so sending an explicit false needs
        /// reference_to_list_of_membersSpecified set to true as well.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)]
        public bool reference_to_list_of_members {
            get { return this.reference_to_list_of_membersField; }
            set { this.reference_to_list_of_membersField = value; this.RaisePropertyChanged("reference_to_list_of_members"); }
        }
        
        [XmlIgnore]
        public bool reference_to_list_of_membersSpecified {
            get { return this.reference_to_list_of_membersFieldSpecified; }
            set { this.reference_to_list_of_membersFieldSpecified = value; this.RaisePropertyChanged("reference_to_list_of_membersSpecified"); }
        }
        
        /// <summary>
        /// section_design and standard_factor_enumeration below are enum elements that obey the
        /// same flag pairing as the other value types.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)]
        public member_imperfection_section_design section_design {
            get { return this.section_designField; }
            set { this.section_designField = value; this.RaisePropertyChanged("section_design"); }
        }
        
        [XmlIgnore]
        public bool section_designSpecified {
            get { return this.section_designFieldSpecified; }
            set { this.section_designFieldSpecified = value; this.RaisePropertyChanged("section_designSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)]
        public member_imperfection_standard_factor_enumeration standard_factor_enumeration {
            get { return this.standard_factor_enumerationField; }
            set { this.standard_factor_enumerationField = value; this.RaisePropertyChanged("standard_factor_enumeration"); }
        }
        
        /// <summary>
        /// Setting standard_factor_enumerationSpecified to false omits the element on the next
        /// serialization even though the enum field keeps whatever value it held.
        /// </summary>
        [XmlIgnore]
        public bool standard_factor_enumerationSpecified {
            get { return this.standard_factor_enumerationFieldSpecified; }
            set { this.standard_factor_enumerationFieldSpecified = value; this.RaisePropertyChanged("standard_factor_enumerationSpecified"); }
        }
        
        /// <summary>
        /// Raised by every property setter, the Specified flags included, with the property name as
        /// the argument, so a binding can follow presence as well as value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is first copied to a local, so a subscriber that unsubscribes on another
            // thread between the null test and the call cannot turn the call into a null
            // dereference.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // With no subscribers the check above makes this a no-op; otherwise the sender is
                // this object and the argument carries only the name, not the old or new value.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
