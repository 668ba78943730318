/*
 * Holds part of a serializable reinforcement item: settings for the uniformly surrounding, line,
 * single and corner bar groups, plus several reinforcement area values. Every property stores into
 * its backing field and then calls RaisePropertyChanged with a name string, whether or not the
 * value changed. Every double, int, bool and enum element has a bool companion ending in
 * Specified. XmlSerializer reads that companion to decide whether to write the element, and sets
 * it when it reads one, so callers must set both. Each group's auto-diameter list is held as an
 * int array but crosses the wire as one space-separated string property that shares the array's
 * field.
 */
using System.Collections.Generic;

namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_representative_member_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// Element order 119 and unqualified, so it is written without a namespace prefix.
        /// XmlSerializer writes it only while bar_diameter_uniformly_surroundingSpecified is true,
        /// so assigning a diameter here alone leaves it out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double bar_diameter_uniformly_surrounding {
            get {
                return this.bar_diameter_uniformly_surroundingField;
            }
            set {
                // The field is updated before RaisePropertyChanged runs, so anything reading the
                // property back during that call already gets the new value.
                this.bar_diameter_uniformly_surroundingField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer still pairs it with
        /// bar_diameter_uniformly_surrounding through the Specified suffix: it sets the flag to
        /// true when that element is read, and skips the element on write while the flag is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surroundingSpecified {
            get {
                return this.bar_diameter_uniformly_surroundingFieldSpecified;
            }
            set {
                // This setter raises its own name rather than the diameter's, so a listener can
                // tell a presence change apart from a value change.
                this.bar_diameter_uniformly_surroundingFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
            }
        }

        /// <summary>
        /// Order 120, right after the diameter it shares a prefix with. When this element is
        /// missing from the input, the reader leaves the field untouched, and only the companion
        /// flag staying false reveals that.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double bar_diameter_uniformly_surrounding_calculated {
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
            }
        }

        /// <summary>
        /// Needs to be true before serializing if bar_diameter_uniformly_surrounding_calculated
        /// should appear in the XML. Reading an XML that contains the element turns it on
        /// automatically.
        /// </summary>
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

        /// <summary>
        /// Order 121. The bool is written as the text true or false, and only when its Specified
        /// flag is set; otherwise a false value and an absent element look the same to a reader.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public bool bar_diameter_uniformly_surrounding_auto_enabled {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabled");
            }
        }

        /// <summary>
        /// Toggling this flag never touches bar_diameter_uniformly_surrounding_auto_enabled itself;
        /// the two are independent fields that only XmlSerializer links.
        /// </summary>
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

        /// <summary>
        /// Order 122. This string has no Specified companion: XmlSerializer omits the element when
        /// the value is null and writes an empty element for an empty string, so null versus empty
        /// is its only presence signal.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string bar_size_designation_uniformly_surrounding_auto_minimum_type {
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// Order 123. This double follows the designation string above in the element sequence, and
        /// as a value type it depends on its Specified flag to be written at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double bar_diameter_uniformly_surrounding_auto_minimum {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_minimumField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
            }
        }
        
        /// <summary>
        /// A value assigned to bar_diameter_uniformly_surrounding_auto_minimum with this flag left
        /// false is kept in memory but silently dropped on the next serialization.
        /// </summary>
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

        /// <summary>
        /// Order 124. Like the minimum designation, this string is written only when it is
        /// non-null.
        /// </summary>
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

        /// <summary>
        /// Order 125.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public double bar_diameter_uniformly_surrounding_auto_maximum {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_maximumField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <summary>
        /// XmlSerializer sets this true whenever it reads
        /// bar_diameter_uniformly_surrounding_auto_maximum from XML.
        /// </summary>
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
        
        /// <summary>
        /// Order 126. This flag is stored independently of the diameter list that follows; nothing
        /// here clears or fills the list when it changes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public bool bar_diameter_uniformly_surrounding_auto_diameters_enabled {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters_enabled");
            }
        }

        /// <summary>
        /// Gates the serialization of bar_diameter_uniformly_surrounding_auto_diameters_enabled in
        /// the same way as the other companion flags.
        /// </summary>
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

        /// <summary>
        /// Gives the element the array property's name,
        /// bar_diameter_uniformly_surrounding_auto_diameters, at order 127. The int array itself is
        /// ignored by the serializer, so this string is the only way the list reaches or leaves
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement("bar_diameter_uniformly_surrounding_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 127)]
        public string bar_diameter_uniformly_surrounding_auto_diameters_string {
            get {
                // A null array and a zero-length array both fall through to string.Empty. The
                // getter therefore never returns null, and XmlSerializer always writes this
                // element, empty when there are no diameters.
                if ((this.bar_diameter_uniformly_surrounding_auto_diametersField != null) &&
                    (this.bar_diameter_uniformly_surrounding_auto_diametersField.Length > 0)) {
                    // Joins with single spaces, so the array [12, 16, 20] becomes "12 16 20", and
                    // a one-item array [8] becomes "8" with no trailing space.
                    return string.Join(" ", this.bar_diameter_uniformly_surrounding_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Turning null into an empty string keeps Split from throwing, so an absent or
                // null value ends as an empty array, never a null field.
                if (value == null)
                    value = string.Empty;
                List<int> diameters = new List<int>();
                // Splits on single spaces only, so runs of spaces produce empty tokens. For
                // example, "12  16" yields "12", "", "16"; the empty token fails TryParse and is
                // skipped, giving [12, 16].
                foreach (string d_str in value.Split(' ')) {
                    int d_value;
                    // Any token that is not a whole number in int range is dropped without error.
                    // For example, "10 16.5 x 20" stores [10, 20], and a tab inside "12\t16"
                    // leaves one token that fails to parse, so nothing is stored for it.
                    if (int.TryParse(d_str, out d_value)) {
                        diameters.Add(d_value);
                    }
                }
                // Replaces the whole array on every set rather than appending. Because this is the
                // same field the int[] property exposes,
                // bar_diameter_uniformly_surrounding_auto_diameters reads the parsed values
                // immediately.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = diameters.ToArray();
                // Passes the array property's name, not this string property's name, so listeners
                // see one name whichever of the two forms was assigned.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }

        /// <summary>
        /// XmlIgnore keeps this array out of the XML, leaving the string form as its carrier. An
        /// assigned array is stored by reference, so editing its elements afterwards changes this
        /// object's data without any setter call or notification. A null here reads back as ""
        /// through the string form.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int[] bar_diameter_uniformly_surrounding_auto_diameters {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diametersField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }

        /// <summary>
        /// Order 128. This int is written only while
        /// bar_diameter_uniformly_surrounding_auto_prioritySpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public int bar_diameter_uniformly_surrounding_auto_priority {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_priority");
            }
        }
        
        /// <summary>
        /// Companion for the priority; reading an XML that contains the priority element sets this
        /// true.
        /// </summary>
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

        /// <summary>
        /// Order 129. The designation is held as a double, so the XML text must be a valid
        /// xs:double; other text makes XmlSerializer fail the whole read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public double bar_size_designation_line {
            get {
                return this.bar_size_designation_lineField;
            }
            set {
                this.bar_size_designation_lineField = value;
                this.RaisePropertyChanged("bar_size_designation_line");
            }
        }

        /// <summary>
        /// Must be set true for bar_size_designation_line to be serialized.
        /// </summary>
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

        /// <summary>
        /// Order 130. This property's type and name coincide, which C# allows. On read, text that
        /// matches no member of that enum makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public bar_size_designation_line_calculated_type bar_size_designation_line_calculated_type {
            get {
                return this.bar_size_designation_line_calculated_typeField;
            }
            set {
                this.bar_size_designation_line_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_line_calculated_type");
            }
        }
        
        /// <summary>
        /// The enum value is written only when this flag is true; an unset flag drops even a
        /// deliberately chosen member.
        /// </summary>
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

        /// <summary>
        /// Order 131, the line group's counterpart of bar_diameter_uniformly_surrounding, with the
        /// same Specified gating.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public double bar_diameter_line {
            get {
                return this.bar_diameter_lineField;
            }
            set {
                this.bar_diameter_lineField = value;
                this.RaisePropertyChanged("bar_diameter_line");
            }
        }

        /// <summary>
        /// Independent of bar_diameter_line_calculatedSpecified; each line diameter value needs its
        /// own flag set.
        /// </summary>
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

        /// <summary>
        /// Order 132.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
        public double bar_diameter_line_calculated {
            get {
                return this.bar_diameter_line_calculatedField;
            }
            set {
                this.bar_diameter_line_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_line_calculated");
            }
        }
        
        /// <summary>
        /// Set true by XmlSerializer when bar_diameter_line_calculated appears in the input.
        /// </summary>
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

        /// <summary>
        /// Order 133.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
        public bool bar_diameter_line_auto_enabled {
            get {
                return this.bar_diameter_line_auto_enabledField;
            }
            set {
                this.bar_diameter_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_enabled");
            }
        }
        
        /// <summary>
        /// Leaving this false omits bar_diameter_line_auto_enabled on write, whatever its value.
        /// </summary>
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
        
        /// <summary>
        /// Order 134. This string has no Specified flag and is left out of the XML only when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
        public string bar_size_designation_line_auto_minimum_type {
            get {
                return this.bar_size_designation_line_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_line_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_line_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// Order 135.
        /// </summary>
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

        /// <summary>
        /// Gates bar_diameter_line_auto_minimum on write.
        /// </summary>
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

        /// <summary>
        /// Order 136. Omitted when null; an empty string still produces an empty element.
        /// </summary>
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

        /// <summary>
        /// Order 137.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
        public double bar_diameter_line_auto_maximum {
            get {
                return this.bar_diameter_line_auto_maximumField;
            }
            set {
                this.bar_diameter_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_maximum");
            }
        }
        
        /// <summary>
        /// Gates bar_diameter_line_auto_maximum on write.
        /// </summary>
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

        /// <summary>
        /// Order 138.
        /// </summary>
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
        
        /// <summary>
        /// Gates bar_diameter_line_auto_diameters_enabled on write.
        /// </summary>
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

        /// <summary>
        /// The XML carrier for the line group's int list, at order 139, named after the ignored
        /// array property so the element reads as bar_diameter_line_auto_diameters.
        /// </summary>
        [System.Xml.Serialization.XmlElement("bar_diameter_line_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 139)]
        public string bar_diameter_line_auto_diameters_string {
            get {
                // Returns "" for both null and empty arrays, so the element is emitted even when
                // the list holds nothing.
                if ((this.bar_diameter_line_auto_diametersField != null) && 
                    (this.bar_diameter_line_auto_diametersField.Length > 0)) {
                    // For example, [14, 20] becomes "14 20".
                    return string.Join(" ", this.bar_diameter_line_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null input becomes "", which parses to an empty array rather than a null field.
                if (value == null)
                    value = string.Empty;
                List<int> diameters = new List<int>();
                // Tokens come from single-space splitting, so " 14 20 " yields "", "14", "20", "";
                // only 14 and 20 survive.
                foreach (string d_str in value.Split(' ')) {
                    int d_value;
                    // Values that overflow int, such as "3000000000", fail TryParse and are
                    // dropped like any other non-integer token.
                    if (int.TryParse(d_str, out d_value)) {
                        diameters.Add(d_value);
                    }
                }
                // Overwrites the field shared with bar_diameter_line_auto_diameters, so the parsed
                // list replaces whatever array was there.
                this.bar_diameter_line_auto_diametersField = diameters.ToArray();
                // Uses the array property's name, matching what the int[] setter raises.
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }

        /// <summary>
        /// Hidden from XML by XmlIgnore. Assigning an array keeps a reference to it, so later
        /// changes to its elements show up here with no notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int[] bar_diameter_line_auto_diameters {
            get {
                return this.bar_diameter_line_auto_diametersField;
            }
            set {
                this.bar_diameter_line_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }

        /// <summary>
        /// Order 140.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        public int bar_diameter_line_auto_priority {
            get {
                return this.bar_diameter_line_auto_priorityField;
            }
            set {
                this.bar_diameter_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_priority");
            }
        }
        
        /// <summary>
        /// Gates bar_diameter_line_auto_priority on write.
        /// </summary>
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

        /// <summary>
        /// Order 141. Like the line designation, this is a double, so non-numeric XML text fails
        /// the read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=141)]
        public double bar_size_designation_single {
            get {
                return this.bar_size_designation_singleField;
            }
            set {
                this.bar_size_designation_singleField = value;
                this.RaisePropertyChanged("bar_size_designation_single");
            }
        }

        /// <summary>
        /// Gates bar_size_designation_single on write.
        /// </summary>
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

        /// <summary>
        /// Order 142. Another property named after its own enum type; unknown member text in the
        /// XML fails deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=142)]
        public bar_size_designation_single_calculated_type bar_size_designation_single_calculated_type {
            get {
                return this.bar_size_designation_single_calculated_typeField;
            }
            set {
                this.bar_size_designation_single_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_single_calculated_type");
            }
        }
        
        /// <summary>
        /// Gates the single group's calculated designation on write.
        /// </summary>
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

        /// <summary>
        /// Order 143.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=143)]
        public double bar_diameter_single {
            get {
                return this.bar_diameter_singleField;
            }
            set {
                this.bar_diameter_singleField = value;
                this.RaisePropertyChanged("bar_diameter_single");
            }
        }

        /// <summary>
        /// Gates bar_diameter_single on write.
        /// </summary>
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

        /// <summary>
        /// Order 144.
        /// </summary>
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
        
        /// <summary>
        /// Gates bar_diameter_single_calculated on write.
        /// </summary>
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

        /// <summary>
        /// Order 145.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=145)]
        public bool bar_diameter_single_auto_enabled {
            get {
                return this.bar_diameter_single_auto_enabledField;
            }
            set {
                this.bar_diameter_single_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_enabled");
            }
        }
        
        /// <summary>
        /// Gates bar_diameter_single_auto_enabled on write.
        /// </summary>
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
        
        /// <summary>
        /// Order 146. This string has no companion flag; a null value omits it.
        /// </summary>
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
        
        /// <summary>
        /// Order 147.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=147)]
        public double bar_diameter_single_auto_minimum {
            get {
                return this.bar_diameter_single_auto_minimumField;
            }
            set {
                this.bar_diameter_single_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_minimum");
            }
        }

        /// <summary>
        /// Gates bar_diameter_single_auto_minimum on write.
        /// </summary>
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

        /// <summary>
        /// Order 148. This string is written whenever it is non-null.
        /// </summary>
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

        /// <summary>
        /// Order 149.
        /// </summary>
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
        
        /// <summary>
        /// Gates bar_diameter_single_auto_maximum on write.
        /// </summary>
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

        /// <summary>
        /// Order 150.
        /// </summary>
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
        
        /// <summary>
        /// Gates bar_diameter_single_auto_diameters_enabled on write.
        /// </summary>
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

        /// <summary>
        /// The single group's list carrier at order 151, serialized as
        /// bar_diameter_single_auto_diameters in place of the ignored int array.
        /// </summary>
        [System.Xml.Serialization.XmlElement("bar_diameter_single_auto_diameters", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 151)]
        public string bar_diameter_single_auto_diameters_string {
            get {
                // Both the null test and the length test must pass to join; otherwise the result
                // is "" and the element is still written.
                if ((this.bar_diameter_single_auto_diametersField != null) && 
                    (this.bar_diameter_single_auto_diametersField.Length > 0)) {
                    // For example, [25] becomes "25", and [8, 10, 12] becomes "8 10 12".
                    return string.Join(" ", this.bar_diameter_single_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Guarding null here lets an absent or cleared value land as an empty array.
                if (value == null)
                    value = string.Empty;
                List<int> diameters = new List<int>();
                // Splitting on one space means "8,10" stays a single token that fails to parse, so
                // comma-separated input stores nothing.
                foreach (string d_str in value.Split(' ')) {
                    int d_value;
                    // A leading sign is accepted by TryParse, so "-8" is kept as -8; no range
                    // check follows.
                    if (int.TryParse(d_str, out d_value)) {
                        diameters.Add(d_value);
                    }
                }
                // Replaces the shared field in one step, so readers of
                // bar_diameter_single_auto_diameters never see a half-filled list.
                this.bar_diameter_single_auto_diametersField = diameters.ToArray();
                // Raises the int[] property's name, the same name the array setter uses.
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }

        /// <summary>
        /// Excluded from XML. Only the string form above serializes this list, and a null assigned
        /// here comes back as "" from it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int[] bar_diameter_single_auto_diameters {
            get {
                return this.bar_diameter_single_auto_diametersField;
            }
            set {
                this.bar_diameter_single_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }

        /// <summary>
        /// Order 152.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
        public int bar_diameter_single_auto_priority {
            get {
                return this.bar_diameter_single_auto_priorityField;
            }
            set {
                this.bar_diameter_single_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_priority");
            }
        }
        
        /// <summary>
        /// Gates bar_diameter_single_auto_priority on write.
        /// </summary>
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

        /// <summary>
        /// Order 153. The corner designation is a string with no Specified flag and is written
        /// whenever non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=153)]
        public string bar_size_designation_corner_type {
            get {
                return this.bar_size_designation_corner_typeField;
            }
            set {
                this.bar_size_designation_corner_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_corner_type");
            }
        }
        
        /// <summary>
        /// Order 154.
        /// </summary>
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

        /// <summary>
        /// Gates bar_diameter_corner on write.
        /// </summary>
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

        /// <summary>
        /// Order 155. The element name matches the property name exactly as spelled, so XML files
        /// must use the same spelling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=155)]
        public double base_diamter_reduced_multi_edit {
            get {
                return this.base_diamter_reduced_multi_editField;
            }
            set {
                this.base_diamter_reduced_multi_editField = value;
                this.RaisePropertyChanged("base_diamter_reduced_multi_edit");
            }
        }

        /// <summary>
        /// Gates base_diamter_reduced_multi_edit on write.
        /// </summary>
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
        
        /// <summary>
        /// Order 156.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=156)]
        public bool corner_reinforcement_enabled {
            get {
                return this.corner_reinforcement_enabledField;
            }
            set {
                this.corner_reinforcement_enabledField = value;
                this.RaisePropertyChanged("corner_reinforcement_enabled");
            }
        }
        
        /// <summary>
        /// Gates corner_reinforcement_enabled on write; false here omits the element even if the
        /// feature is switched on.
        /// </summary>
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

        /// <summary>
        /// Order 157.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=157)]
        public double reinforcement_area_symmetrical {
            get {
                return this.reinforcement_area_symmetricalField;
            }
            set {
                this.reinforcement_area_symmetricalField = value;
                this.RaisePropertyChanged("reinforcement_area_symmetrical");
            }
        }

        /// <summary>
        /// Gates reinforcement_area_symmetrical on write.
        /// </summary>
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

        /// <summary>
        /// Order 158.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=158)]
        public double reinforcement_area_unsymmetrical_at_side {
            get {
                return this.reinforcement_area_unsymmetrical_at_sideField;
            }
            set {
                this.reinforcement_area_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_at_side");
            }
        }
        
        /// <summary>
        /// Gates reinforcement_area_unsymmetrical_at_side on write.
        /// </summary>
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

        /// <summary>
        /// Order 159, the highest in this part. XmlSerializer requires every serialized member to
        /// carry an Order once any member does, and the values must stay distinct across the class,
        /// so a new element needs its own unused number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
        public double reinforcement_area_unsymmetrical_top_side {
            get {
                return this.reinforcement_area_unsymmetrical_top_sideField;
            }
            set {
                this.reinforcement_area_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_side");
            }
        }
        
        /// <summary>
        /// Gates reinforcement_area_unsymmetrical_top_side on write. Like every flag here,
        /// XmlSerializer sets it on read when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_top_sideSpecified {
            get {
                return this.reinforcement_area_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_sideSpecified");
            }
        }
    }
}
