/*
 * Holds longitudinal reinforcement settings for the unsymmetrical bottom side, the top side, the
 * bottom side and the uniformly surrounding bars as XML-serializable properties. Each setter
 * stores into its backing field and then passes the property name to RaisePropertyChanged. Most
 * value-type elements have a companion flag ending in Specified, marked XmlIgnore, which the
 * XmlSerializer checks before writing the element. No value setter sets these flags. The auto
 * diameter lists live in int arrays and reach XML only through string properties that join and
 * parse space-separated integers over the same field.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Flag for the bar_size_designation_unsymmetrical_bottom_side element. The XmlSerializer
        /// writes that element only while this flag is true, and sets it to true when the element
        /// is read. XmlIgnore keeps the flag itself out of the XML. Assigning the value property
        /// does not touch this flag, so code that builds objects by hand must set it too, or the
        /// value is dropped without notice on output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified = value;
                // RaisePropertyChanged is called on every assignment, even one that stores the
                // value already held, because no comparison comes before it.
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_sideSpecified");
            }
        }
        /// <summary>
        /// Order puts this element at position 82 in the sequence the XmlSerializer writes and
        /// expects when reading. Once members use Order, the serializer requires it on every
        /// serialized element, so a new element needs its own unused number. Unqualified writes the
        /// element name without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_type");
            }
        }
        /// <summary>
        /// Must be set to true together with an assignment to
        /// bar_size_designation_unsymmetrical_bottom_side_calculated_type, or that element is left
        /// out of the XML even though the property holds a value. After deserialization it reports
        /// whether the element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified");
            }
        }
        /// <summary>
        /// Diameter for the unsymmetrical bottom side at element 83. The setter stores any double,
        /// including negative or NaN values, without a range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public double bar_diameter_unsymmetrical_bottom_side {
            get {
                return this.bar_diameter_unsymmetrical_bottom_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side");
            }
        }
        /// <summary>
        /// Paired flag for element 83. A diameter of 0 with this flag false is not written at all,
        /// but the same 0 with the flag true is written. This is how an explicit zero differs from
        /// an absent value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_sideSpecified");
            }
        }
        /// <summary>
        /// Calculated counterpart of the diameter at element 84, kept in its own field. Nothing
        /// here derives it from bar_diameter_unsymmetrical_bottom_side or the other way round, so
        /// the two can differ.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
        public double bar_diameter_unsymmetrical_bottom_side_calculated {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_calculatedField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_calculated");
            }
        }
        /// <summary>
        /// Specified flag for the calculated diameter. Reading XML that contains element 84 turns
        /// it on, so a round trip keeps the element's presence.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_calculatedSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_calculatedSpecified");
            }
        }
        /// <summary>
        /// Boolean at element 85. On its own it cannot show whether false was chosen or the element
        /// was missing; the paired Specified flag records that.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_enabled {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_enabled");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_enabledSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_enabledSpecified");
            }
        }
        /// <summary>
        /// String elements such as this one at 86 have no Specified flag. The XmlSerializer omits
        /// the element when the property is null and writes it, possibly empty, otherwise, so null
        /// is the way to leave it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public string bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type");
            }
        }
        /// <summary>
        /// Lower bound at element 87, a double with its own flag. The setter does not compare it
        /// with the maximum at element 89, so a minimum above the maximum is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
        public double bar_diameter_unsymmetrical_bottom_side_auto_minimum {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_minimumField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_minimum");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_minimumSpecified");
            }
        }
        /// <summary>
        /// Upper-bound designation string at element 88, the counterpart of the string at 86. Null
        /// omits it from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
        public string bar_size_designation_unsymmetrical_bottom_side_auto_maximum_type {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_maximum_type");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
        public double bar_diameter_unsymmetrical_bottom_side_auto_maximum {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_maximumField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_maximum");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_maximumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_maximumSpecified");
            }
        }
        /// <summary>
        /// Switch at element 90, placed next to the diameter list at 91. The setters keep the two
        /// independent: turning the switch on does not fill or clear the list, and setting the list
        /// does not turn the switch on.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabled");
            }
        }
        /// <summary>
        /// Flag for the switch at element 90. While it is false the switch is not written, so a
        /// reader of that XML gets no value for it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledSpecified");
            }
        }
        /// <summary>
        /// Serialized form of the int array below. The explicit element name makes the XML element
        /// carry the array's name at Order 91, while this string property has no backing field of
        /// its own and no Specified flag. On read, the serializer passes the element text to the
        /// setter. If the element is absent, the setter is not called and the array keeps what it
        /// held.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
            get {
                // A null array and a zero-length array both give string.Empty, so the serializer
                // gets an empty string rather than null. Otherwise the integers are joined by
                // single spaces: an array of 10, 12 and 16 gives "10 12 16".
                if ((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField != null) 
                            && (0 < this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField.Length)) {
                    return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null becomes an empty string so the Split below cannot throw. An empty string
                // splits into one empty token that fails to parse, which leaves an empty array
                // rather than null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> bar_diameter_unsymmetrical_bottom_side_auto_diameterss = new System.Collections.Generic.List<int>();
                // Only single spaces separate tokens. "10  12" gives the tokens "10", "" and "12",
                // and the parse below drops the empty middle token. Tabs or line breaks between
                // numbers are not separators, so two numbers split by a line break stay one token
                // that fails to parse.
                foreach (string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string_item in value.Split(' ')) {
                    int temp;
                    // int.TryParse uses NumberStyles.Integer with the current culture. A token
                    // like "+8" is accepted, while "12.5", "1,000", "abc" or a value beyond
                    // int.MaxValue is skipped with no error. So "8 x 12.5 16" becomes 8 and 16.
                    if (int.TryParse(bar_diameter_unsymmetrical_bottom_side_auto_diameters_string_item, out temp)) {
                        bar_diameter_unsymmetrical_bottom_side_auto_diameterss.Add(temp);
                    }
                }
                // The field is replaced by a new array built from the parsed tokens. The previous
                // array is not modified, so any reference a caller kept to it still shows the old
                // diameters.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = bar_diameter_unsymmetrical_bottom_side_auto_diameterss.ToArray();
                // The name passed to RaisePropertyChanged is the int array property's, not this
                // string property's, because both read and write the same field. Listeners
                // watching bar_diameter_unsymmetrical_bottom_side_auto_diameters therefore also
                // hear of changes made while XML is read.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML, so only the joined string above is serialized.
        /// The setter stores the given array reference itself, null included. Later writes into
        /// that array's items raise no notification and appear only at the next serialization, when
        /// the string getter joins the field again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_bottom_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Integer element 92 with its own Specified flag. The setter accepts any int, and nothing
        /// here compares it with the top-side or bottom-side priority.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
        public int bar_diameter_unsymmetrical_bottom_side_auto_priority {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_priorityField;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// Start of the top-side group. Elements 93 through 104 follow, member for member, the same
        /// layout as the bottom-side group at 105 through 116.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public double bar_size_designation_top_side {
            get {
                return this.bar_size_designation_top_sideField;
            }
            set {
                this.bar_size_designation_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side");
            }
        }
        
        /// <summary>
        /// Controls whether element 93 is written. Assigning a size designation while this stays
        /// false produces no element, and a read that finds element 93 sets it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_top_sideSpecified {
            get {
                return this.bar_size_designation_top_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_top_sideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
        public bar_size_designation_top_side_calculated_type bar_size_designation_top_side_calculated_type {
            get {
                return this.bar_size_designation_top_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_calculated_type");
            }
        }
        
        /// <summary>
        /// Lets element 94 be left out. Like every flag in this group, it changes only through its
        /// own setter or the serializer, never through the value setters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_top_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_top_side_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_top_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_calculated_typeSpecified");
            }
        }
        
        /// <summary>
        /// Top-side diameter at element 95, stored exactly as given, with no rounding and no range
        /// check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
        public double bar_diameter_top_side {
            get {
                return this.bar_diameter_top_sideField;
            }
            set {
                this.bar_diameter_top_sideField = value;
                this.RaisePropertyChanged("bar_diameter_top_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_sideSpecified {
            get {
                return this.bar_diameter_top_sideFieldSpecified;
            }
            set {
                this.bar_diameter_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// Element 96 holds a separate calculated diameter. Writing bar_diameter_top_side does not
        /// update it, so the two values are read back independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
        public double bar_diameter_top_side_calculated {
            get {
                return this.bar_diameter_top_side_calculatedField;
            }
            set {
                this.bar_diameter_top_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_side_calculatedSpecified {
            get {
                return this.bar_diameter_top_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_top_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_side_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// Switch at element 97. These setters do not make the minimum, maximum and list values
        /// that follow depend on it; they accept all of them whatever the switch is set to.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
        public bool bar_diameter_top_side_auto_enabled {
            get {
                return this.bar_diameter_top_side_auto_enabledField;
            }
            set {
                this.bar_diameter_top_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_side_auto_enabledSpecified {
            get {
                return this.bar_diameter_top_side_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_top_side_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// The designation strings at 98 and 100 sit before the numeric bounds at 99 and 101. Each
        /// string is omitted from the XML when null because it has no flag, while the doubles
        /// depend on their flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public string bar_size_designation_top_side_auto_minimum_type {
            get {
                return this.bar_size_designation_top_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// The top-side minimum at element 99 and maximum at 101 are stored independently. For
        /// example, a minimum of 20 with a maximum of 12 is kept, and written that way when both
        /// flags are set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
        public double bar_diameter_top_side_auto_minimum {
            get {
                return this.bar_diameter_top_side_auto_minimumField;
            }
            set {
                this.bar_diameter_top_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_top_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_top_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public string bar_size_designation_top_side_auto_maximum_type {
            get {
                return this.bar_size_designation_top_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_top_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_auto_maximum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
        public double bar_diameter_top_side_auto_maximum {
            get {
                return this.bar_diameter_top_side_auto_maximumField;
            }
            set {
                this.bar_diameter_top_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_side_auto_maximumSpecified {
            get {
                return this.bar_diameter_top_side_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_top_side_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Because of their Order values, element 102 is written before the list at 103, so a
        /// reader of the XML meets the switch first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public bool bar_diameter_top_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_top_side_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_top_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_side_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_top_side_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_top_side_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Same string bridge as for the unsymmetrical bottom side, writing element 103 under the
        /// array's name. For an array of 8 and 10 the getter returns "8 10", and setting "8 10 x"
        /// stores a new two-item array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string bar_diameter_top_side_auto_diameters_string {
            get {
                // A null array and an empty array both come out as string.Empty. Feeding that
                // result back through this property gives an empty array, not null.
                if ((this.bar_diameter_top_side_auto_diametersField != null) 
                            && (0 < this.bar_diameter_top_side_auto_diametersField.Length)) {
                    return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null input is treated as no text and gives an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> bar_diameter_top_side_auto_diameterss = new System.Collections.Generic.List<int>();
                // A leading or trailing space adds an empty token that is then skipped, so " 8 10
                // " still gives 8 and 10.
                foreach (string bar_diameter_top_side_auto_diameters_string_item in value.Split(' ')) {
                    int temp;
                    if (int.TryParse(bar_diameter_top_side_auto_diameters_string_item, out temp)) {
                        bar_diameter_top_side_auto_diameterss.Add(temp);
                    }
                }
                // A freshly built array is assigned, so parsing never alters an array that a
                // caller passed earlier through bar_diameter_top_side_auto_diameters.
                this.bar_diameter_top_side_auto_diametersField = bar_diameter_top_side_auto_diameterss.ToArray();
                // Reported under the array property's name, the same name its own setter uses.
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// XmlIgnore leaves this array to be serialized through the string property. The array is
        /// kept by reference, so a caller that later edits its items changes what the next
        /// serialization writes, with no notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_top_side_auto_diameters {
            get {
                return this.bar_diameter_top_side_auto_diametersField;
            }
            set {
                this.bar_diameter_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Top-side priority at element 104, the last element of the top-side group. Its flag must
        /// be true for it to be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public int bar_diameter_top_side_auto_priority {
            get {
                return this.bar_diameter_top_side_auto_priorityField;
            }
            set {
                this.bar_diameter_top_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_top_side_auto_prioritySpecified {
            get {
                return this.bar_diameter_top_side_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_top_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// Bottom-side group, elements 105 through 116, in the same order and with the same flag
        /// pairing as the top side.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        public double bar_size_designation_bottom_side {
            get {
                return this.bar_size_designation_bottom_sideField;
            }
            set {
                this.bar_size_designation_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side");
            }
        }
        
        /// <summary>
        /// Element 105 appears in the XML only while this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_bottom_sideSpecified {
            get {
                return this.bar_size_designation_bottom_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Element 106. When building an object for serialization, set it together with its
        /// Specified flag below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public bar_size_designation_bottom_side_calculated_type bar_size_designation_bottom_side_calculated_type {
            get {
                return this.bar_size_designation_bottom_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_calculated_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_bottom_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_bottom_side_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_bottom_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_calculated_typeSpecified");
            }
        }
        
        /// <summary>
        /// Bottom-side diameter at element 107, a double the setter does not validate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public double bar_diameter_bottom_side {
            get {
                return this.bar_diameter_bottom_sideField;
            }
            set {
                this.bar_diameter_bottom_sideField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_sideSpecified {
            get {
                return this.bar_diameter_bottom_sideFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Element 108 keeps the calculated bottom-side diameter in its own field. These accessors
        /// do not link it to element 107.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public double bar_diameter_bottom_side_calculated {
            get {
                return this.bar_diameter_bottom_side_calculatedField;
            }
            set {
                this.bar_diameter_bottom_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_side_calculatedSpecified {
            get {
                return this.bar_diameter_bottom_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// Element 109. False and absent look the same here until the paired flag is checked.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public bool bar_diameter_bottom_side_auto_enabled {
            get {
                return this.bar_diameter_bottom_side_auto_enabledField;
            }
            set {
                this.bar_diameter_bottom_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_side_auto_enabledSpecified {
            get {
                return this.bar_diameter_bottom_side_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_side_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Minimum designation string at 110. It has no flag, so null is what removes it from the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public string bar_size_designation_bottom_side_auto_minimum_type {
            get {
                return this.bar_size_designation_bottom_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_bottom_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// Elements 111 and 113 store the lower and upper bound doubles without comparing them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public double bar_diameter_bottom_side_auto_minimum {
            get {
                return this.bar_diameter_bottom_side_auto_minimumField;
            }
            set {
                this.bar_diameter_bottom_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_bottom_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Maximum designation string at 112, handled like the one at 110.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public string bar_size_designation_bottom_side_auto_maximum_type {
            get {
                return this.bar_size_designation_bottom_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_bottom_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_maximum_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public double bar_diameter_bottom_side_auto_maximum {
            get {
                return this.bar_diameter_bottom_side_auto_maximumField;
            }
            set {
                this.bar_diameter_bottom_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_side_auto_maximumSpecified {
            get {
                return this.bar_diameter_bottom_side_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_side_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Switch at 114 for the diameter list at 115. Neither setter changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public bool bar_diameter_bottom_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_bottom_side_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_bottom_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_side_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_bottom_side_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_side_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// String form of the bottom-side array at element 115, named after the array. On output,
        /// 12, 16 and 20 become "12 16 20". On input, every space-separated token that parses as an
        /// int is kept in order, duplicates included, so "12 12 16" gives three items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string bar_diameter_bottom_side_auto_diameters_string {
            get {
                // Null and empty arrays both give string.Empty, never null.
                if ((this.bar_diameter_bottom_side_auto_diametersField != null) 
                            && (0 < this.bar_diameter_bottom_side_auto_diametersField.Length)) {
                    return string.Join(" ", this.bar_diameter_bottom_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> bar_diameter_bottom_side_auto_diameterss = new System.Collections.Generic.List<int>();
                // Any token that int.TryParse rejects is dropped, including numbers too large for
                // an int such as "3000000000".
                foreach (string bar_diameter_bottom_side_auto_diameters_string_item in value.Split(' ')) {
                    int temp;
                    if (int.TryParse(bar_diameter_bottom_side_auto_diameters_string_item, out temp)) {
                        bar_diameter_bottom_side_auto_diameterss.Add(temp);
                    }
                }
                // Replaces the field with a new array and leaves the old one untouched.
                this.bar_diameter_bottom_side_auto_diametersField = bar_diameter_bottom_side_auto_diameterss.ToArray();
                // Uses the array property's name so that listeners on the int array learn of
                // changes made through the text.
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Not serialized directly; the string property above writes it. Assigning null here is
        /// allowed, and that property reads it back as string.Empty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_bottom_side_auto_diameters {
            get {
                return this.bar_diameter_bottom_side_auto_diametersField;
            }
            set {
                this.bar_diameter_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Bottom-side priority at element 116, which closes the bottom-side group. It is stored
        /// with no range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        public int bar_diameter_bottom_side_auto_priority {
            get {
                return this.bar_diameter_bottom_side_auto_priorityField;
            }
            set {
                this.bar_diameter_bottom_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_bottom_side_auto_prioritySpecified {
            get {
                return this.bar_diameter_bottom_side_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_bottom_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// The uniformly surrounding group starts at element 117 with the size designation, a
        /// double with its flag, followed by the calculated type at 118.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public double bar_size_designation_uniformly_surrounding {
            get {
                return this.bar_size_designation_uniformly_surroundingField;
            }
            set {
                this.bar_size_designation_uniformly_surroundingField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding");
            }
        }
        
        /// <summary>
        /// Decides whether element 117 is written. Reading XML that contains the element sets this
        /// to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_uniformly_surroundingSpecified {
            get {
                return this.bar_size_designation_uniformly_surroundingFieldSpecified;
            }
            set {
                this.bar_size_designation_uniformly_surroundingFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surroundingSpecified");
            }
        }
        
        /// <summary>
        /// Element 118, the highest Order value among these members, so its element comes last in
        /// this sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public bar_size_designation_uniformly_surrounding_calculated_type bar_size_designation_uniformly_surrounding_calculated_type {
            get {
                return this.bar_size_designation_uniformly_surrounding_calculated_typeField;
            }
            set {
                this.bar_size_designation_uniformly_surrounding_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_type");
            }
        }
    }
}
