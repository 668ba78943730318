/*
 * Holds the longitudinal bar settings for uniformly surrounding, line, single and corner bars,
 * plus three reinforcement areas, as a partial data class that XmlSerializer reads and writes.
 * Each property stores into a backing field and then raises a change notification. Each
 * value-typed element has an XmlIgnore'd Specified flag that decides whether the serializer writes
 * it. That flag is set apart from the value, so a caller must set both for the value to appear.
 * The three auto-diameter lists are kept as int arrays but travel in XML as one space-separated
 * string, converted in both directions by a wrapper property. Elements are written in the
 * ascending Order numbers 119 to 159 given here.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class member_set_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double bar_diameter_uniformly_surrounding {
            // Returns the stored value as is. Reading XML that lacks this element leaves the field
            // untouched, so check bar_diameter_uniformly_surroundingSpecified before treating the
            // value as one that was read.
            get {
                return this.bar_diameter_uniformly_surroundingField;
            }
            set {
                // Storing the value does not set bar_diameter_uniformly_surroundingSpecified. If
                // that flag stays false, XmlSerializer leaves this element out, so assigning 12.0
                // here alone writes nothing.
                this.bar_diameter_uniformly_surroundingField = value;
                // The notification follows the field write, so a listener that reads the property
                // gets the new value. The setter does no comparison, so it notifies on every
                // assignment, even one that repeats the current value.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surroundingSpecified {
            // XmlSerializer finds this flag by the Specified suffix on the property name. It reads
            // the flag before writing bar_diameter_uniformly_surrounding and sets it to true when
            // that element is read. XmlIgnore keeps the flag itself out of the XML.
            get {
                return this.bar_diameter_uniformly_surroundingFieldSpecified;
            }
            set {
                // This setter does not touch the diameter field. Clearing the flag keeps the
                // stored diameter but drops it from the next serialized output.
                this.bar_diameter_uniformly_surroundingFieldSpecified = value;
                // The notification name carries the Specified suffix, so listeners watching
                // bar_diameter_uniformly_surrounding get flag changes under a separate name.
                this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double bar_diameter_uniformly_surrounding_calculated {
            // Kept in its own field, with its own element at Order 120 and its own flag. Nothing
            // in this class derives it from bar_diameter_uniformly_surrounding, or the other way
            // round.
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedField;
            }
            set {
                // Writing a value here leaves bar_diameter_uniformly_surrounding unchanged. Each
                // diameter keeps its own notification name.
                this.bar_diameter_uniformly_surrounding_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_calculatedSpecified {
            // The serializer checks this flag for the Order 120 element. It is independent of the
            // flag for the entered diameter at Order 119.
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
            // False is also the bool default, so only
            // bar_diameter_uniformly_surrounding_auto_enabledSpecified shows whether a false was
            // actually read or is meant to be sent.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledField;
            }
            set {
                // Turning this on does not change the minimum, maximum, diameter list or priority
                // stored below. Those keep whatever values they last received.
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
            // This string has no Specified companion. XmlSerializer omits the element when the
            // reference is null and writes an empty element for an empty string, so those two
            // cases differ in the XML.
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
            }
            set {
                // Stored without any check against
                // bar_diameter_uniformly_surrounding_auto_minimum. The type string at Order 122
                // and the numeric minimum at Order 123 are separate values.
                this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double bar_diameter_uniformly_surrounding_auto_minimum {
            // Returns the minimum as stored. Its Specified flag, not a zero value, tells whether
            // it was present in the XML that was read.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_minimumField;
            }
            set {
                // No range is enforced. A negative or zero minimum is stored and serialized the
                // same as any other double.
                this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_minimumSpecified {
            // Must be true for the Order 123 element to be written. Setting the minimum alone does
            // not change this flag.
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
            // Like the minimum type, this string is written whenever it is non-null, with no flag
            // to suppress it.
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
            // Returns the maximum as stored. The value is not kept in step with the minimum or the
            // diameter list.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_maximumField;
            }
            set {
                // No check keeps the maximum at or above the minimum. For example, a minimum of 20
                // and a maximum of 10 are both stored and serialized as given.
                this.bar_diameter_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_maximumSpecified {
            // Read by XmlSerializer before it writes the Order 125 element. Reading XML that
            // contains that element sets it to true.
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
            // Stored apart from bar_diameter_uniformly_surrounding_auto_diameters. Switching it
            // off leaves the diameter list, and its string form in the XML, unchanged.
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
            // Controls only whether the Order 126 bool is written. The diameter list at Order 127
            // has no such flag and is written on every serialization.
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
            // Rebuilds the XML text from the int array on every read. For example, [10, 12, 16]
            // becomes "10 12 16". A null array gives an empty string rather than null, so the
            // element is written, empty, even when no list was ever set.
            get {
                // Without this null check, string.Join would throw ArgumentNullException for a
                // null array.
                if ((this.bar_diameter_uniformly_surrounding_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_uniformly_surrounding_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // A null from the serializer or a caller is treated as an empty string. That
                // yields an empty array, not a null one.
                if ((value == null)) {
                    value = string.Empty;
                }
                // The tokens go into a list first, because how many of them parse is known only
                // after all have been tried.
                System.Collections.Generic.List<int> valueAsList = new System.Collections.Generic.List<int>();
                // Only the space character separates tokens. Two spaces in a row produce an empty
                // token that TryParse rejects, so "10  12" still yields [10, 12]. A tab stays
                // inside a token, so that token fails to parse.
                foreach (string strValue in value.Split(' ')) {
                    int resultValue;
                    // Tokens that fail to parse are dropped without error. These include words,
                    // decimals such as 12.5 and numbers beyond the int range. For example, "8 x
                    // 12.5 16" becomes [8, 16].
                    if (int.TryParse(strValue, out resultValue)) {
                        valueAsList.Add(resultValue);
                    }
                }
                // Always stores a new array, even an empty one, replacing the array object the
                // int[] property returns.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = valueAsList.ToArray();
                // The notification uses the array property's name, not this wrapper's, so
                // listeners see one name whichever form was written.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_uniformly_surrounding_auto_diameters {
            // Returns the stored array itself. Changing its elements changes what the string
            // wrapper will write, without raising any notification.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diametersField;
            }
            set {
                // Unlike the string wrapper, this setter accepts null. After that, the wrapper
                // reads back as an empty string.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public int bar_diameter_uniformly_surrounding_auto_priority {
            // Returns the priority as stored. This class does not bound its range or check it
            // against the other automatic settings.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityField;
            }
            set {
                // Zero is the int default, so a priority of 0 reaches the XML only if
                // bar_diameter_uniformly_surrounding_auto_prioritySpecified is also true.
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
                // Setting this true while the priority field still holds its default writes that
                // default value at Order 128.
                this.bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public double bar_size_designation_line {
            // Despite the designation in its name, this element holds a double. The calculated
            // designation at Order 130 is typed by bar_size_designation_line_calculated_type.
            get {
                return this.bar_size_designation_lineField;
            }
            set {
                // This does not update bar_size_designation_line_calculated_type or
                // bar_diameter_line. Each of the three line values is set on its own.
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
                // Governs the Order 129 element only. The line diameter and the calculated
                // designation each carry their own flag.
                this.bar_size_designation_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public bar_size_designation_line_calculated_type bar_size_designation_line_calculated_type {
            // Returns the calculated designation as stored. As with the doubles, it is written
            // only while bar_size_designation_line_calculated_typeSpecified is true.
            get {
                return this.bar_size_designation_line_calculated_typeField;
            }
            set {
                // The notification name equals the type name here, because the property shares its
                // name with its type.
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
            // Returns the line diameter as stored. When it is read from XML,
            // bar_diameter_lineSpecified shows whether the element was present.
            get {
                return this.bar_diameter_lineField;
            }
            set {
                // Independent of bar_diameter_line_calculated. Writing one leaves the other and
                // its flag as they were.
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
            // The calculated line diameter uses its own element at Order 132 and its own flag. Its
            // value is not derived anywhere in this class.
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
            // As with the surrounding bars, a false here is only meaningful when
            // bar_diameter_line_auto_enabledSpecified is true.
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
            // Written whenever it is non-null. Unlike the numeric minimum at Order 135, there is
            // no flag to hold it back.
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
            // Returns the stored minimum for the line bars. It is independent of the surrounding
            // and single bar minimums.
            get {
                return this.bar_diameter_line_auto_minimumField;
            }
            set {
                // Stored without comparing it to bar_diameter_line_auto_maximum or to the entries
                // of bar_diameter_line_auto_diameters.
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
            // Same handling as the minimum type string: a null omits the element, and an empty
            // string writes an empty one.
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
            // Returns the line maximum as stored, with no ordering against the minimum.
            get {
                return this.bar_diameter_line_auto_maximumField;
            }
            set {
                // Assigning a value does not set bar_diameter_line_auto_maximumSpecified. Both are
                // needed for the Order 137 element to appear.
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
            // Stored apart from the list at Order 139. Turning it off leaves that list in place
            // and in the written XML.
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
            // Serializes the line diameter list the same way as the surrounding one. For example,
            // [8, 10] becomes "8 10", and a null array becomes an empty string.
            get {
                // Guards string.Join against a null array, which would otherwise throw.
                if ((this.bar_diameter_line_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_line_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null input becomes an empty string, so the parse below runs on no tokens and
                // stores an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> valueAsList = new System.Collections.Generic.List<int>();
                // Splits on single spaces only. Leading or trailing spaces produce empty tokens,
                // which are then skipped. For example, " 14 20 " yields [14, 20].
                foreach (string strValue in value.Split(' ')) {
                    int resultValue;
                    // Uses int.TryParse with the current culture and drops any token it rejects.
                    // For example, "25 3000000000" yields [25], because the second number
                    // overflows int.
                    if (int.TryParse(strValue, out resultValue)) {
                        valueAsList.Add(resultValue);
                    }
                }
                // Replaces the stored array with a new one built from the parsed tokens. A caller
                // still holding the old array no longer affects serialization.
                this.bar_diameter_line_auto_diametersField = valueAsList.ToArray();
                // Raised under the array property's name, which matches the name used by the int[]
                // setter below.
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_line_auto_diameters {
            // Hands out the stored array itself. Editing its elements in place changes the next
            // serialized string, but no notification is raised.
            get {
                return this.bar_diameter_line_auto_diametersField;
            }
            set {
                // Accepts any array, including null or one with duplicates, and stores it as
                // given. The string getter then joins whatever is there.
                this.bar_diameter_line_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        public int bar_diameter_line_auto_priority {
            // Returns the line priority as stored. Its Specified flag decides whether it is
            // written.
            get {
                return this.bar_diameter_line_auto_priorityField;
            }
            set {
                // No bounds are checked. Negative priorities are stored and serialized like any
                // other int.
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
            // Like the line designation, this is a double. The calculated designation at Order 142
            // has its own type, bar_size_designation_single_calculated_type.
            get {
                return this.bar_size_designation_singleField;
            }
            set {
                // Stored on its own. Neither bar_diameter_single nor the calculated designation is
                // updated from it.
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
            // Returns the calculated designation for single bars. It is written only while
            // bar_size_designation_single_calculated_typeSpecified is true.
            get {
                return this.bar_size_designation_single_calculated_typeField;
            }
            set {
                // The notification name matches the type name, because the property and its type
                // share a name.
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
            // Returns the single bar diameter as stored. Check bar_diameter_singleSpecified to
            // know whether it came from read XML.
            get {
                return this.bar_diameter_singleField;
            }
            set {
                // Setting this does not set bar_diameter_singleSpecified, so the Order 143 element
                // is still omitted until that flag is true.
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
            // The calculated single diameter is a separate element at Order 144, with no link to
            // the entered diameter in this class.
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
            // False is indistinguishable from the default unless
            // bar_diameter_single_auto_enabledSpecified is checked.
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
            // Written whenever it is non-null. It has no Specified flag, unlike the numeric
            // minimum that follows.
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
            // Returns the single bar minimum. It is independent of the line and surrounding bar
            // minimums.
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
            // The maximum type string follows the same null and empty rules as the minimum type
            // string.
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
            // Returns the single bar maximum. No check keeps it at or above
            // bar_diameter_single_auto_minimum.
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
            // Stored apart from the single diameter list, which is still serialized when this is
            // false.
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
            // Joins the single bar diameters with single spaces. For example, [12, 14, 16] becomes
            // "12 14 16", and a null array becomes an empty string.
            get {
                if ((this.bar_diameter_single_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_single_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // A null value is turned into an empty string, so the result is an empty array
                // rather than null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> valueAsList = new System.Collections.Generic.List<int>();
                // Only the space character splits the text. Any token that int.TryParse rejects is
                // skipped rather than reported.
                foreach (string strValue in value.Split(' ')) {
                    int resultValue;
                    if (int.TryParse(strValue, out resultValue)) {
                        valueAsList.Add(resultValue);
                    }
                }
                // Always stores a newly built array. For example, "12 abc 20" stores [12, 20], and
                // reading the string back gives "12 20".
                this.bar_diameter_single_auto_diametersField = valueAsList.ToArray();
                // Uses the array property's name, so a listener sees the same change name whether
                // the string or the array was set.
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_single_auto_diameters {
            get {
                // Returns the stored array, not a copy. Element changes made through it bypass the
                // setter and its notification.
                return this.bar_diameter_single_auto_diametersField;
            }
            set {
                this.bar_diameter_single_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
        public int bar_diameter_single_auto_priority {
            get {
                return this.bar_diameter_single_auto_priorityField;
            }
            set {
                // Stored without range checks. It is written only when
                // bar_diameter_single_auto_prioritySpecified is true.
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
            // The corner designation is a string with no Specified flag, so it is written whenever
            // it is non-null.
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
            // Returns the corner diameter as stored. corner_reinforcement_enabled does not affect
            // what this returns.
            get {
                return this.bar_diameter_cornerField;
            }
            set {
                // Setting the corner diameter neither turns on corner_reinforcement_enabled nor
                // sets bar_diameter_cornerSpecified.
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
            // Returns the stored value for the element at Order 155. Its presence in XML is
            // governed by base_diamter_reduced_multi_editSpecified.
            get {
                return this.base_diamter_reduced_multi_editField;
            }
            set {
                // Notifies under the name spelled exactly as the property, so listeners must match
                // that spelling.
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
            // Returns the corner flag. A false is only distinguishable from an absent element
            // through corner_reinforcement_enabledSpecified.
            get {
                return this.corner_reinforcement_enabledField;
            }
            set {
                // Switching corner reinforcement off does not clear bar_diameter_corner or its
                // Specified flag. Both keep being serialized as before.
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
            // Returns the symmetrical area as stored. Nothing here checks it against the two
            // unsymmetrical areas at Orders 158 and 159.
            get {
                return this.reinforcement_area_symmetricalField;
            }
            set {
                // Stored as given, including zero or negative values. It reaches the XML only with
                // reinforcement_area_symmetricalSpecified set.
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
            // Returns the area for the side named in the property, which is independent of the top
            // side value.
            get {
                return this.reinforcement_area_unsymmetrical_at_sideField;
            }
            set {
                // Writing this area does not change reinforcement_area_symmetrical. The three
                // areas are never combined or recalculated here.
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
            // Returns the top side area. This is the last element in the Order sequence, at 159.
            get {
                return this.reinforcement_area_unsymmetrical_top_sideField;
            }
            set {
                // Like the other areas, it is written only if its Specified flag is set. For
                // example, assigning 5.2 alone leaves the element out.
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
            set {
                // Setting the flag true with an unassigned field writes whatever value the field
                // currently holds.
                this.reinforcement_area_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_sideSpecified");
            }
        }
    }
}
