/*
 * Maps one run of elements of a larger XML record, with Order values 209 through 245, onto
 * properties that each store a backing field and then call RaisePropertyChanged with a name, so
 * bound listeners see every change. Integer, boolean and other typed values are each paired with
 * an XmlIgnore'd Specified flag: XmlSerializer writes the element only while that flag is true,
 * and sets it to true when it reads the element back. Four minimum-cover values are kept as int
 * arrays but go to and from XML as one space-separated string, through a string property that
 * parses and joins. Setting a value never sets its flag, so a caller must set both for the value
 * to reach the XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class member_set_representative : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Text form of the top cover list, and the one XmlSerializer actually reads and writes. It
        /// is named after the XML element, while the int array below is marked XmlIgnore, so the
        /// list crosses the wire only as a space-separated string. Getter and setter convert to and
        /// from the shared int array field, so both views always show the same data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_set_model_concrete_cover_min_top", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=209)]
        public string member_set_model_concrete_cover_min_top_string {
            // Joins the stored integers with single spaces: an array of 12, 7 and 30 becomes "12 7
            // 30", one element gives just "12", and an empty array gives an empty string. A null
            // field also gives an empty string, so the serializer writes an empty element instead
            // of leaving it out.
            get {
                if ((this.member_set_model_concrete_cover_min_topField == null)) {
                    return string.Empty;
                }
                else {
                    return string.Join(" ", this.member_set_model_concrete_cover_min_topField);
                }
            }
            // Rebuilds the int array from text and always stores a new array, so whatever the
            // field held before is replaced, never merged.
            set {
                // Null is handled as empty text, so the loop below finds no numbers and the field
                // ends up as an empty array rather than null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
                // Splits on the plain space character only. Doubled, leading or trailing spaces
                // yield empty tokens that fail to parse and are skipped, so " 4  9 " stores 4 and
                // 9. Numbers separated by a tab or newline stay in one token, which fails to parse
                // and is dropped whole.
                foreach (string idString in value.Split(' ')) {
                    // Tokens that are not integers, or that fall outside the int range, are
                    // skipped with no error: "5 a 3000000000 8" stores only 5 and 8. Input is
                    // therefore never rejected, only trimmed to what parses.
                    if (int.TryParse(idString, out int idValue)) {
                        idList.Add(idValue);
                    }
                }
                this.member_set_model_concrete_cover_min_topField = idList.ToArray();
                // Raises the name of the int array property, not of this string property, so
                // listeners see one change name whichever view was set.
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_top");
            }
        }
        
        /// <summary>
        /// Array view for code; XmlIgnore keeps it from being written as a second element beside
        /// the string form above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_set_model_concrete_cover_min_top {
            get {
                return this.member_set_model_concrete_cover_min_topField;
            }
            set {
                // Stores the caller's array reference as given, so later edits to that array
                // change this object's data without raising a notification. Null is accepted here,
                // and the string getter then reports it as empty text.
                this.member_set_model_concrete_cover_min_topField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_top");
            }
        }
        
        /// <summary>
        /// Bottom cover list, stored and converted exactly like the top list: the string view is
        /// written to XML and the int array below is its in-code view.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_set_model_concrete_cover_min_bottom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=210)]
        public string member_set_model_concrete_cover_min_bottom_string {
            get {
                if ((this.member_set_model_concrete_cover_min_bottomField == null)) {
                    return string.Empty;
                }
                else {
                    return string.Join(" ", this.member_set_model_concrete_cover_min_bottomField);
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
                // Same rule as the top list: split on single spaces and keep only tokens that
                // parse as int, so "2 x 6" stores 2 and 6.
                foreach (string idString in value.Split(' ')) {
                    if (int.TryParse(idString, out int idValue)) {
                        idList.Add(idValue);
                    }
                }
                // Always a new array, possibly empty, never null after this setter has run.
                this.member_set_model_concrete_cover_min_bottomField = idList.ToArray();
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_bottom");
            }
        }
        
        /// <summary>
        /// Array view of the bottom list; it shares the field with the string form above and raises
        /// the same change name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_set_model_concrete_cover_min_bottom {
            get {
                return this.member_set_model_concrete_cover_min_bottomField;
            }
            set {
                this.member_set_model_concrete_cover_min_bottomField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_bottom");
            }
        }
        
        /// <summary>
        /// Left cover list, with the same parse and join rules as the top and bottom lists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_set_model_concrete_cover_min_left", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=211)]
        public string member_set_model_concrete_cover_min_left_string {
            get {
                if ((this.member_set_model_concrete_cover_min_leftField == null)) {
                    return string.Empty;
                }
                else {
                    return string.Join(" ", this.member_set_model_concrete_cover_min_leftField);
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
                // Unparsable or out-of-range tokens are dropped here as well, so an all-invalid
                // string leaves an empty array.
                foreach (string idString in value.Split(' ')) {
                    if (int.TryParse(idString, out int idValue)) {
                        idList.Add(idValue);
                    }
                }
                this.member_set_model_concrete_cover_min_leftField = idList.ToArray();
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_left");
            }
        }
        
        /// <summary>
        /// Array view of the left list, stored by reference without a copy.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_set_model_concrete_cover_min_left {
            get {
                return this.member_set_model_concrete_cover_min_leftField;
            }
            set {
                this.member_set_model_concrete_cover_min_leftField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_left");
            }
        }
        
        /// <summary>
        /// Right cover list, last of the four text-serialized lists, with the same parse and join
        /// rules.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_set_model_concrete_cover_min_right", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=212)]
        public string member_set_model_concrete_cover_min_right_string {
            get {
                if ((this.member_set_model_concrete_cover_min_rightField == null)) {
                    return string.Empty;
                }
                else {
                    return string.Join(" ", this.member_set_model_concrete_cover_min_rightField);
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
                // Same splitting as the other three lists; a value such as "1,2" is one token that
                // fails to parse and is dropped whole.
                foreach (string idString in value.Split(' ')) {
                    if (int.TryParse(idString, out int idValue)) {
                        idList.Add(idValue);
                    }
                }
                this.member_set_model_concrete_cover_min_rightField = idList.ToArray();
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_right");
            }
        }
        
        /// <summary>
        /// Array view of the right list; setting it to null makes the string form read as empty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_set_model_concrete_cover_min_right {
            get {
                return this.member_set_model_concrete_cover_min_rightField;
            }
            set {
                this.member_set_model_concrete_cover_min_rightField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_min_right");
            }
        }
        
        /// <summary>
        /// First of the plain integer elements. Its element name comes from the property name, and
        /// the value is written only while the Specified flag below is true, so a field left at 0
        /// with the flag false produces no element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=213)]
        public int member_set_model_concrete_durability {
            get {
                return this.member_set_model_concrete_durabilityField;
            }
            set {
                // Only the value changes here; the Specified flag is left as it was, so a caller
                // who wants this written must also set the flag.
                this.member_set_model_concrete_durabilityField = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability");
            }
        }
        
        /// <summary>
        /// Serializer control flag, kept out of the XML by XmlIgnore. When reading, the serializer
        /// sets it to true if the element was present, which lets code tell a real 0 apart from an
        /// absent value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_durabilitySpecified {
            get {
                return this.member_set_model_concrete_durabilityFieldSpecified;
            }
            set {
                this.member_set_model_concrete_durabilityFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_durabilitySpecified");
            }
        }
        
        /// <summary>
        /// Same value-and-flag pattern as the general durability value, here for the top face.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=214)]
        public int member_set_model_concrete_durability_top {
            get {
                return this.member_set_model_concrete_durability_topField;
            }
            set {
                this.member_set_model_concrete_durability_topField = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_top");
            }
        }
        
        /// <summary>
        /// Must be true for durability_top to be written; reading the element sets it again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_durability_topSpecified {
            get {
                return this.member_set_model_concrete_durability_topFieldSpecified;
            }
            set {
                this.member_set_model_concrete_durability_topFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_topSpecified");
            }
        }
        
        /// <summary>
        /// Bottom-face durability value, written only while the flag below is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=215)]
        public int member_set_model_concrete_durability_bottom {
            get {
                return this.member_set_model_concrete_durability_bottomField;
            }
            set {
                this.member_set_model_concrete_durability_bottomField = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_bottom");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_durability_bottomSpecified {
            get {
                return this.member_set_model_concrete_durability_bottomFieldSpecified;
            }
            set {
                this.member_set_model_concrete_durability_bottomFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_bottomSpecified");
            }
        }
        
        /// <summary>
        /// Left-face durability value, written only while the flag below is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=216)]
        public int member_set_model_concrete_durability_left {
            get {
                return this.member_set_model_concrete_durability_leftField;
            }
            set {
                this.member_set_model_concrete_durability_leftField = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_left");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_durability_leftSpecified {
            get {
                return this.member_set_model_concrete_durability_leftFieldSpecified;
            }
            set {
                this.member_set_model_concrete_durability_leftFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_leftSpecified");
            }
        }
        
        /// <summary>
        /// Right-face durability value, the last of the five durability entries, written only while
        /// the flag below is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=217)]
        public int member_set_model_concrete_durability_right {
            get {
                return this.member_set_model_concrete_durability_rightField;
            }
            set {
                this.member_set_model_concrete_durability_rightField = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_right");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_durability_rightSpecified {
            get {
                return this.member_set_model_concrete_durability_rightFieldSpecified;
            }
            set {
                this.member_set_model_concrete_durability_rightFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_durability_rightSpecified");
            }
        }
        
        /// <summary>
        /// Integer element with a Specified flag, in the same pattern; leaving the flag false keeps
        /// any stored number out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=218)]
        public int member_set_model_concrete_effective_lengths {
            get {
                return this.member_set_model_concrete_effective_lengthsField;
            }
            set {
                this.member_set_model_concrete_effective_lengthsField = value;
                this.RaisePropertyChanged("member_set_model_concrete_effective_lengths");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_effective_lengthsSpecified {
            get {
                return this.member_set_model_concrete_effective_lengthsFieldSpecified;
            }
            set {
                this.member_set_model_concrete_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_effective_lengthsSpecified");
            }
        }
        
        /// <summary>
        /// Four integer configuration elements follow for the concrete uls, sls, fr and seismic
        /// settings, in that order, each with its own Specified flag. The serializer writes them in
        /// Order sequence 219 to 222, never grouped by flag state.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=219)]
        public int member_set_model_member_concrete_design_uls_configuration {
            get {
                return this.member_set_model_member_concrete_design_uls_configurationField;
            }
            set {
                // Assigning a configuration value does not mark it as specified; set the flag
                // below as well, in either order.
                this.member_set_model_member_concrete_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_uls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_concrete_design_uls_configurationSpecified {
            get {
                return this.member_set_model_member_concrete_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_concrete_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_uls_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Second concrete configuration value, handled exactly like the first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=220)]
        public int member_set_model_member_concrete_design_sls_configuration {
            get {
                return this.member_set_model_member_concrete_design_sls_configurationField;
            }
            set {
                this.member_set_model_member_concrete_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_sls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_concrete_design_sls_configurationSpecified {
            get {
                return this.member_set_model_member_concrete_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_concrete_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_sls_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Third concrete configuration value, handled the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=221)]
        public int member_set_model_member_concrete_design_fr_configuration {
            get {
                return this.member_set_model_member_concrete_design_fr_configurationField;
            }
            set {
                this.member_set_model_member_concrete_design_fr_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_fr_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_concrete_design_fr_configurationSpecified {
            get {
                return this.member_set_model_member_concrete_design_fr_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_concrete_design_fr_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_fr_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Fourth concrete configuration value; its flag, like the others, is reset by nothing in
        /// this code once it has been set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=222)]
        public int member_set_model_member_concrete_design_seismic_configuration {
            get {
                return this.member_set_model_member_concrete_design_seismic_configurationField;
            }
            set {
                this.member_set_model_member_concrete_design_seismic_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_seismic_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_concrete_design_seismic_configurationSpecified {
            get {
                return this.member_set_model_member_concrete_design_seismic_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_concrete_design_seismic_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_concrete_design_seismic_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Start of the timber group: service class, moisture class, effective lengths, service
        /// conditions, cross-section reductions and three configuration values, all integers, each
        /// gated by its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=223)]
        public int member_set_model_service_class_timber_design {
            get {
                return this.member_set_model_service_class_timber_designField;
            }
            set {
                this.member_set_model_service_class_timber_designField = value;
                this.RaisePropertyChanged("member_set_model_service_class_timber_design");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_service_class_timber_designSpecified {
            get {
                return this.member_set_model_service_class_timber_designFieldSpecified;
            }
            set {
                this.member_set_model_service_class_timber_designFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_service_class_timber_designSpecified");
            }
        }
        
        /// <summary>
        /// Moisture class value; written only while its flag is true, so 0 with the flag false
        /// means absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=224)]
        public int member_set_model_moisture_class_timber_design {
            get {
                return this.member_set_model_moisture_class_timber_designField;
            }
            set {
                this.member_set_model_moisture_class_timber_designField = value;
                this.RaisePropertyChanged("member_set_model_moisture_class_timber_design");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_moisture_class_timber_designSpecified {
            get {
                return this.member_set_model_moisture_class_timber_designFieldSpecified;
            }
            set {
                this.member_set_model_moisture_class_timber_designFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_moisture_class_timber_designSpecified");
            }
        }
        
        /// <summary>
        /// Timber effective-lengths value, in the same value-and-flag pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=225)]
        public int member_set_model_timber_effective_lengths {
            get {
                return this.member_set_model_timber_effective_lengthsField;
            }
            set {
                this.member_set_model_timber_effective_lengthsField = value;
                this.RaisePropertyChanged("member_set_model_timber_effective_lengths");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_timber_effective_lengthsSpecified {
            get {
                return this.member_set_model_timber_effective_lengthsFieldSpecified;
            }
            set {
                this.member_set_model_timber_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_timber_effective_lengthsSpecified");
            }
        }
        
        /// <summary>
        /// Timber service-conditions value; if the element is missing, its flag stays false after
        /// reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=226)]
        public int member_set_model_service_conditions_timber_design {
            get {
                return this.member_set_model_service_conditions_timber_designField;
            }
            set {
                this.member_set_model_service_conditions_timber_designField = value;
                this.RaisePropertyChanged("member_set_model_service_conditions_timber_design");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_service_conditions_timber_designSpecified {
            get {
                return this.member_set_model_service_conditions_timber_designFieldSpecified;
            }
            set {
                this.member_set_model_service_conditions_timber_designFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_service_conditions_timber_designSpecified");
            }
        }
        
        /// <summary>
        /// Local cross-section reductions value, in the same gated pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=227)]
        public int member_set_model_timber_local_cross_section_reductions {
            get {
                return this.member_set_model_timber_local_cross_section_reductionsField;
            }
            set {
                this.member_set_model_timber_local_cross_section_reductionsField = value;
                this.RaisePropertyChanged("member_set_model_timber_local_cross_section_reductions");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_timber_local_cross_section_reductionsSpecified {
            get {
                return this.member_set_model_timber_local_cross_section_reductionsFieldSpecified;
            }
            set {
                this.member_set_model_timber_local_cross_section_reductionsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_timber_local_cross_section_reductionsSpecified");
            }
        }
        
        /// <summary>
        /// First of the three timber configuration values, uls, sls and fr, with Order values 228
        /// to 230.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=228)]
        public int member_set_model_member_timber_design_uls_configuration {
            get {
                return this.member_set_model_member_timber_design_uls_configurationField;
            }
            set {
                this.member_set_model_member_timber_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_timber_design_uls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_timber_design_uls_configurationSpecified {
            get {
                return this.member_set_model_member_timber_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_timber_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_timber_design_uls_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Second timber configuration value, handled the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=229)]
        public int member_set_model_member_timber_design_sls_configuration {
            get {
                return this.member_set_model_member_timber_design_sls_configurationField;
            }
            set {
                this.member_set_model_member_timber_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_timber_design_sls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_timber_design_sls_configurationSpecified {
            get {
                return this.member_set_model_member_timber_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_timber_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_timber_design_sls_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Third timber configuration value, handled the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=230)]
        public int member_set_model_member_timber_design_fr_configuration {
            get {
                return this.member_set_model_member_timber_design_fr_configurationField;
            }
            set {
                this.member_set_model_member_timber_design_fr_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_timber_design_fr_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_timber_design_fr_configurationSpecified {
            get {
                return this.member_set_model_member_timber_design_fr_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_timber_design_fr_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_timber_design_fr_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Support value: an integer element, emitted only while its Specified flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=231)]
        public int member_set_model_support {
            get {
                return this.member_set_model_supportField;
            }
            set {
                this.member_set_model_supportField = value;
                this.RaisePropertyChanged("member_set_model_support");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_supportSpecified {
            get {
                return this.member_set_model_supportFieldSpecified;
            }
            set {
                this.member_set_model_supportFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_supportSpecified");
            }
        }
        
        /// <summary>
        /// Transverse stiffener value, in the same value-and-flag pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=232)]
        public int member_set_model_member_transverse_stiffener {
            get {
                return this.member_set_model_member_transverse_stiffenerField;
            }
            set {
                this.member_set_model_member_transverse_stiffenerField = value;
                this.RaisePropertyChanged("member_set_model_member_transverse_stiffener");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_transverse_stiffenerSpecified {
            get {
                return this.member_set_model_member_transverse_stiffenerFieldSpecified;
            }
            set {
                this.member_set_model_member_transverse_stiffenerFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_transverse_stiffenerSpecified");
            }
        }
        
        /// <summary>
        /// Openings value, in the same value-and-flag pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=233)]
        public int member_set_model_member_openings {
            get {
                return this.member_set_model_member_openingsField;
            }
            set {
                this.member_set_model_member_openingsField = value;
                this.RaisePropertyChanged("member_set_model_member_openings");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_openingsSpecified {
            get {
                return this.member_set_model_member_openingsFieldSpecified;
            }
            set {
                this.member_set_model_member_openingsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_openingsSpecified");
            }
        }
        
        /// <summary>
        /// Stress analysis configuration value, in the same value-and-flag pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=234)]
        public int member_set_model_stress_analysis_configuration {
            get {
                return this.member_set_model_stress_analysis_configurationField;
            }
            set {
                this.member_set_model_stress_analysis_configurationField = value;
                this.RaisePropertyChanged("member_set_model_stress_analysis_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_stress_analysis_configurationSpecified {
            get {
                return this.member_set_model_stress_analysis_configurationFieldSpecified;
            }
            set {
                this.member_set_model_stress_analysis_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_stress_analysis_configurationSpecified");
            }
        }
        
        /// <summary>
        /// Typed value written through the same Specified gate as the integers, so whatever the
        /// field holds by default is never written unless the flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=235)]
        public member_set_representative_member_set_model_deflection_check_direction member_set_model_deflection_check_direction {
            get {
                return this.member_set_model_deflection_check_directionField;
            }
            set {
                this.member_set_model_deflection_check_directionField = value;
                this.RaisePropertyChanged("member_set_model_deflection_check_direction");
            }
        }
        
        /// <summary>
        /// Gate for the deflection check direction; reading the element back sets it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_deflection_check_directionSpecified {
            get {
                return this.member_set_model_deflection_check_directionFieldSpecified;
            }
            set {
                this.member_set_model_deflection_check_directionFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_deflection_check_directionSpecified");
            }
        }
        
        /// <summary>
        /// Second typed deflection value, gated by its own flag and independent of the direction
        /// flag above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=236)]
        public member_set_representative_member_set_model_deflection_check_displacement_reference member_set_model_deflection_check_displacement_reference {
            get {
                return this.member_set_model_deflection_check_displacement_referenceField;
            }
            set {
                this.member_set_model_deflection_check_displacement_referenceField = value;
                this.RaisePropertyChanged("member_set_model_deflection_check_displacement_reference");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_deflection_check_displacement_referenceSpecified {
            get {
                return this.member_set_model_deflection_check_displacement_referenceFieldSpecified;
            }
            set {
                this.member_set_model_deflection_check_displacement_referenceFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_deflection_check_displacement_referenceSpecified");
            }
        }
        
        /// <summary>
        /// Support at the start of the set, an integer gated by a Specified flag; the end value
        /// below is handled separately, so either may be written without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=237)]
        public int member_set_model_design_support_on_member_set_start {
            get {
                return this.member_set_model_design_support_on_member_set_startField;
            }
            set {
                this.member_set_model_design_support_on_member_set_startField = value;
                this.RaisePropertyChanged("member_set_model_design_support_on_member_set_start");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_design_support_on_member_set_startSpecified {
            get {
                return this.member_set_model_design_support_on_member_set_startFieldSpecified;
            }
            set {
                this.member_set_model_design_support_on_member_set_startFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_design_support_on_member_set_startSpecified");
            }
        }
        
        /// <summary>
        /// Support at the end of the set, with its own independent flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=238)]
        public int member_set_model_design_support_on_member_set_end {
            get {
                return this.member_set_model_design_support_on_member_set_endField;
            }
            set {
                this.member_set_model_design_support_on_member_set_endField = value;
                this.RaisePropertyChanged("member_set_model_design_support_on_member_set_end");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_design_support_on_member_set_endSpecified {
            get {
                return this.member_set_model_design_support_on_member_set_endFieldSpecified;
            }
            set {
                this.member_set_model_design_support_on_member_set_endFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_design_support_on_member_set_endSpecified");
            }
        }
        
        /// <summary>
        /// Wraps the row array in one container element, with each row written as an element named
        /// by XmlArrayItem. IsNullable=false on the items means a null entry in the array is left
        /// out instead of being written as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=239)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_set_model_design_supports_on_internal_nodes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_set_model_design_supports_on_internal_nodes_row[] member_set_model_design_supports_on_internal_nodes {
            get {
                return this.member_set_model_design_supports_on_internal_nodesField;
            }
            set {
                // There is no Specified flag here: a null array leaves the container element out,
                // while an empty array can still produce an empty container. The reference is
                // stored as given.
                this.member_set_model_design_supports_on_internal_nodesField = value;
                this.RaisePropertyChanged("member_set_model_design_supports_on_internal_nodes");
            }
        }
        
        /// <summary>
        /// Free-text string with no flag: a null value is omitted from the XML, while an empty
        /// string is written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=240)]
        public string member_set_model_comment {
            get {
                return this.member_set_model_commentField;
            }
            set {
                this.member_set_model_commentField = value;
                this.RaisePropertyChanged("member_set_model_comment");
            }
        }
        
        /// <summary>
        /// A bool defaults to false, so the flag below is what tells an explicit false apart from a
        /// missing value; with the flag false, nothing is written whatever the value is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=241)]
        public bool member_set_model_is_generated {
            get {
                return this.member_set_model_is_generatedField;
            }
            set {
                this.member_set_model_is_generatedField = value;
                this.RaisePropertyChanged("member_set_model_is_generated");
            }
        }
        
        /// <summary>
        /// Needs to be true before is_generated reaches the XML; reading the element sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_is_generatedSpecified {
            get {
                return this.member_set_model_is_generatedFieldSpecified;
            }
            set {
                this.member_set_model_is_generatedFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_is_generatedSpecified");
            }
        }
        
        /// <summary>
        /// String element with no flag: written when it is not null and omitted when it is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=242)]
        public string member_set_model_generating_object_info {
            get {
                return this.member_set_model_generating_object_infoField;
            }
            set {
                this.member_set_model_generating_object_infoField = value;
                this.RaisePropertyChanged("member_set_model_generating_object_info");
            }
        }
        
        /// <summary>
        /// Boolean element gated by a Specified flag, like is_generated, so false is only written
        /// when the flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=243)]
        public bool member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabled {
            get {
                return this.member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabledField;
            }
            set {
                this.member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabledField = value;
                this.RaisePropertyChanged("member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabledSpecified {
            get {
                return this.member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabledFieldSpecified;
            }
            set {
                this.member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_set_rib_generating_longitudinal_reinforcement_items_from_surfaces_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Last two elements, Order 244 and 245, both booleans gated by their own Specified flags.
        /// Since every element here carries an Order, any new one must also be given one, or
        /// XmlSerializer refuses to build a serializer for the class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=244)]
        public bool member_model_deflection_segments_defined_length_y_axis_enabled {
            get {
                return this.member_model_deflection_segments_defined_length_y_axis_enabledField;
            }
            set {
                this.member_model_deflection_segments_defined_length_y_axis_enabledField = value;
                this.RaisePropertyChanged("member_model_deflection_segments_defined_length_y_axis_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_deflection_segments_defined_length_y_axis_enabledSpecified {
            get {
                return this.member_model_deflection_segments_defined_length_y_axis_enabledFieldSpecified;
            }
            set {
                this.member_model_deflection_segments_defined_length_y_axis_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_model_deflection_segments_defined_length_y_axis_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Final element in the sequence; the z-axis flag and the y-axis flag above are set and
        /// read independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=245)]
        public bool member_model_deflection_segments_defined_length_z_axis_enabled {
            get {
                return this.member_model_deflection_segments_defined_length_z_axis_enabledField;
            }
            set {
                this.member_model_deflection_segments_defined_length_z_axis_enabledField = value;
                this.RaisePropertyChanged("member_model_deflection_segments_defined_length_z_axis_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_deflection_segments_defined_length_z_axis_enabledSpecified {
            get {
                return this.member_model_deflection_segments_defined_length_z_axis_enabledFieldSpecified;
            }
            set {
                this.member_model_deflection_segments_defined_length_z_axis_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_model_deflection_segments_defined_length_z_axis_enabledSpecified");
            }
        }
    }
}
