/*
 * Holds counts, sizes, diameters and automatic-selection settings as an object that XmlSerializer
 * can read and write and that raises PropertyChanged on each change. Each public property wraps a
 * private backing field, and each setter stores the new value and then calls RaisePropertyChanged
 * with a literal name, even when the value is unchanged. Value-typed elements have a companion
 * bool ending in Specified. That flag is marked XmlIgnore and decides whether the element is
 * written, so callers must set both the value and its flag. The Order numbers fix each element's
 * position in the serialized sequence. Two integer lists reach XML through string properties that
 * join and parse space-separated tokens.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified {
            // XmlSerializer checks this flag before writing
            // bar_count_uniformly_surrounding_auto_minimum and leaves the element out while it is
            // false. When it reads the element back, the serializer sets the flag to true.
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                // Setting the flag does not touch the value field. A flag set to true with a value
                // that was never assigned writes the int default, 0.
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            // The value and its Specified flag are independent. Assigning 7 here leaves
            // bar_count_uniformly_surrounding_auto_maximumSpecified false, so no element is
            // written until that flag is set as well.
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            set {
                // The field is stored before the notification, so a PropertyChanged handler that
                // reads the property back sees the new value.
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                // The name passed is a literal string that must match the property name exactly; a
                // renamed property with an unchanged string would notify listeners under the old
                // name.
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_maximumSpecified {
            get {
                // Returns only the stored flag. Nothing here derives it from whether the value
                // differs from its default.
                return this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified;
            }
            set {
                // A change to the flag raises its own notification under the Specified name,
                // separate from the value's notification.
                this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int bar_count_uniformly_surrounding_auto_increment {
            // Returns the stored increment as it is; no range check applies, so zero or negative
            // values come back exactly as assigned.
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementField;
            }
            set {
                // Any int is accepted, including 0 and negative numbers, and would be serialized
                // unchanged once the Specified flag is true.
                this.bar_count_uniformly_surrounding_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_increment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_incrementSpecified {
            get {
                // Defaults to false like every bool field, so a new object writes no increment
                // element until this flag is set.
                return this.bar_count_uniformly_surrounding_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_incrementSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public int bar_count_uniformly_surrounding_auto_priority {
            // Priority is kept as a plain int. This class does not compare it with the other
            // priority properties or enforce any ordering among them.
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityField;
            }
            set {
                // The setter raises PropertyChanged even when the new value equals the old one, so
                // listeners may receive repeated notifications for the same number.
                this.bar_count_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_prioritySpecified {
            get {
                // The serializer also uses this flag on reading: it is true only if the priority
                // element appeared in the input.
                return this.bar_count_uniformly_surrounding_auto_priorityFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public int bar_count_line {
            // Order=47 places this element directly after the priority element at 46.
            // XmlSerializer requires every serialized member of a type to carry a distinct Order
            // once any of them uses one.
            get {
                return this.bar_count_lineField;
            }
            set {
                // The count is stored without checks; a negative count is kept and written as
                // given.
                this.bar_count_lineField = value;
                this.RaisePropertyChanged("bar_count_line");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_lineSpecified {
            get {
                // When this flag is false, bar_count_line is omitted from the XML even if a
                // nonzero count was assigned. For example, setting 5 without setting the flag
                // writes nothing.
                return this.bar_count_lineFieldSpecified;
            }
            set {
                this.bar_count_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public int bar_count_line_calculated {
            // The getter returns whatever was last assigned or deserialized; it does not recompute
            // the value from the other counts.
            get {
                return this.bar_count_line_calculatedField;
            }
            set {
                // The setter accepts any int, so this value can be overwritten directly by callers
                // just like the input count.
                this.bar_count_line_calculatedField = value;
                this.RaisePropertyChanged("bar_count_line_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_calculatedSpecified {
            get {
                // Without this flag a deserialized object cannot tell an absent
                // bar_count_line_calculated element from one that held 0.
                return this.bar_count_line_calculatedFieldSpecified;
            }
            set {
                this.bar_count_line_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public bool bar_count_line_auto_enabled {
            // A bool element still needs its Specified flag, because false and an absent element
            // would otherwise look the same. With the flag false nothing is written; with it true,
            // the element is written as false or true.
            get {
                return this.bar_count_line_auto_enabledField;
            }
            set {
                // The backing field is assigned before the notification, like every other setter
                // here.
                this.bar_count_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_enabledSpecified {
            get {
                // Returns true after deserialization only if the enabled element was present,
                // whatever its value.
                return this.bar_count_line_auto_enabledFieldSpecified;
            }
            set {
                this.bar_count_line_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public int bar_count_line_auto_minimum {
            // The minimum is stored on its own; nothing here checks it against
            // bar_count_line_auto_maximum, so a minimum of 10 with a maximum of 4 is kept as
            // given.
            get {
                return this.bar_count_line_auto_minimumField;
            }
            set {
                // Notification uses the exact property name, so a binding to
                // bar_count_line_auto_minimum refreshes after this assignment.
                this.bar_count_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_minimumSpecified {
            get {
                // Must be set to true by the caller, or by the serializer on reading, for the
                // minimum to be written.
                return this.bar_count_line_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public int bar_count_line_auto_maximum {
            // The maximum is returned as stored, with no clamping against the minimum or the
            // count.
            get {
                return this.bar_count_line_auto_maximumField;
            }
            set {
                // An assignment here does not change bar_count_line_auto_maximumSpecified, so it
                // does not by itself make the element appear in the output.
                this.bar_count_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_maximumSpecified {
            get {
                return this.bar_count_line_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public int bar_count_line_auto_increment {
            // Returns the stored step as it is. How it is used when counts are chosen is not
            // decided in this class.
            get {
                return this.bar_count_line_auto_incrementField;
            }
            set {
                // Stores any int, including 0, without validation.
                this.bar_count_line_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_line_auto_increment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_incrementSpecified {
            get {
                return this.bar_count_line_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_line_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_incrementSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public int bar_count_line_auto_priority {
            // Returns the priority for line counts as stored; it is independent of the priority
            // for uniformly surrounding counts.
            get {
                return this.bar_count_line_auto_priorityField;
            }
            set {
                // Raises the notification after the store, so observers see the updated priority.
                this.bar_count_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_line_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_prioritySpecified {
            get {
                // Independent of bar_count_line_auto_enabledSpecified; each element in this group
                // is included or left out by its own flag.
                return this.bar_count_line_auto_priorityFieldSpecified;
            }
            set {
                this.bar_count_line_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public int bar_count_corner {
            // Returns the corner count as stored; no relation to the other counts is enforced
            // here.
            get {
                return this.bar_count_cornerField;
            }
            set {
                // Any int is accepted, and it is written only when bar_count_cornerSpecified is
                // true.
                this.bar_count_cornerField = value;
                this.RaisePropertyChanged("bar_count_corner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_cornerSpecified {
            get {
                // False by default, so a freshly created object writes no corner element.
                return this.bar_count_cornerFieldSpecified;
            }
            set {
                this.bar_count_cornerFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_cornerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public double bar_size_designation_symmetrical {
            // This designation is held as a double, unlike the string-typed *_type designations
            // further on. It is serialized as a number, not as text.
            get {
                return this.bar_size_designation_symmetricalField;
            }
            set {
                // Stores the double as given; NaN or infinity are not rejected by this setter.
                this.bar_size_designation_symmetricalField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetricalSpecified {
            get {
                // Set by XmlSerializer when the designation element is read, so it also records
                // whether the input contained one.
                return this.bar_size_designation_symmetricalFieldSpecified;
            }
            set {
                this.bar_size_designation_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_symmetricalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public bar_size_designation_symmetrical_calculated_type bar_size_designation_symmetrical_calculated_type {
            // Returns the stored value of the generated type
            // bar_size_designation_symmetrical_calculated_type; it is written only when its
            // Specified flag is true.
            get {
                return this.bar_size_designation_symmetrical_calculated_typeField;
            }
            set {
                // The value is stored without checks and then announced under the property name.
                this.bar_size_designation_symmetrical_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetrical_calculated_typeSpecified {
            get {
                // Like the numeric flags, this one defaults to false, which keeps the element out
                // of the output.
                return this.bar_size_designation_symmetrical_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public double bar_diameter_symmetrical {
            // Returns the requested diameter as stored. The separately stored calculated diameter
            // follows below at Order 58.
            get {
                return this.bar_diameter_symmetricalField;
            }
            set {
                // Stores the double unchanged; units or valid ranges are not checked here.
                this.bar_diameter_symmetricalField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetricalSpecified {
            get {
                return this.bar_diameter_symmetricalFieldSpecified;
            }
            set {
                this.bar_diameter_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetricalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public double bar_diameter_symmetrical_calculated {
            // Returns the stored calculated diameter; assigning bar_diameter_symmetrical does not
            // update this value.
            get {
                return this.bar_diameter_symmetrical_calculatedField;
            }
            set {
                // Any double is accepted, and it is written only while
                // bar_diameter_symmetrical_calculatedSpecified is true.
                this.bar_diameter_symmetrical_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_calculatedSpecified {
            get {
                return this.bar_diameter_symmetrical_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public bool bar_diameter_symmetrical_auto_enabled {
            // Returns the stored switch; this class does not make any other property depend on it.
            get {
                return this.bar_diameter_symmetrical_auto_enabledField;
            }
            set {
                // Changing the switch does not clear or reset the minimum, maximum or diameter
                // list that follow.
                this.bar_diameter_symmetrical_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_enabledSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public string bar_size_designation_symmetrical_auto_minimum_type {
            // String elements have no Specified companion. XmlSerializer omits the element when
            // the field is null and writes it, even if empty, otherwise, so null is the only way
            // to leave it out.
            get {
                return this.bar_size_designation_symmetrical_auto_minimum_typeField;
            }
            set {
                // A null value is stored as null and raises the notification like any other value.
                this.bar_size_designation_symmetrical_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double bar_diameter_symmetrical_auto_minimum {
            // Returns the stored minimum; nothing here checks it against
            // bar_diameter_symmetrical_auto_maximum.
            get {
                return this.bar_diameter_symmetrical_auto_minimumField;
            }
            set {
                // Stores the double unchanged; the paired minimum-type string is neither read nor
                // altered.
                this.bar_diameter_symmetrical_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_minimumSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public string bar_size_designation_symmetrical_auto_maximum_type {
            // Returns the stored text. Like the minimum type, it is left out of the XML only while
            // it is null.
            get {
                return this.bar_size_designation_symmetrical_auto_maximum_typeField;
            }
            set {
                // The assignment is not checked against any list of allowed values.
                this.bar_size_designation_symmetrical_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public double bar_diameter_symmetrical_auto_maximum {
            // Returns the stored maximum diameter as assigned or deserialized.
            get {
                return this.bar_diameter_symmetrical_auto_maximumField;
            }
            set {
                // The setter does not compare the new maximum with the minimum at Order 61.
                this.bar_diameter_symmetrical_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_maximumSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public bool bar_diameter_symmetrical_auto_diameters_enabled {
            // Returns the stored switch for the explicit diameter list that follows at Order 65.
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledField;
            }
            set {
                // Changing this switch leaves the stored diameter array untouched.
                this.bar_diameter_symmetrical_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_symmetrical_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string bar_diameter_symmetrical_auto_diameters_string {
            // Produces the serialized text by joining the stored array with single spaces: [8, 10,
            // 12] becomes "8 10 12". This string property, not the int[] one, is what
            // XmlSerializer writes under the element name bar_diameter_symmetrical_auto_diameters.
            get {
                // A null array yields an empty string instead of null. Because of this, the
                // element is always written, possibly empty, and there is no Specified flag to
                // suppress it.
                if ((this.bar_diameter_symmetrical_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_symmetrical_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // A null assignment is treated as empty text, so the split below always has input.
                // Reading an empty element therefore stores a zero-length array, not null: a null
                // array is written as empty and read back as [].
                if ((value == null)) {
                    value = string.Empty;
                }
                // A new list is built on each assignment, so the previous contents are replaced,
                // not appended to.
                System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
                // The text is split on single spaces only. "8  10" gives an empty middle token,
                // and "" gives one empty token; neither parses, so both are skipped.
                foreach (string item in value.Split(' ')) {
                    int parsed;
                    // Tokens that are not whole int values are dropped silently. For example, "8 x
                    // 12" stores [8, 12], and "8.5" is discarded, not rounded.
                    if (int.TryParse(item, out parsed)) {
                        result.Add(parsed);
                    }
                }
                // The field receives a new array built from the parsed list, so it never shares
                // storage with the incoming text or the list.
                this.bar_diameter_symmetrical_auto_diametersField = result.ToArray();
                // The notification uses the array property's name, not the _string name. Listeners
                // bound to bar_diameter_symmetrical_auto_diameters therefore see changes made
                // through either property.
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_symmetrical_auto_diameters {
            // The getter returns the stored array instance itself. Changing its elements alters
            // this object's state without any PropertyChanged notification, and the change shows
            // up in the joined string on the next read.
            get {
                return this.bar_diameter_symmetrical_auto_diametersField;
            }
            set {
                // The reference is stored as given and may be null. A null array is written as an
                // empty element by the string property above.
                this.bar_diameter_symmetrical_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public int bar_diameter_symmetrical_auto_priority {
            // Returns the stored priority for the diameter selection; it is separate from both
            // bar-count priorities.
            get {
                return this.bar_diameter_symmetrical_auto_priorityField;
            }
            set {
                // Stores any int and then notifies under the property name.
                this.bar_diameter_symmetrical_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_prioritySpecified {
            get {
                // Stays false until set by a caller or by deserialization of a priority element.
                return this.bar_diameter_symmetrical_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public string bar_size_designation_unsymmetrical_at_side_type {
            // Another string designation without a Specified flag. Assigning null is what keeps
            // the element out of the XML.
            get {
                return this.bar_size_designation_unsymmetrical_at_side_typeField;
            }
            set {
                // Empty text is not null, so assigning "" still produces an empty element in the
                // output.
                this.bar_size_designation_unsymmetrical_at_side_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_at_side_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public double bar_diameter_unsymmetrical_at_side {
            // Returns the stored diameter for the side bars; it is not linked to the symmetrical
            // diameter values above.
            get {
                return this.bar_diameter_unsymmetrical_at_sideField;
            }
            set {
                // Stores the double unchanged; the separate at-side type string is not consulted.
                this.bar_diameter_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_at_sideSpecified {
            get {
                // Must be true for bar_diameter_unsymmetrical_at_side to appear in the output.
                return this.bar_diameter_unsymmetrical_at_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public double bar_size_designation_unsymmetrical_top_side {
            // This top-side designation is a double, serialized as a number like
            // bar_size_designation_symmetrical.
            get {
                return this.bar_size_designation_unsymmetrical_top_sideField;
            }
            set {
                // The value is stored and announced; its Specified flag is left as it was.
                this.bar_size_designation_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_top_sideSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public bar_size_designation_unsymmetrical_top_side_calculated_type bar_size_designation_unsymmetrical_top_side_calculated_type {
            // Returns the stored value of the generated type
            // bar_size_designation_unsymmetrical_top_side_calculated_type; it is written only when
            // its Specified flag is set.
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeField;
            }
            set {
                // No validation; whatever value is assigned is stored and reported.
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_top_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public double bar_diameter_unsymmetrical_top_side {
            // Returns the requested top-side diameter; the calculated one at Order 72 is stored
            // separately.
            get {
                return this.bar_diameter_unsymmetrical_top_sideField;
            }
            set {
                // Assigning here does not update bar_diameter_unsymmetrical_top_side_calculated.
                this.bar_diameter_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public double bar_diameter_unsymmetrical_top_side_calculated {
            // Returns the stored calculated top-side diameter, exactly as last assigned or read
            // from XML.
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedField;
            }
            set {
                // Writable like any input value, so it is replaced when a caller assigns a new
                // number.
                this.bar_diameter_unsymmetrical_top_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_calculatedSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabled {
            // Returns the stored switch for automatic top-side diameters; nothing here reads it.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledField;
            }
            set {
                // Toggling it leaves the top-side minimum, maximum and diameter list unchanged.
                this.bar_diameter_unsymmetrical_top_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabledSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string bar_size_designation_unsymmetrical_top_side_auto_minimum_type {
            // Text element without a Specified flag; null leaves it out and any other string,
            // including "", writes it.
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public double bar_diameter_unsymmetrical_top_side_auto_minimum {
            // Returns the stored top-side minimum; it is not checked against the top-side maximum
            // at Order 77.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumField;
            }
            set {
                // Stores the double as given, then notifies under the property name.
                this.bar_diameter_unsymmetrical_top_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public string bar_size_designation_unsymmetrical_top_side_auto_maximum_type {
            // Returns the stored text for the top-side maximum type; only null keeps it out of the
            // XML.
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_maximum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public double bar_diameter_unsymmetrical_top_side_auto_maximum {
            // Returns the stored top-side maximum diameter.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumField;
            }
            set {
                // Accepts any double, including values below the top-side minimum.
                this.bar_diameter_unsymmetrical_top_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_maximumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabled {
            // Returns the stored switch for the explicit top-side diameter list at Order 79.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField;
            }
            set {
                // The switch and the list are stored independently; turning the switch off does
                // not clear the array.
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string bar_diameter_unsymmetrical_top_side_auto_diameters_string {
            // Works like the symmetrical list: [6, 8] is written as "6 8" under the element name
            // bar_diameter_unsymmetrical_top_side_auto_diameters.
            get {
                // When the array is null, the empty string returned here still causes an empty
                // element to be written.
                if ((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null)) {
                    return string.Join(" ", this.bar_diameter_unsymmetrical_top_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null becomes empty text, so a missing value leads to a zero-length array, not
                // null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
                // Only a space separates tokens. "6,8" stays one token and fails to parse, so the
                // whole value ends up as an empty array.
                foreach (string item in value.Split(' ')) {
                    int parsed;
                    // A leading sign is accepted, so "-4" is stored as -4. Anything int.TryParse
                    // rejects is skipped without error.
                    if (int.TryParse(item, out parsed)) {
                        result.Add(parsed);
                    }
                }
                // Replaces the stored array with a new one on every assignment, including when the
                // parsed numbers are the same as before.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = result.ToArray();
                // Announces the change under the int[] property's name, keeping string-based and
                // array-based updates on one notification.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            // Returns the stored instance directly; in-place edits by the caller raise no
            // notification.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                // Stores the caller's array reference and notifies. The string property above
                // serializes it on the next write.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public int bar_diameter_unsymmetrical_top_side_auto_priority {
            // Returns the stored top-side priority; no ordering against the other priorities is
            // enforced.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityField;
            }
            set {
                // Any int is accepted and written once its Specified flag is true.
                this.bar_diameter_unsymmetrical_top_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_prioritySpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public double bar_size_designation_unsymmetrical_bottom_side {
            // The bottom-side designation is also a double and follows the same value-plus-flag
            // pattern as the top side.
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideField;
            }
            set {
                // Stores the value without touching
                // bar_size_designation_unsymmetrical_bottom_sideSpecified.
                this.bar_size_designation_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified {
            get {
                // Defaults to false, so the bottom-side designation is written only after the
                // caller or the deserializer sets this flag.
                return this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified = value;
                // Raises its own notification under the Specified name, separate from the
                // notification for the designation value.
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_sideSpecified");
            }
        }
    }
}
