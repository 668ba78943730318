/*
 * Holds a group of reinforcement settings that XmlSerializer maps to XML elements at Order 119 to
 * 159, covering diameters, size designations, auto-selection limits, priorities, corner options
 * and reinforcement areas. Each property stores its value in a backing field and then calls
 * RaisePropertyChanged. Value-type members are paired with an XmlIgnore'd flag whose name ends in
 * Specified; the serializer writes the element only when that flag is true. Setting a value does
 * not set its flag, so a caller must assign the value and then set the flag to true. Each integer
 * diameter list lives in an int[] but travels through a string companion that joins the numbers
 * with spaces and splits them again on read.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_representative_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double bar_diameter_uniformly_surrounding {
            // Returns whatever the backing field holds. That is either the last assigned value or
            // the value read from XML, and it comes back unchanged, with no unit conversion or
            // rounding.
            get {
                return this.bar_diameter_uniformly_surroundingField;
            }
            // Assigns and notifies, but leaves bar_diameter_uniformly_surroundingSpecified as it
            // is. A caller building XML must also set that flag to true, or XmlSerializer leaves
            // out the Order=119 element and the new diameter is never transmitted.
            set {
                this.bar_diameter_uniformly_surroundingField = value;
                // No comparison with the old value comes first, so assigning the value already
                // held still raises a notification.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surroundingSpecified {
            // XmlSerializer finds this flag through its naming convention, and XmlIgnore keeps the
            // flag out of the XML. While it is false, the bar_diameter_uniformly_surrounding
            // element is skipped on write.
            get {
                return this.bar_diameter_uniformly_surroundingFieldSpecified;
            }
            // During deserialization XmlSerializer sets this flag to true when the element is
            // present. After a read, this lets code tell a transmitted 0 apart from a value that
            // never came.
            set {
                this.bar_diameter_uniformly_surroundingFieldSpecified = value;
                // The flag change is reported under its own name, ending in Specified, and is
                // separate from the notification for the diameter itself.
                this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double bar_diameter_uniformly_surrounding_calculated {
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedField;
            }
            // Kept in its own field next to bar_diameter_uniformly_surrounding. Nothing in this
            // class copies one into the other, so writing one leaves the other as it was.
            set {
                this.bar_diameter_uniformly_surrounding_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_calculatedSpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_uniformly_surrounding_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public bool bar_diameter_uniformly_surrounding_auto_enabled {
            // For a bool, leaving the element out is not the same as sending false. A false
            // reaches the XML only when bar_diameter_uniformly_surrounding_auto_enabledSpecified
            // is true; otherwise the element is absent.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_enabledSpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string bar_size_designation_uniformly_surrounding_auto_minimum_type {
            // This string has no Specified partner. XmlSerializer leaves it out only when the
            // field is null and writes it otherwise, even when the string is empty, so null is the
            // way to omit it.
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
            }
            set {
                // The text is stored exactly as given, with no parsing or lookup here, and the
                // notification follows.
                this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double bar_diameter_uniformly_surrounding_auto_minimum {
            // Stored apart from bar_size_designation_uniformly_surrounding_auto_minimum_type. No
            // code in this class derives either one from the other, so a caller that changes one
            // must set the other itself if the two must match.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_minimumField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_minimumSpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
        public string bar_size_designation_uniformly_surrounding_auto_maximum_type {
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_uniformly_surrounding_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public double bar_diameter_uniformly_surrounding_auto_maximum {
            // No range check ties the maximum to the minimum. For example, a minimum of 20 and a
            // maximum of 12 are both stored and serialized exactly as given.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_maximumField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_maximumSpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public bool bar_diameter_uniformly_surrounding_auto_diameters_enabled {
            // This flag is its own element at Order=126, apart from the list at Order=127.
            // Assigning it does not touch the list, and the list element is written whether or not
            // this flag is set.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_uniformly_surrounding_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public string bar_diameter_uniformly_surrounding_auto_diameters_string {
            // This string form is what XmlSerializer actually reads and writes, under the element
            // name bar_diameter_uniformly_surrounding_auto_diameters. The int[] property of that
            // name is ignored by the serializer, and both share one field.
            get {
                // A null array gives an empty string, not null. Because the getter never returns
                // null, this element is always written, and an empty list produces an empty
                // element.
                if ((this.bar_diameter_uniformly_surrounding_auto_diametersField != null)) {
                    // Example: the array {12, 16, 20} becomes "12 16 20", with one space between
                    // items and none at either end. An empty array also gives an empty string
                    // through string.Join.
                    return string.Join(" ", this.bar_diameter_uniformly_surrounding_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            // XmlSerializer calls this setter with the element text during a read. Code can also
            // call it directly with a list of whole numbers separated by spaces.
            set {
                // Null is turned into an empty string so that the parse below yields an empty
                // array instead of failing. After a null assignment the array property therefore
                // holds int[0], not null.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Only the plain space character separates items, so consecutive spaces produce
                // empty tokens. For example, "12  16" splits into "12", "", "16", and the empty
                // token is dropped below, leaving {12, 16}.
                string[] stringValues = value.Split(' ');
                System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
                foreach (string item in stringValues) {
                    int num;
                    // Tokens that do not parse as Int32 are skipped without an exception. For
                    // example, "12 x 3000000000 -8" stores {12, -8}: x is not a number and
                    // 3000000000 is larger than int.MaxValue. Duplicates such as "12 12" are kept,
                    // in the order they appear.
                    if (int.TryParse(item, out num)) {
                        valueList.Add(num);
                    }
                }
                // The new array replaces the old one entirely. Previous entries are discarded, not
                // merged, on every assignment.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = valueList.ToArray();
                // The notification uses the array property's name, not this string property's
                // name. Listeners therefore see one name whichever of the two properties was
                // assigned.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_uniformly_surrounding_auto_diameters {
            // Returns the stored array itself. Writing to its elements changes what the string
            // getter serializes next but raises no notification, so assign a new array when
            // listeners must be told.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diametersField;
            }
            set {
                // Null is stored as null here, unlike through the string setter. The string getter
                // then reports an empty string, so an XML round trip turns null into int[0].
                this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public int bar_diameter_uniformly_surrounding_auto_priority {
            // A plain int stored and serialized at Order=128 with its own Specified flag. This
            // class does not interpret the number or compare it with other priorities.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_prioritySpecified {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public double bar_size_designation_line {
            // This designation is a double, not a string like the designation members with names
            // ending in _type. XmlSerializer writes doubles in culture-invariant form, so a
            // decimal point is used whatever the machine's locale.
            get {
                return this.bar_size_designation_lineField;
            }
            set {
                this.bar_size_designation_lineField = value;
                this.RaisePropertyChanged("bar_size_designation_line");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_lineSpecified {
            get {
                return this.bar_size_designation_lineFieldSpecified;
            }
            set {
                this.bar_size_designation_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public bar_size_designation_line_calculated_type bar_size_designation_line_calculated_type {
            // Holds a value of type bar_size_designation_line_calculated_type. Like the numeric
            // members, it is written only while its Specified partner is true.
            get {
                return this.bar_size_designation_line_calculated_typeField;
            }
            set {
                this.bar_size_designation_line_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_line_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_line_calculated_typeSpecified {
            get {
                return this.bar_size_designation_line_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_line_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_line_calculated_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public double bar_diameter_line {
            // Independent of bar_size_designation_line above. Neither setter updates the other
            // member, so a diameter and a designation can be sent together or on their own.
            get {
                return this.bar_diameter_lineField;
            }
            set {
                this.bar_diameter_lineField = value;
                this.RaisePropertyChanged("bar_diameter_line");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_lineSpecified {
            get {
                return this.bar_diameter_lineFieldSpecified;
            }
            set {
                this.bar_diameter_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
        public double bar_diameter_line_calculated {
            // The calculated line diameter is a separate element at Order=132. It is stored the
            // same way as the user-set bar_diameter_line, and neither feeds the other here.
            get {
                return this.bar_diameter_line_calculatedField;
            }
            set {
                this.bar_diameter_line_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_line_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_line_calculatedSpecified {
            get {
                return this.bar_diameter_line_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_line_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_line_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
        public bool bar_diameter_line_auto_enabled {
            // Gated by bar_diameter_line_auto_enabledSpecified. Setting this to true without that
            // flag sends nothing, and the receiver then keeps whatever value it already had or its
            // default.
            get {
                return this.bar_diameter_line_auto_enabledField;
            }
            set {
                this.bar_diameter_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_line_auto_enabledSpecified {
            get {
                return this.bar_diameter_line_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_line_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
        public string bar_size_designation_line_auto_minimum_type {
            // Like the other _type strings, it has no Specified flag. Assigning null removes the
            // element from the output, while an empty string still writes an empty element.
            get {
                return this.bar_size_designation_line_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_line_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_line_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=135)]
        public double bar_diameter_line_auto_minimum {
            get {
                return this.bar_diameter_line_auto_minimumField;
            }
            set {
                this.bar_diameter_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_line_auto_minimumSpecified {
            get {
                return this.bar_diameter_line_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_line_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=136)]
        public string bar_size_designation_line_auto_maximum_type {
            get {
                return this.bar_size_designation_line_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_line_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_line_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
        public double bar_diameter_line_auto_maximum {
            // Stored as given with its own Specified flag. No check here relates it to
            // bar_diameter_line_auto_minimum or to the entries in
            // bar_diameter_line_auto_diameters.
            get {
                return this.bar_diameter_line_auto_maximumField;
            }
            set {
                this.bar_diameter_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_line_auto_maximumSpecified {
            get {
                return this.bar_diameter_line_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_line_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=138)]
        public bool bar_diameter_line_auto_diameters_enabled {
            get {
                return this.bar_diameter_line_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_line_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_line_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_line_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_line_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_line_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=139)]
        public string bar_diameter_line_auto_diameters_string {
            // The same join and split rules as the uniformly surrounding list apply here, under
            // element bar_diameter_line_auto_diameters at Order=139. For example, the array {8,
            // 10, 12} is written as "8 10 12".
            get {
                if ((this.bar_diameter_line_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_line_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Text made only of spaces, such as "   ", also ends up as an empty array, because
                // every token it splits into is empty and fails to parse.
                if ((value == null)) {
                    value = string.Empty;
                }
                string[] stringValues = value.Split(' ');
                System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
                foreach (string item in stringValues) {
                    int num;
                    // A leading sign still parses: "+10 -10" stores {10, -10}. A token such as
                    // "10.5" fails integer parsing and is dropped, so "8 10.5 12" stores {8, 12}.
                    if (int.TryParse(item, out num)) {
                        valueList.Add(num);
                    }
                }
                // The old list is replaced by the parsed result, even when every token failed and
                // the result is empty.
                this.bar_diameter_line_auto_diametersField = valueList.ToArray();
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_line_auto_diameters {
            // Shares its field with bar_diameter_line_auto_diameters_string. Any array placed here
            // is exactly what the string getter joins on the next serialization.
            get {
                return this.bar_diameter_line_auto_diametersField;
            }
            set {
                this.bar_diameter_line_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        public int bar_diameter_line_auto_priority {
            // Stored at Order=140 with a Specified flag. Its value is carried, not evaluated, by
            // this class.
            get {
                return this.bar_diameter_line_auto_priorityField;
            }
            set {
                this.bar_diameter_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_line_auto_prioritySpecified {
            get {
                return this.bar_diameter_line_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_line_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=141)]
        public double bar_size_designation_single {
            // A double designation with a Specified flag, laid out at Order=141 in the same way as
            // the line designation at Order=129.
            get {
                return this.bar_size_designation_singleField;
            }
            set {
                this.bar_size_designation_singleField = value;
                this.RaisePropertyChanged("bar_size_designation_single");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_singleSpecified {
            get {
                return this.bar_size_designation_singleFieldSpecified;
            }
            set {
                this.bar_size_designation_singleFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_singleSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=142)]
        public bar_size_designation_single_calculated_type bar_size_designation_single_calculated_type {
            // A value of type bar_size_designation_single_calculated_type, gated by
            // bar_size_designation_single_calculated_typeSpecified at write time.
            get {
                return this.bar_size_designation_single_calculated_typeField;
            }
            set {
                this.bar_size_designation_single_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_single_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_single_calculated_typeSpecified {
            get {
                return this.bar_size_designation_single_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_single_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_single_calculated_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=143)]
        public double bar_diameter_single {
            // The user-set single-bar diameter at Order=143. It is kept apart from
            // bar_diameter_single_calculated at Order=144, and neither setter touches the other.
            get {
                return this.bar_diameter_singleField;
            }
            set {
                this.bar_diameter_singleField = value;
                this.RaisePropertyChanged("bar_diameter_single");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_singleSpecified {
            get {
                return this.bar_diameter_singleFieldSpecified;
            }
            set {
                this.bar_diameter_singleFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_singleSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=144)]
        public double bar_diameter_single_calculated {
            get {
                return this.bar_diameter_single_calculatedField;
            }
            set {
                this.bar_diameter_single_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_single_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_single_calculatedSpecified {
            get {
                return this.bar_diameter_single_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_single_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_single_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=145)]
        public bool bar_diameter_single_auto_enabled {
            // To send this flag, also set bar_diameter_single_auto_enabledSpecified to true. On
            // read, the serializer sets that flag itself whenever the element is present.
            get {
                return this.bar_diameter_single_auto_enabledField;
            }
            set {
                this.bar_diameter_single_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_single_auto_enabledSpecified {
            get {
                return this.bar_diameter_single_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_single_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=146)]
        public string bar_size_designation_single_auto_minimum_type {
            get {
                return this.bar_size_designation_single_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_single_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_single_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=147)]
        public double bar_diameter_single_auto_minimum {
            // A double bound with its own Specified flag. The matching string
            // bar_size_designation_single_auto_minimum_type has none and is left out only when it
            // is null.
            get {
                return this.bar_diameter_single_auto_minimumField;
            }
            set {
                this.bar_diameter_single_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_single_auto_minimumSpecified {
            get {
                return this.bar_diameter_single_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_single_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=148)]
        public string bar_size_designation_single_auto_maximum_type {
            get {
                return this.bar_size_designation_single_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_single_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_single_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=149)]
        public double bar_diameter_single_auto_maximum {
            get {
                return this.bar_diameter_single_auto_maximumField;
            }
            set {
                this.bar_diameter_single_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_single_auto_maximumSpecified {
            get {
                return this.bar_diameter_single_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_single_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=150)]
        public bool bar_diameter_single_auto_diameters_enabled {
            get {
                return this.bar_diameter_single_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_single_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_single_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_single_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_single_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_single_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=151)]
        public string bar_diameter_single_auto_diameters_string {
            // Serialized as bar_diameter_single_auto_diameters at Order=151. An array that is null
            // or empty yields an empty string, so the element is still present but carries no
            // text.
            get {
                if ((this.bar_diameter_single_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_single_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                // Example: "6  8 10 " splits into "6", "", "8", "10", "". The two empty tokens
                // fail to parse, leaving {6, 8, 10}.
                string[] stringValues = value.Split(' ');
                System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
                foreach (string item in stringValues) {
                    int num;
                    if (int.TryParse(item, out num)) {
                        valueList.Add(num);
                    }
                }
                // Always assigns a fresh array. A reference to the previous array obtained earlier
                // through the int[] property no longer reflects the stored list.
                this.bar_diameter_single_auto_diametersField = valueList.ToArray();
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_single_auto_diameters {
            get {
                return this.bar_diameter_single_auto_diametersField;
            }
            set {
                // Assigning here raises the same notification name as the string setter does, so
                // listeners need not watch both properties.
                this.bar_diameter_single_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
        public int bar_diameter_single_auto_priority {
            // Stored at Order=152 with its own Specified flag, and it follows the same rules as
            // the other priorities in this class.
            get {
                return this.bar_diameter_single_auto_priorityField;
            }
            set {
                this.bar_diameter_single_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_single_auto_prioritySpecified {
            get {
                return this.bar_diameter_single_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_single_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=153)]
        public string bar_size_designation_corner_type {
            // Corner bars have a string type member with no Specified flag, so null leaves it out.
            // The double bar_diameter_corner that follows it does need
            // bar_diameter_cornerSpecified.
            get {
                return this.bar_size_designation_corner_typeField;
            }
            set {
                this.bar_size_designation_corner_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_corner_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=154)]
        public double bar_diameter_corner {
            get {
                return this.bar_diameter_cornerField;
            }
            set {
                this.bar_diameter_cornerField = value;
                this.RaisePropertyChanged("bar_diameter_corner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_cornerSpecified {
            get {
                return this.bar_diameter_cornerFieldSpecified;
            }
            set {
                this.bar_diameter_cornerFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_cornerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=155)]
        public double base_diamter_reduced_multi_edit {
            // Stored and serialized at Order=155 with its own Specified flag. Nothing else in this
            // class reads it.
            get {
                return this.base_diamter_reduced_multi_editField;
            }
            set {
                this.base_diamter_reduced_multi_editField = value;
                this.RaisePropertyChanged("base_diamter_reduced_multi_edit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool base_diamter_reduced_multi_editSpecified {
            get {
                return this.base_diamter_reduced_multi_editFieldSpecified;
            }
            set {
                this.base_diamter_reduced_multi_editFieldSpecified = value;
                this.RaisePropertyChanged("base_diamter_reduced_multi_editSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=156)]
        public bool corner_reinforcement_enabled {
            // Not consulted by bar_count_corner or bar_diameter_corner. All three are serialized
            // independently, so setting this to false does not suppress the corner count or the
            // corner diameter.
            get {
                return this.corner_reinforcement_enabledField;
            }
            set {
                this.corner_reinforcement_enabledField = value;
                this.RaisePropertyChanged("corner_reinforcement_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool corner_reinforcement_enabledSpecified {
            get {
                return this.corner_reinforcement_enabledFieldSpecified;
            }
            set {
                this.corner_reinforcement_enabledFieldSpecified = value;
                this.RaisePropertyChanged("corner_reinforcement_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=157)]
        public double reinforcement_area_symmetrical {
            // The three reinforcement areas at Order 157 to 159 are plain doubles, each with its
            // own Specified flag. None of them is computed from the bar counts or diameters here.
            get {
                return this.reinforcement_area_symmetricalField;
            }
            set {
                this.reinforcement_area_symmetricalField = value;
                this.RaisePropertyChanged("reinforcement_area_symmetrical");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_symmetricalSpecified {
            get {
                return this.reinforcement_area_symmetricalFieldSpecified;
            }
            set {
                this.reinforcement_area_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_symmetricalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=158)]
        public double reinforcement_area_unsymmetrical_at_side {
            // Set on its own. Assigning it does not clear reinforcement_area_symmetrical, so if
            // the receiver needs only one, the other's Specified flag must be false.
            get {
                return this.reinforcement_area_unsymmetrical_at_sideField;
            }
            set {
                this.reinforcement_area_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_at_sideSpecified {
            get {
                return this.reinforcement_area_unsymmetrical_at_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_unsymmetrical_at_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
        public double reinforcement_area_unsymmetrical_top_side {
            // The last element in this sequence, at Order=159. A new element appended after it
            // needs an Order above 159 to be written after it.
            get {
                return this.reinforcement_area_unsymmetrical_top_sideField;
            }
            set {
                this.reinforcement_area_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_top_sideSpecified {
            get {
                return this.reinforcement_area_unsymmetrical_top_sideFieldSpecified;
            }
            // Like the other flags, setting this raises a change notification but does not change
            // the area value itself.
            set {
                this.reinforcement_area_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_sideSpecified");
            }
        }
    }
}
