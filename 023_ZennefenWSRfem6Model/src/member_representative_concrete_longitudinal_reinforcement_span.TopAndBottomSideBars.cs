/*
 * Holds span-level longitudinal reinforcement settings in a form the .NET XmlSerializer can read
 * and write, grouped as unsymmetrical bottom side, top side and bottom side values followed by the
 * start of a uniformly surrounding group. Every property keeps its value in a private backing
 * field and passes its own name to RaisePropertyChanged after each store, so the class can report
 * edits through INotifyPropertyChanged. Most value-type members have a companion bool ending in
 * Specified that XmlSerializer uses to decide whether the element is written and to record whether
 * it was read. Each of the three integer diameter lists is exposed twice: as an int array for
 * code, and as a space-separated string that is the form actually serialized. The Order values fix
 * the element sequence from 82 to 118.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_type {
            // Returns the backing field unchanged. XmlSerializer calls this getter when writing,
            // but emits the element only while the matching Specified flag is true, so a value
            // stored here with the flag left false never reaches the XML.
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
            }
            set {
                // The field is stored before RaisePropertyChanged runs, so anything that reacts to
                // the notification and reads this property back already sees the new value. There
                // is no comparison with the old value, so assigning the same value again still
                // raises the notification.
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified {
            // XmlSerializer treats a public bool named after a member plus the suffix Specified as
            // that member's presence flag. XmlIgnore keeps the flag itself out of the XML, so it
            // exists only as a switch for the element declared just above it.
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
            }
            set {
                // When reading, XmlSerializer sets this flag to true if the element appears in the
                // input. If the element is absent, the flag keeps its field default of false,
                // which is how a reader tells an omitted value apart from a default value.
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified = value;
                // The raised name includes the Specified suffix, so listeners receive presence
                // changes as a separate notification from value changes on the property itself.
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public double bar_diameter_unsymmetrical_bottom_side {
            // A double field defaults to 0. While bar_diameter_unsymmetrical_bottom_sideSpecified
            // is false, that 0 means the element was neither read nor will be written, not that a
            // zero value was supplied.
            get {
                return this.bar_diameter_unsymmetrical_bottom_sideField;
            }
            set {
                // Setting this property does not set its Specified flag. For example, assigning
                // 0.02 and then serializing writes no bar_diameter_unsymmetrical_bottom_side
                // element unless bar_diameter_unsymmetrical_bottom_sideSpecified is also set to
                // true.
                this.bar_diameter_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                // Clearing this flag to false drops the element on the next serialization even
                // though the stored double is kept, so a later true brings back the same value.
                this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=84)]
        public double bar_diameter_unsymmetrical_bottom_side_calculated {
            // The calculated value is a separate field from
            // bar_diameter_unsymmetrical_bottom_side. Writing one of them never changes the other,
            // and each has its own Specified flag.
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_calculatedField;
            }
            set {
                // No range or sign check is made, so negative values, NaN and infinity are stored
                // and would be serialized as given.
                this.bar_diameter_unsymmetrical_bottom_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_calculatedSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified;
            }
            set {
                // Follows the same presence rule as the other flags: true when read from XML, and
                // required to be true before XmlSerializer writes the calculated diameter.
                this.bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=85)]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_enabled {
            // For a bool, false as a value and false because nothing was read look identical here.
            // Only bar_diameter_unsymmetrical_bottom_side_auto_enabledSpecified separates the two
            // cases.
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_enabledField;
            }
            set {
                // Storing true does not by itself make the element appear in the output. The
                // companion Specified flag has to be true as well.
                this.bar_diameter_unsymmetrical_bottom_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_enabled");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public string bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type {
            // A string has no Specified companion. XmlSerializer omits a null reference element
            // when writing and writes an empty element for string.Empty, so null and "" produce
            // different XML.
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField;
            }
            set {
                // Any text is accepted without validation or trimming, and null is stored as null
                // rather than being converted to an empty string.
                this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=87)]
        public double bar_diameter_unsymmetrical_bottom_side_auto_minimum {
            // Held as a double independent of
            // bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type. The two properties
            // serialize as neighbouring elements at Order 86 and 87, but nothing keeps them
            // consistent with each other.
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_minimumField;
            }
            set {
                // No check ties this minimum to
                // bar_diameter_unsymmetrical_bottom_side_auto_maximum, so a minimum larger than
                // the maximum is stored as given.
                this.bar_diameter_unsymmetrical_bottom_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified;
            }
            set {
                // The minimum is written only while this flag is true. Deserialization sets it to
                // true when the minimum element is present.
                this.bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=88)]
        public string bar_size_designation_unsymmetrical_bottom_side_auto_maximum_type {
            // Like the minimum type string, this element is controlled only by null: a null value
            // leaves it out of the XML entirely.
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
        public double bar_diameter_unsymmetrical_bottom_side_auto_maximum {
            // Stored without validation against the minimum. The element sits at Order 89,
            // directly after its designation string at Order 88.
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_maximumField;
            }
            set {
                // As with every setter here, the notification fires even when the new value equals
                // the old one.
                this.bar_diameter_unsymmetrical_bottom_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabled {
            // Read by XmlSerializer at Order 90, just before the diameter list. Nothing in this
            // property ties the flag to whether the list below has any entries.
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField;
            }
            set {
                // Does not clear, fill or check
                // bar_diameter_unsymmetrical_bottom_side_auto_diameters; the flag and the list
                // change independently.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabled");
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
            // This string property is what XmlSerializer reads and writes under the element name
            // bar_diameter_unsymmetrical_bottom_side_auto_diameters, while the int array version
            // is marked XmlIgnore. The serialized form is therefore one space-separated list of
            // integers.
            get {
                if ((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField != null)) {
                    // string.Join puts one space between elements. For example, an array of 12, 16
                    // and 20 becomes "12 16 20", and an empty array becomes "".
                    return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
                }
                // A null array also yields "", so this getter never returns null and the element
                // is always written, as an empty element when there are no values.
                return string.Empty;
            }
            set {
                // A null input is treated like an empty string, so the result is an empty array
                // rather than a null field.
                if ((value == null)) {
                    value = string.Empty;
                }
                // A new list is built on every assignment, so the array created here never shares
                // storage with any earlier array held in the field.
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                // Splitting on a single space turns repeated, leading or trailing spaces into
                // empty tokens. For example, " 8  10" gives "", "8", "" and "10".
                foreach (string item in value.Split(' ')) {
                    int val;
                    // Tokens that int.TryParse rejects are skipped without any error: empty
                    // tokens, decimals such as "1.5", words, and numbers outside the int range. In
                    // the example above, the input " 8  10" ends up as the array 8, 10.
                    // Tab-separated numbers form one token that fails to parse and is lost.
                    if (int.TryParse(item, out val)) {
                        values.Add(val);
                    }
                }
                // The field always receives a non-null array here. A null array that is serialized
                // and read back therefore returns as an empty array.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = values.ToArray();
                // The raised name is that of the int array property, not of this string property,
                // so both ways of setting the list produce the same notification.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_bottom_side_auto_diameters {
            get {
                // Returns the stored array reference itself. Changing its elements in place alters
                // what the string property will serialize, without any notification.
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
            }
            set {
                // The caller's array is stored by reference without copying, and null is accepted.
                // Null is later written as an empty element by the string property.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
        public int bar_diameter_unsymmetrical_bottom_side_auto_priority {
            // An int defaulting to 0. The priority element is written only when
            // bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified is true.
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_priorityField;
            }
            set {
                // Any int is accepted, including negatives. No ordering or uniqueness against
                // other priority values is checked.
                this.bar_diameter_unsymmetrical_bottom_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified;
            }
            set {
                // Set to true by XmlSerializer when a priority element is read. Code that builds
                // this object for output must set it itself.
                this.bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public double bar_size_designation_top_side {
            // Begins the top side group at Order 93. The group repeats the unsymmetrical bottom
            // layout of designation, calculated type, diameter, calculated diameter and automatic
            // settings, with Orders 93 to 104. Unlike the unsymmetrical group's calculated type,
            // this designation is a double.
            get {
                return this.bar_size_designation_top_sideField;
            }
            set {
                // Stored as a double with no conversion or rounding. Like the other doubles, it
                // needs bar_size_designation_top_sideSpecified set to true before it is written.
                this.bar_size_designation_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_top_sideSpecified {
            get {
                return this.bar_size_designation_top_sideFieldSpecified;
            }
            set {
                // Presence flag for the top side designation. Setting it to false omits the
                // element on the next write but keeps the stored double.
                this.bar_size_designation_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_top_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
        public bar_size_designation_top_side_calculated_type bar_size_designation_top_side_calculated_type {
            // The value's type is bar_size_designation_top_side_calculated_type, and XmlSerializer
            // writes it in whatever form that type defines, only when its Specified flag is true.
            get {
                return this.bar_size_designation_top_side_calculated_typeField;
            }
            set {
                // This calculated designation is independent of bar_size_designation_top_side;
                // writing one does not update the other.
                this.bar_size_designation_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_calculated_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
        public double bar_diameter_top_side {
            // Top side diameter, defaulting to 0 and serialized at Order 95 only with
            // bar_diameter_top_sideSpecified set to true.
            get {
                return this.bar_diameter_top_sideField;
            }
            set {
                // No unit conversion or range check is made; the double is stored as passed.
                this.bar_diameter_top_sideField = value;
                this.RaisePropertyChanged("bar_diameter_top_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
        public double bar_diameter_top_side_calculated {
            get {
                return this.bar_diameter_top_side_calculatedField;
            }
            set {
                // The calculated top diameter is a field of its own. Setting bar_diameter_top_side
                // leaves it unchanged.
                this.bar_diameter_top_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_calculated");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
        public bool bar_diameter_top_side_auto_enabled {
            get {
                return this.bar_diameter_top_side_auto_enabledField;
            }
            set {
                // Stored and notified like the other bools. Its element at Order 97 depends on
                // bar_diameter_top_side_auto_enabledSpecified.
                this.bar_diameter_top_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_enabled");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public string bar_size_designation_top_side_auto_minimum_type {
            get {
                return this.bar_size_designation_top_side_auto_minimum_typeField;
            }
            set {
                // Null omits the element and "" writes an empty one, since this string has no
                // Specified flag.
                this.bar_size_designation_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
        public double bar_diameter_top_side_auto_minimum {
            get {
                return this.bar_diameter_top_side_auto_minimumField;
            }
            set {
                // The top side minimum, written at Order 99 while its Specified flag is true.
                this.bar_diameter_top_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public string bar_size_designation_top_side_auto_maximum_type {
            get {
                return this.bar_size_designation_top_side_auto_maximum_typeField;
            }
            set {
                // Follows the same null rule as the top side minimum type string at Order 98.
                this.bar_size_designation_top_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
        public double bar_diameter_top_side_auto_maximum {
            get {
                return this.bar_diameter_top_side_auto_maximumField;
            }
            set {
                // Not compared with bar_diameter_top_side_auto_minimum, so the pair can hold any
                // two values.
                this.bar_diameter_top_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public bool bar_diameter_top_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_top_side_auto_diameters_enabledField;
            }
            set {
                // Independent of the contents of bar_diameter_top_side_auto_diameters, like its
                // unsymmetrical bottom counterpart.
                this.bar_diameter_top_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string bar_diameter_top_side_auto_diameters_string {
            // Serialized under the name bar_diameter_top_side_auto_diameters at Order 103, while
            // the int array is XmlIgnore.
            get {
                if ((this.bar_diameter_top_side_auto_diametersField != null)) {
                    // An array of 10 and 12 is written as "10 12". Null and an empty array both
                    // give "".
                    return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Converts null to an empty string so that the split below always has input and
                // produces an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                foreach (string item in value.Split(' ')) {
                    int val;
                    // Invalid tokens are dropped without an error. For example, "10 x 12" gives 10
                    // and 12, and "-4" is kept as -4.
                    if (int.TryParse(item, out val)) {
                        values.Add(val);
                    }
                }
                // Replaces the field with a new, never-null array, even when no token parsed.
                this.bar_diameter_top_side_auto_diametersField = values.ToArray();
                // Uses the int array's property name, the same name its own setter raises.
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_top_side_auto_diameters {
            get {
                // No copy is made; callers receive the stored reference.
                return this.bar_diameter_top_side_auto_diametersField;
            }
            set {
                // Stores the given array reference, null included. Only this assignment raises a
                // notification; later in-place edits to the array do not.
                this.bar_diameter_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public int bar_diameter_top_side_auto_priority {
            get {
                return this.bar_diameter_top_side_auto_priorityField;
            }
            set {
                // Written at Order 104 only when bar_diameter_top_side_auto_prioritySpecified is
                // true; the int default is 0.
                this.bar_diameter_top_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_priority");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        public double bar_size_designation_bottom_side {
            // Starts the bottom side group at Order 105, which runs through priority at Order 116
            // in the same arrangement as the top side group.
            get {
                return this.bar_size_designation_bottom_sideField;
            }
            set {
                // The double is stored as passed, and bar_size_designation_bottom_sideSpecified
                // must be true for it to be written.
                this.bar_size_designation_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public bar_size_designation_bottom_side_calculated_type bar_size_designation_bottom_side_calculated_type {
            get {
                return this.bar_size_designation_bottom_side_calculated_typeField;
            }
            set {
                // XmlSerializer writes this calculated designation at Order 106 only when
                // bar_size_designation_bottom_side_calculated_typeSpecified is true.
                this.bar_size_designation_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_calculated_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public double bar_diameter_bottom_side {
            get {
                return this.bar_diameter_bottom_sideField;
            }
            set {
                // Bottom side diameter, separate from the unsymmetrical bottom side diameter at
                // Order 83. Changing one leaves the other as it was.
                this.bar_diameter_bottom_sideField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public double bar_diameter_bottom_side_calculated {
            get {
                return this.bar_diameter_bottom_side_calculatedField;
            }
            set {
                // The calculated bottom diameter is not derived from bar_diameter_bottom_side
                // here; it is whatever was last assigned or read.
                this.bar_diameter_bottom_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_calculated");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public bool bar_diameter_bottom_side_auto_enabled {
            get {
                return this.bar_diameter_bottom_side_auto_enabledField;
            }
            set {
                // The automatic flag for the bottom side, written at Order 109 while its Specified
                // flag is true.
                this.bar_diameter_bottom_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_enabled");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public string bar_size_designation_bottom_side_auto_minimum_type {
            get {
                return this.bar_size_designation_bottom_side_auto_minimum_typeField;
            }
            set {
                // A null value leaves this element out of the XML; any other string, even an empty
                // one, is written.
                this.bar_size_designation_bottom_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public double bar_diameter_bottom_side_auto_minimum {
            get {
                return this.bar_diameter_bottom_side_auto_minimumField;
            }
            set {
                // Written at Order 111 under the control of
                // bar_diameter_bottom_side_auto_minimumSpecified.
                this.bar_diameter_bottom_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public string bar_size_designation_bottom_side_auto_maximum_type {
            get {
                return this.bar_size_designation_bottom_side_auto_maximum_typeField;
            }
            set {
                // Follows the same null rule as the minimum type string, at Order 112.
                this.bar_size_designation_bottom_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_bottom_side_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public double bar_diameter_bottom_side_auto_maximum {
            get {
                return this.bar_diameter_bottom_side_auto_maximumField;
            }
            set {
                // Not checked against the bottom side minimum, and written only with its Specified
                // flag set to true.
                this.bar_diameter_bottom_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public bool bar_diameter_bottom_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_bottom_side_auto_diameters_enabledField;
            }
            set {
                // Changing this flag leaves bar_diameter_bottom_side_auto_diameters untouched.
                this.bar_diameter_bottom_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string bar_diameter_bottom_side_auto_diameters_string {
            // The bottom side list is serialized through this string, under the name
            // bar_diameter_bottom_side_auto_diameters at Order 115.
            get {
                if ((this.bar_diameter_bottom_side_auto_diametersField != null)) {
                    // Joins the stored integers with single spaces, for example 14 and 25 become
                    // "14 25".
                    return string.Join(" ", this.bar_diameter_bottom_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null is treated as an empty string, so the field ends up as an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                // The split is on a single space only, so runs of spaces leave empty tokens that
                // the parse step discards.
                foreach (string item in value.Split(' ')) {
                    int val;
                    // Values that overflow int, such as "3000000000", fail to parse and are
                    // silently left out.
                    if (int.TryParse(item, out val)) {
                        values.Add(val);
                    }
                }
                // The field always ends up non-null after this setter, whatever the input.
                this.bar_diameter_bottom_side_auto_diametersField = values.ToArray();
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_bottom_side_auto_diameters {
            get {
                // Returns the same array instance that is stored in the field.
                return this.bar_diameter_bottom_side_auto_diametersField;
            }
            set {
                // The reference is kept as given. Assigning null here still serializes as an empty
                // element through the string property.
                this.bar_diameter_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        public int bar_diameter_bottom_side_auto_priority {
            get {
                return this.bar_diameter_bottom_side_auto_priorityField;
            }
            set {
                // Written at Order 116 only when bar_diameter_bottom_side_auto_prioritySpecified
                // is true.
                this.bar_diameter_bottom_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_priority");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public double bar_size_designation_uniformly_surrounding {
            // Opens the uniformly surrounding group at Order 117, with a double designation like
            // the top and bottom side groups.
            get {
                return this.bar_size_designation_uniformly_surroundingField;
            }
            set {
                // Needs bar_size_designation_uniformly_surroundingSpecified set to true to be
                // written, just as the other double values do.
                this.bar_size_designation_uniformly_surroundingField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public bar_size_designation_uniformly_surrounding_calculated_type bar_size_designation_uniformly_surrounding_calculated_type {
            get {
                return this.bar_size_designation_uniformly_surrounding_calculated_typeField;
            }
            set {
                // The last element in this class, at Order 118, written only while its Specified
                // flag is true.
                this.bar_size_designation_uniformly_surrounding_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_uniformly_surrounding_calculated_typeSpecified {
            get {
                return this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;
            }
            set {
                // Set to true by XmlSerializer when the element is read, and cleared only by code;
                // it is the final presence flag in the Order sequence.
                this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_typeSpecified");
            }
        }
    }
}
#pragma warning restore
