/*
 * Extends one partial data class with XML-serializable reinforcement settings for four side
 * groups: unsymmetrical bottom side, top side, bottom side and uniformly surrounding. Every setter
 * here stores its value in a backing field and then calls RaisePropertyChanged with the property's
 * own name, without comparing old and new values, so each assignment notifies listeners.
 * XmlSerializer writes the elements in Order 82 to 118 and, for value-typed members, reads the
 * matching ...Specified flag to decide whether the element appears at all. Integer diameter lists
 * live in int[] properties that the serializer skips; companion string properties carry them as
 * space-separated text and parse them back on read.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    public partial class member_set_representative_member_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Form Unqualified writes the element name without a namespace prefix, and Order fixes its
        /// position in the element sequence. XmlSerializer rejects a type in which some serialized
        /// members carry Order and others do not, so any element added to this class needs an Order
        /// number of its own too.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public Zennefen.WS.Rfem6.Model.bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_type {
            get {
                // The getter returns whatever the field holds; if nothing was ever assigned, that
                // is the zero default of the property type, and that default is what gets written
                // once the Specified flag is true.
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
            }
            set {
                // The field is written before the notification on the next line so that a handler
                // reading this property inside PropertyChanged already sees the new value;
                // swapping the two lines would give handlers the old one.
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_type");
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs a public bool named XSpecified with the member X by name: when
        /// false, X is left out on write, and on read the flag is set to true if the element is
        /// present. XmlIgnore keeps the flag itself out of the XML. Renaming either side of a pair
        /// silently breaks this link.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
            }
            set {
                // Only the flag changes here; the value field is untouched, and assigning the
                // value never sets this flag. A caller must set both, or the assigned value stays
                // out of the XML.
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified");
            }
        }
        
        /// <summary>
        /// A double left at its default of 0 looks the same inside this object as a deliberate 0;
        /// only bar_diameter_unsymmetrical_bottom_sideSpecified decides whether the element is
        /// emitted, so set it to true whenever a real value, including 0, must reach the XML.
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                // After deserialization this flag is true only if the element was in the input; an
                // object read from XML without that element keeps false and leaves the element out
                // again when it is written back.
                this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// The calculated diameter has its own field and its own flag, so it is serialized
        /// independently of bar_diameter_unsymmetrical_bottom_side; setting one pair never touches
        /// the other.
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
        /// Because false is also the bool default, an unset flag and an explicit false differ in
        /// the XML only through the Specified flag: with it false the element is left out, with it
        /// true the text false is written.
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
        /// This string has no Specified companion; XmlSerializer instead omits the element when the
        /// value is null and writes an empty element for an empty string, so null and "" produce
        /// different XML.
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
        /// The minimum is split over the string at Order 86 and this double at Order 87; only the
        /// double has a Specified flag, so either one can be written while the other is omitted.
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
        /// No rule links the maximum entries to the minimum ones: the setters accept any value, so
        /// a maximum below the minimum is stored and serialized as given.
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
        /// This flag and the diameters list below are independent: switching it on or off neither
        /// creates nor clears bar_diameter_unsymmetrical_bottom_side_auto_diameters.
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
        /// The element is named explicitly after the int[] property, so the XML holds one element
        /// with a space-separated list under that name. The int[] itself is marked XmlIgnore,
        /// because the serializer would otherwise write it as nested child elements, one per item;
        /// this string is the only path by which the list enters or leaves XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
            get {
                // A null or empty array yields an empty string; otherwise the items are joined by
                // single spaces, e.g. {12, 16, 20} becomes "12 16 20". Since this getter never
                // returns null, the serializer writes the element even when no list is stored, as
                // an empty element.
                if (((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField != null) 
                            && (this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField.Length != 0))) {
                    return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null is replaced first because calling Split on a null reference would throw; an
                // empty input then ends as an empty array rather than null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> numbersFound = new System.Collections.Generic.List<int>();
                // Only the single space character separates entries, so "12  16" splits into "12",
                // "" and "16"; the empty token fails to parse and is skipped, giving {12, 16}. A
                // tab between numbers, as in "12\t16", leaves one token that fails as a whole, so
                // both numbers are lost.
                string[] tmpCollection = value.Split(' ');
                foreach (string s in tmpCollection) {
                    int number;
                    // Tokens that are not whole numbers are dropped without an error, e.g. "12
                    // 16.5 x 20" gives {12, 20}; nothing here throws back to the serializer for
                    // bad text.
                    if (int.TryParse(s, out number)) {
                        numbersFound.Add(number);
                    }
                }
                // A new array is always assigned, never null, so an empty input stores a
                // zero-length array; a null list written out as "" therefore comes back from XML
                // as an empty array.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = numbersFound.ToArray();
                // The notification uses the int[] property's name, not the name of this string
                // property, so listeners keyed on that name hear changes from both this setter and
                // the array setter.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_bottom_side_auto_diameters {
            get {
                // The stored array itself is returned, so changing its items in place bypasses
                // RaisePropertyChanged; such edits show up only the next time the string getter
                // joins the array.
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
            }
            set {
                // Null is accepted and stored as is; the string form then reads as "" and the
                // element is written empty.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// The priority is stored without any range check; the default 0 is what gets serialized if
        /// the Specified flag is set but no value was assigned.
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
        /// Orders 93 to 104 hold the top-side group, laid out like the unsymmetrical bottom-side
        /// entries at 82 to 92 but starting with this designation value, a double with its own
        /// Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public double bar_size_designation_top_side {
            get {
                return this.bar_size_designation_top_sideField;
            }
            set {
                // XmlSerializer writes doubles as XML number text, so NaN and infinities stored
                // here appear as NaN and INF in the output.
                this.bar_size_designation_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side");
            }
        }
        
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
        public Zennefen.WS.Rfem6.Model.bar_size_designation_top_side_calculated_type bar_size_designation_top_side_calculated_type {
            get {
                return this.bar_size_designation_top_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side_calculated_type");
            }
        }
        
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
                // Toggling the flag raises its own property name ending in Specified, so a
                // listener watching only bar_diameter_top_side does not hear about this change.
                this.bar_diameter_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_top_sideSpecified");
            }
        }
        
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
        /// Written as the text true or false, and only while
        /// bar_diameter_top_side_auto_enabledSpecified is true.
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
        /// The top-side minimum type at Order 98 is a string with no flag; it is emitted whenever
        /// non-null, even if bar_diameter_top_side_auto_minimumSpecified is false and the numeric
        /// minimum is left out.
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
        /// Reading the element text "16 20 25" from XML passes it to this setter, which stores {16,
        /// 20, 25}; writing joins the same array back to that text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string bar_diameter_top_side_auto_diameters_string {
            get {
                if (((this.bar_diameter_top_side_auto_diametersField != null) 
                            && (this.bar_diameter_top_side_auto_diametersField.Length != 0))) {
                    return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> numbersFound = new System.Collections.Generic.List<int>();
                // Leading or trailing spaces create empty tokens, e.g. " 16 20" splits into "",
                // "16" and "20"; the empty one fails to parse and is skipped.
                string[] tmpCollection = value.Split(' ');
                foreach (string s in tmpCollection) {
                    int number;
                    // int.TryParse accepts a leading sign, so "-8" is kept as -8; no check here
                    // limits the numbers to positive values.
                    if (int.TryParse(s, out number)) {
                        numbersFound.Add(number);
                    }
                }
                // Parsing finishes into a local list before the field is replaced, so a handler
                // running during the notification never sees a partly filled array.
                this.bar_diameter_top_side_auto_diametersField = numbersFound.ToArray();
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Assigning through this property skips parsing, so values such as 0 or negatives are kept
        /// as given and later joined into the XML text unchanged.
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
        /// Orders 105 to 116 repeat the top-side layout for the bottom side; each entry sits
        /// exactly 12 positions after its top-side counterpart, e.g. bar_diameter_top_side at 95
        /// and bar_diameter_bottom_side at 107, bar_diameter_top_side_auto_priority at 104 and
        /// bar_diameter_bottom_side_auto_priority at 116.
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
        /// The calculated type is emitted only while
        /// bar_size_designation_bottom_side_calculated_typeSpecified is true; its stored value
        /// survives when the flag is cleared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public Zennefen.WS.Rfem6.Model.bar_size_designation_bottom_side_calculated_type bar_size_designation_bottom_side_calculated_type {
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
        /// As with the other sides, the minimum type string and the numeric minimum at Order 111
        /// are stored separately, and setting one leaves the other as it was.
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
        /// The same join-and-parse pair as for the other sides, kept under the element name
        /// bar_diameter_bottom_side_auto_diameters, so XML input for the bottom-side list reaches
        /// the int[] only through this setter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string bar_diameter_bottom_side_auto_diameters_string {
            get {
                if (((this.bar_diameter_bottom_side_auto_diametersField != null) 
                            && (this.bar_diameter_bottom_side_auto_diametersField.Length != 0))) {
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
                System.Collections.Generic.List<int> numbersFound = new System.Collections.Generic.List<int>();
                // Entries must be separated by spaces; a list written with commas, such as
                // "12,16", is a single token that int.TryParse rejects, so an empty array is
                // stored.
                string[] tmpCollection = value.Split(' ');
                foreach (string s in tmpCollection) {
                    int number;
                    // A token such as "2147483648" is larger than int.MaxValue, fails to parse and
                    // disappears from the list without any error.
                    if (int.TryParse(s, out number)) {
                        numbersFound.Add(number);
                    }
                }
                // The previous array is replaced, not merged: assigning "20" after "12 16" leaves
                // just {20}.
                this.bar_diameter_bottom_side_auto_diametersField = numbersFound.ToArray();
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_bottom_side_auto_diameters {
            get {
                // May return null when the list was never set or null was assigned, whereas the
                // string form never yields null.
                return this.bar_diameter_bottom_side_auto_diametersField;
            }
            set {
                this.bar_diameter_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// With bar_diameter_bottom_side_auto_prioritySpecified false, the element is omitted
        /// whatever number is stored here.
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
        /// Orders 117 and 118 start the uniformly surrounding group with a designation value and
        /// its calculated type; like the other designation values, this one is a double paired with
        /// a Specified flag.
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
        /// The calculated type for this group follows right after the designation at Order 118 and
        /// is emitted only while its Specified flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public Zennefen.WS.Rfem6.Model.bar_size_designation_uniformly_surrounding_calculated_type bar_size_designation_uniformly_surrounding_calculated_type {
            get {
                return this.bar_size_designation_uniformly_surrounding_calculated_typeField;
            }
            set {
                this.bar_size_designation_uniformly_surrounding_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_uniformly_surrounding_calculated_typeSpecified {
            get {
                return this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;
            }
            set {
                // Clearing this flag does not reset the stored value; setting it back to true
                // writes whatever value was last assigned.
                this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_typeSpecified");
            }
        }
    }
}
