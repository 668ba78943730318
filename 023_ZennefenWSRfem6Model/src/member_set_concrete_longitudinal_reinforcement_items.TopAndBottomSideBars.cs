/*
 * Holds the top-side, bottom-side, unsymmetrical-bottom-side and uniformly-surrounding bar
 * settings of a longitudinal reinforcement item as properties that XmlSerializer maps to
 * unqualified child elements, in the element order given by Order values 82 to 118. Every
 * non-string element property has an XmlIgnore'd ...Specified partner, which the serializer reads
 * to decide whether to write the element and sets to true when it reads one. Each setter stores
 * its value and then passes a property name to RaisePropertyChanged. Each of the three
 * auto-diameter lists is stored once as an int array and exposed twice: as the array, and as a
 * space-separated string, which is the form that goes to and from XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing fields for the unsymmetrical bottom side group, elements 82 to 92. Each value
        /// field is followed by a bool that only records whether that value counts as present. The
        /// two fields are independent, so writing a value leaves its flag as it was.
        /// </summary>
        private bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
        
        /// <summary>
        /// Starts false, like every flag field here. A newly created object therefore writes none
        /// of the flagged elements until a caller sets the matching ...Specified property to true.
        /// </summary>
        private bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
        
        /// <summary>
        /// A plain double defaults to 0.0. Because 0.0 is also a usable number, the paired flag,
        /// not the value, tells an unset diameter apart from a zero one.
        /// </summary>
        private double bar_diameter_unsymmetrical_bottom_sideField;
        
        private bool bar_diameter_unsymmetrical_bottom_sideFieldSpecified;
        
        /// <summary>
        /// Kept separately from the entered diameter above; nothing in this class copies one into
        /// the other.
        /// </summary>
        private double bar_diameter_unsymmetrical_bottom_side_calculatedField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified;
        
        /// <summary>
        /// The auto switch and its flag are two different bools. With auto_enabled false and its
        /// flag true, an explicit false is written; with the flag false, the element is left out
        /// entirely.
        /// </summary>
        private bool bar_diameter_unsymmetrical_bottom_side_auto_enabledField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_enabledFieldSpecified;
        
        /// <summary>
        /// String fields carry no flag field, because a null reference is itself the absent state.
        /// With the default null, XmlSerializer writes nothing for this element.
        /// </summary>
        private string bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField;
        
        private double bar_diameter_unsymmetrical_bottom_side_auto_minimumField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified;
        
        private string bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField;
        
        private double bar_diameter_unsymmetrical_bottom_side_auto_maximumField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_maximumFieldSpecified;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Single storage for this side's diameter list, read and written through both the int[]
        /// property and its string twin. It starts null, and the string getter reports that null as
        /// an empty string.
        /// </summary>
        private int[] bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
        
        /// <summary>
        /// Priority is a plain int that defaults to 0, so, as with the doubles, only its flag marks
        /// it as set.
        /// </summary>
        private int bar_diameter_unsymmetrical_bottom_side_auto_priorityField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified;
        
        /// <summary>
        /// Backing fields for the top side, serialized as elements 93 to 104. They use the same
        /// value-then-flag pairs as the group above, with an extra leading size designation stored
        /// as a double.
        /// </summary>
        private double bar_size_designation_top_sideField;
        
        private bool bar_size_designation_top_sideFieldSpecified;
        
        private bar_size_designation_top_side_calculated_type bar_size_designation_top_side_calculated_typeField;
        
        private bool bar_size_designation_top_side_calculated_typeFieldSpecified;
        
        private double bar_diameter_top_sideField;
        
        private bool bar_diameter_top_sideFieldSpecified;
        
        private double bar_diameter_top_side_calculatedField;
        
        private bool bar_diameter_top_side_calculatedFieldSpecified;
        
        private bool bar_diameter_top_side_auto_enabledField;
        
        private bool bar_diameter_top_side_auto_enabledFieldSpecified;
        
        private string bar_size_designation_top_side_auto_minimum_typeField;
        
        private double bar_diameter_top_side_auto_minimumField;
        
        private bool bar_diameter_top_side_auto_minimumFieldSpecified;
        
        private string bar_size_designation_top_side_auto_maximum_typeField;
        
        private double bar_diameter_top_side_auto_maximumField;
        
        private bool bar_diameter_top_side_auto_maximumFieldSpecified;
        
        private bool bar_diameter_top_side_auto_diameters_enabledField;
        
        private bool bar_diameter_top_side_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Top side list storage. It shares nothing with the bottom-side or unsymmetrical arrays,
        /// so changing one side's list leaves the other sides untouched.
        /// </summary>
        private int[] bar_diameter_top_side_auto_diametersField;
        
        private int bar_diameter_top_side_auto_priorityField;
        
        private bool bar_diameter_top_side_auto_priorityFieldSpecified;
        
        /// <summary>
        /// Bottom side fields, elements 105 to 116, which match the top side one for one. Editing
        /// the top side's fields or properties has no effect on these.
        /// </summary>
        private double bar_size_designation_bottom_sideField;
        
        private bool bar_size_designation_bottom_sideFieldSpecified;
        
        private bar_size_designation_bottom_side_calculated_type bar_size_designation_bottom_side_calculated_typeField;
        
        private bool bar_size_designation_bottom_side_calculated_typeFieldSpecified;
        
        private double bar_diameter_bottom_sideField;
        
        private bool bar_diameter_bottom_sideFieldSpecified;
        
        private double bar_diameter_bottom_side_calculatedField;
        
        private bool bar_diameter_bottom_side_calculatedFieldSpecified;
        
        private bool bar_diameter_bottom_side_auto_enabledField;
        
        private bool bar_diameter_bottom_side_auto_enabledFieldSpecified;
        
        private string bar_size_designation_bottom_side_auto_minimum_typeField;
        
        private double bar_diameter_bottom_side_auto_minimumField;
        
        private bool bar_diameter_bottom_side_auto_minimumFieldSpecified;
        
        private string bar_size_designation_bottom_side_auto_maximum_typeField;
        
        private double bar_diameter_bottom_side_auto_maximumField;
        
        private bool bar_diameter_bottom_side_auto_maximumFieldSpecified;
        
        private bool bar_diameter_bottom_side_auto_diameters_enabledField;
        
        private bool bar_diameter_bottom_side_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Bottom side list storage. It stays null until one of its two properties is assigned.
        /// </summary>
        private int[] bar_diameter_bottom_side_auto_diametersField;
        
        private int bar_diameter_bottom_side_auto_priorityField;
        
        private bool bar_diameter_bottom_side_auto_priorityFieldSpecified;
        
        /// <summary>
        /// The uniformly surrounding group holds only two value/flag pairs, serialized as elements
        /// 117 and 118, the last elements of this part of the class.
        /// </summary>
        private double bar_size_designation_uniformly_surroundingField;
        
        private bool bar_size_designation_uniformly_surroundingFieldSpecified;
        
        private bar_size_designation_uniformly_surrounding_calculated_type bar_size_designation_uniformly_surrounding_calculated_typeField;
        
        private bool bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;
        
        /// <summary>
        /// Element 82. The setter writes only the value, so a caller that wants it serialized must
        /// also set bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified to
        /// true.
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
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer finds it by the Specified
        /// name suffix, checks it before writing element 82, and sets it to true when that element
        /// is read. It raises its own change notification, separate from the value's.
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
        /// Element 83. For example, assigning 16.0 stores 16.0 and notifies under this name. If
        /// bar_diameter_unsymmetrical_bottom_sideSpecified is still false, though, the serializer
        /// skips the element, and deserializing that output leaves the default 0.0.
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
        /// The serializer sets this to true when element 83 appears in the input. After
        /// deserializing, a caller can test it to tell a received 0.0 from a value that was never
        /// sent.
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
        /// Element 84. The property does no calculation itself; it returns exactly what was last
        /// stored, whether a caller or the serializer stored it.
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
        /// Flag for element 84. It follows the same rule as its neighbours: false keeps the element
        /// out of the output, whatever double is stored.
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
        /// Element 85, written as the XML boolean text true or false once its flag is set.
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
        
        /// <summary>
        /// Setting this to false while auto_enabled is true still omits element 85, so a reader
        /// then sees the default false.
        /// </summary>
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
        /// Element 86, which has no flag. Assigning null removes it from the output, while
        /// assigning any string, even an empty one, writes it.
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
        /// Element 87, the lower bound kept next to the string at 86. The class does not compare it
        /// with the maximum at 89, so any pair of numbers is stored as given, including a minimum
        /// above the maximum.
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
        
        /// <summary>
        /// Flag for element 87. It is independent of whether the string at 86 is null.
        /// </summary>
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
        /// Element 88, the string companion of the maximum. It follows the same null-means-absent
        /// rule as element 86.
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
        
        /// <summary>
        /// Element 89. It is stored without checks, so negative values or values below the minimum
        /// pass through unchanged.
        /// </summary>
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
        /// Element 90, the switch stored next to the diameter list. Nothing in this class ties the
        /// two, so the list at element 91 keeps its contents whether this switch is true or false.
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
        /// Serialized form of the diameter list. It is written under the element name
        /// bar_diameter_unsymmetrical_bottom_side_auto_diameters at position 91, while the int[]
        /// property with that name is ignored. XmlSerializer goes through this getter and setter,
        /// so the list travels as one space-separated text value rather than as repeated elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
            get {
                // A null array reads as an empty string, so the serializer sees text rather than
                // null. Once that text is read back, the array becomes empty rather than null.
                if ((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField == null)) {
                    return string.Empty;
                }
                else {
                    // For example, the array {12, 16, 20} becomes "12 16 20". The numbers contain
                    // no spaces of their own, so the setter can split this text back into the same
                    // values.
                    return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
                }
            }
            set {
                // Because null is treated like an empty string, the setter always ends with a
                // non-null array, possibly of length zero.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Tokens are collected in a list first because their count is not known until
                // parsing ends.
                System.Collections.Generic.List<int> converted_list = new System.Collections.Generic.List<int>();
                // Splitting on a single space keeps empty tokens: "12  16" yields "12", "", "16",
                // and the parse below drops the empty one. Tabs and commas are not separators
                // here, so "12,16" is a single token that fails to parse, leaving an empty array.
                string[] splitted_string = value.Split(' ');
                foreach (string str in splitted_string) {
                    int number;
                    // Tokens that fail to parse are skipped without an error. In "12 x 99999999999
                    // 20", both "x" and the value beyond the int range drop out, leaving {12, 20}.
                    // Parsing follows the current culture's number format.
                    if (int.TryParse(str, out number)) {
                        converted_list.Add(number);
                    }
                }

                // The whole array is replaced, so a reference that a caller kept from the int[]
                // getter no longer reflects this property.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = converted_list.ToArray();
                // The notification uses the array property's name, not this string property's
                // name. Listeners watching the name with the _string suffix are not told of this
                // change.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }

        /// <summary>
        /// Typed view of the same list, hidden from XML. The getter hands out the stored array
        /// itself and the setter keeps the given reference, so changing an element of that array
        /// changes the list without any notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_bottom_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
            }
            set {
                // Storing null is allowed here, and it reads back through the string property as
                // an empty string.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Element 92, an int whose flag follows at the next property. The class places no range on
        /// it, so negatives are stored too.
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
        
        /// <summary>
        /// Flag for element 92. It must be true for a priority of 0 to be written at all.
        /// </summary>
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
        /// Element 93, a size designation held as a double rather than in the enumeration-typed
        /// style of element 94. As with the diameters, 0.0 means both zero and not set unless the
        /// flag is checked.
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
        /// Flag for element 93. The serializer sets it when the element is read, so it shows
        /// whether the top side designation came from the input.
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
        
        /// <summary>
        /// Element 94. Only the flag below decides whether the stored value is written.
        /// </summary>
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
        /// Element 95, the top side's entered diameter. It and element 96 are stored independently,
        /// so setting one leaves the other as it was.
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
        /// Element 96. Like its unsymmetrical counterpart at 84, it is a plain pass-through with
        /// its own flag.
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
        /// Element 97, the top side auto switch. As on the other sides, nothing here reacts to it,
        /// so the minimum, maximum and list values below keep whatever they hold whether it is true
        /// or false.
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
        /// Element 98, a string with no flag. An empty string still produces an element; only null
        /// omits it.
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
        /// Element 99, the top side lower bound, whose presence is decided by the flag that
        /// follows.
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
        
        /// <summary>
        /// Element 100, the string that goes with the maximum value at element 101.
        /// </summary>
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
        
        /// <summary>
        /// Element 101. It is stored without comparison against element 99.
        /// </summary>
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
        /// Element 102, the top side list switch. It is independent of the list stored at element
        /// 103.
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
        /// Top side copy of the list conversion: element 103 is named after the array and uses the
        /// same split-and-parse rules. For example, "8 10 12" stores {8, 10, 12}, and reading it
        /// back yields "8 10 12" again.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string bar_diameter_top_side_auto_diameters_string {
            get {
                // An unassigned top side list is written as an empty string, not left out.
                if ((this.bar_diameter_top_side_auto_diametersField == null)) {
                    return string.Empty;
                }
                else {
                    // Numbers are joined in array order, so the order in which they were given is
                    // kept across a round trip.
                    return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
                }
            }
            set {
                // Normalising null first keeps the Split call below from being made on a null
                // reference.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> converted_list = new System.Collections.Generic.List<int>();
                // Leading or trailing spaces produce empty tokens at the ends, which the parse
                // below drops, so " 8 10 " still stores {8, 10}.
                string[] splitted_string = value.Split(' ');
                foreach (string str in splitted_string) {
                    int number;
                    // Duplicates are kept: "8 8 10" stores three entries, because nothing here
                    // removes repeated values.
                    if (int.TryParse(str, out number)) {
                        converted_list.Add(number);
                    }
                }

                // Assigns a new array every time, even when the parsed numbers equal the old ones.
                this.bar_diameter_top_side_auto_diametersField = converted_list.ToArray();
                // Raised under the array property's name, matching what the int[] setter below
                // raises.
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }

        /// <summary>
        /// Ignored by XML; values assigned here reach the output only through the string property
        /// above.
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
        /// Element 104, top side priority. It is written only while its flag is true.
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
        /// Element 105, the bottom side size designation, held as a double just like element 93.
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
        /// Flag for element 105. When false, the stored designation is not written.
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
        /// Element 106. Its written form depends only on the flag that follows.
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
        /// Element 107, the bottom side entered diameter. It is kept apart from the value at
        /// element 108.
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
        /// Element 108. It performs no calculation and returns what was last stored.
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
        /// Element 109, the bottom side auto switch. Nothing here changes the limits or the list
        /// when it flips.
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
        /// Element 110. null omits it, while any other string, including "", writes it.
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
        /// Element 111, the bottom side lower bound, paired with its own flag.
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
        /// Element 112, the string that goes with the maximum at element 113.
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
        
        /// <summary>
        /// Element 113. Like the other limits, it is stored as given.
        /// </summary>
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
        /// Element 114, the bottom side list switch, which does not gate the list at element 115.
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
        /// Bottom side list conversion for element 115, using the same rules as the other two
        /// sides. For example, "10 abc 14" stores {10, 14}.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string bar_diameter_bottom_side_auto_diameters_string {
            get {
                // A null bottom side array serializes as an empty element rather than being
                // omitted.
                if ((this.bar_diameter_bottom_side_auto_diametersField == null)) {
                    return string.Empty;
                }
                else {
                    // Joined with single spaces, which is the only separator the setter below
                    // recognises.
                    return string.Join(" ", this.bar_diameter_bottom_side_auto_diametersField);
                }
            }
            set {
                // A null coming from the serializer or a caller is handled the same as "".
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> converted_list = new System.Collections.Generic.List<int>();
                // Each space-separated piece is tried on its own, so one bad token does not
                // discard the others.
                string[] splitted_string = value.Split(' ');
                foreach (string str in splitted_string) {
                    int number;
                    if (int.TryParse(str, out number)) {
                        // Only values that fit in an int are kept, and values beyond that range
                        // are dropped silently.
                        converted_list.Add(number);
                    }
                }

                // An empty or wholly unparsable input leaves a zero-length array rather than null.
                this.bar_diameter_bottom_side_auto_diametersField = converted_list.ToArray();
                // Notifies under the array property's name, as the other two string setters do.
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }

        /// <summary>
        /// Hidden from XML. The setter stores the reference it is given and copies nothing.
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
        /// Element 116, bottom side priority, written only when its flag is true.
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
        /// Element 117, the uniformly surrounding designation, again a double that needs its flag
        /// to count as set.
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
        /// Flag for element 117. Like every other flag here, it starts false.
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
        /// Element 118, the last element in this part of the class's ordering.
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
        
        /// <summary>
        /// Flag for element 118. The serializer sets it to true when that element is present in the
        /// input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_uniformly_surrounding_calculated_typeSpecified {
            get {
                return this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_calculated_typeSpecified");
            }
        }
    }
}
