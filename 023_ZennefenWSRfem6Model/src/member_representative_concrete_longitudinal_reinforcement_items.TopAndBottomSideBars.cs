/*
 * Holds member longitudinal-reinforcement settings for four groups: unsymmetrical bottom side, top
 * side, bottom side and uniformly surrounding. Each value sits in a private backing field behind a
 * public property. Each setter stores its value before calling RaisePropertyChanged. XmlSerializer
 * writes the properties in ascending Order from 82 to 118, and for each value with a ...Specified
 * partner it checks that flag to decide whether the element appears. The integer diameter lists
 * are held as int arrays but cross XML as space-separated strings through companion string
 * properties that read and write the same fields.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_representative_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps its type's default until the property setter or deserialization assigns it. The
        /// flag on the next field decides whether it is written at all.
        /// </summary>
        private bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
        
        /// <summary>
        /// Starts false, so a new object leaves this element out of its XML. Assigning the value
        /// alone never changes this flag.
        /// </summary>
        private bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
        
        /// <summary>
        /// A double whose default 0.0 looks the same as an explicit zero, so presence is tracked by
        /// the flag below rather than by the value itself.
        /// </summary>
        private double bar_diameter_unsymmetrical_bottom_sideField;
        
        private bool bar_diameter_unsymmetrical_bottom_sideFieldSpecified;
        
        /// <summary>
        /// The same value-plus-flag pairing. For the value to reach the XML, the caller must set
        /// both the value and the flag.
        /// </summary>
        private double bar_diameter_unsymmetrical_bottom_side_calculatedField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_calculatedFieldSpecified;
        
        /// <summary>
        /// For a bool, the default false is also a real answer. Only the paired flag tells "false
        /// was chosen" apart from "never given".
        /// </summary>
        private bool bar_diameter_unsymmetrical_bottom_side_auto_enabledField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_enabledFieldSpecified;
        
        /// <summary>
        /// Strings have no Specified partner. XmlSerializer leaves out a null string element but
        /// writes an empty element for "", so null is the only "not given" state.
        /// </summary>
        private string bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField;
        
        /// <summary>
        /// The minimum and maximum are kept as independent doubles. Nothing here checks that the
        /// minimum stays at or below the maximum.
        /// </summary>
        private double bar_diameter_unsymmetrical_bottom_side_auto_minimumField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_minimumFieldSpecified;
        
        private string bar_size_designation_unsymmetrical_bottom_side_auto_maximum_typeField;
        
        private double bar_diameter_unsymmetrical_bottom_side_auto_maximumField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_maximumFieldSpecified;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Null until something assigns it. After the string property's setter runs, it holds an
        /// array, possibly of length zero, and never null.
        /// </summary>
        private int[] bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
        
        /// <summary>
        /// An int priority with no range check. Its default 0 is also storable, so its flag decides
        /// presence.
        /// </summary>
        private int bar_diameter_unsymmetrical_bottom_side_auto_priorityField;
        
        private bool bar_diameter_unsymmetrical_bottom_side_auto_priorityFieldSpecified;
        
        /// <summary>
        /// The top side's designation is held as a double, while its calculated counterpart below
        /// has its own declared type. No conversion between the two happens here.
        /// </summary>
        private double bar_size_designation_top_sideField;
        
        private bool bar_size_designation_top_sideFieldSpecified;
        
        /// <summary>
        /// Like the other non-string, non-array values here, this one has a paired Specified flag.
        /// </summary>
        private bar_size_designation_top_side_calculated_type bar_size_designation_top_side_calculated_typeField;
        
        private bool bar_size_designation_top_side_calculated_typeFieldSpecified;
        
        /// <summary>
        /// Entered top-side diameter. It is stored separately from the calculated diameter below,
        /// and neither is derived from the other here.
        /// </summary>
        private double bar_diameter_top_sideField;
        
        private bool bar_diameter_top_sideFieldSpecified;
        
        private double bar_diameter_top_side_calculatedField;
        
        private bool bar_diameter_top_side_calculatedFieldSpecified;
        
        /// <summary>
        /// A bool value with its own presence flag, following the same rule as the unsymmetrical
        /// bottom-side one.
        /// </summary>
        private bool bar_diameter_top_side_auto_enabledField;
        
        private bool bar_diameter_top_side_auto_enabledFieldSpecified;
        
        /// <summary>
        /// The minimum-type string has no presence flag, so null means absent.
        /// </summary>
        private string bar_size_designation_top_side_auto_minimum_typeField;
        
        private double bar_diameter_top_side_auto_minimumField;
        
        private bool bar_diameter_top_side_auto_minimumFieldSpecified;
        
        private string bar_size_designation_top_side_auto_maximum_typeField;
        
        private double bar_diameter_top_side_auto_maximumField;
        
        private bool bar_diameter_top_side_auto_maximumFieldSpecified;
        
        private bool bar_diameter_top_side_auto_diameters_enabledField;
        
        private bool bar_diameter_top_side_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Top-side integer list, shared by the array property and the string property that
        /// serializes it.
        /// </summary>
        private int[] bar_diameter_top_side_auto_diametersField;
        
        private int bar_diameter_top_side_auto_priorityField;
        
        private bool bar_diameter_top_side_auto_priorityFieldSpecified;
        
        /// <summary>
        /// The bottom-side fields repeat the top-side layout one for one, from designation through
        /// priority.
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
        /// Bottom-side integer list. It follows the same null-versus-empty rules as the other two
        /// lists.
        /// </summary>
        private int[] bar_diameter_bottom_side_auto_diametersField;
        
        private int bar_diameter_bottom_side_auto_priorityField;
        
        private bool bar_diameter_bottom_side_auto_priorityFieldSpecified;
        
        /// <summary>
        /// The uniformly surrounding group has only a designation and a calculated designation
        /// here, each with a flag.
        /// </summary>
        private double bar_size_designation_uniformly_surroundingField;
        
        private bool bar_size_designation_uniformly_surroundingFieldSpecified;
        
        private bar_size_designation_uniformly_surrounding_calculated_type bar_size_designation_uniformly_surrounding_calculated_typeField;
        
        private bool bar_size_designation_uniformly_surrounding_calculated_typeFieldSpecified;

        /// <summary>
        /// Order 82 fixes where this element falls in the written sequence. XmlSerializer requires
        /// every serialized member of a type to carry an Order once any member does, so any new
        /// serialized property here needs one too. The XmlIgnore flag properties need none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=82)]
        public bar_size_designation_unsymmetrical_bottom_side_calculated_type bar_size_designation_unsymmetrical_bottom_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField;
            }
            set {
                // The value is stored before notifying, so code triggered by the
                // RaisePropertyChanged call reads the new value.
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_type");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer still links it to the property
        /// above by the "Specified" name suffix: it writes that element only when the flag is true,
        /// and sets the flag true when the element is read. Renaming either property breaks the
        /// link.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified;
            }
            set {
                // The flag notifies under its own name, separate from the value's notification, so
                // a listener tracking presence has to watch this name.
                this.bar_size_designation_unsymmetrical_bottom_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_calculated_typeSpecified");
            }
        }
        
        /// <summary>
        /// Order 83. With a Specified partner, even a non-zero diameter is dropped from the output
        /// while bar_diameter_unsymmetrical_bottom_sideSpecified is false. For example, setting 12
        /// without the flag writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=83)]
        public double bar_diameter_unsymmetrical_bottom_side {
            get {
                return this.bar_diameter_unsymmetrical_bottom_sideField;
            }
            set {
                // Assigning here leaves the Specified flag untouched, so callers that want the
                // value written must set both.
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
                // Flipping only the flag to true writes whatever the field holds, which is 0.0 if
                // no value was ever assigned.
                this.bar_diameter_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Order 84. This calculated value is a plain stored double; nothing in this class computes
        /// it, and whatever fills it assigns it through this setter or through deserialization.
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
        /// The presence flag for the calculated diameter. Deserialization sets it true when the
        /// element appears in the input.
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
        /// Order 85. A bool written only when its flag is set; otherwise the element is absent, not
        /// false.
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
        /// Reading the element sets this flag true even when the element's text is false, which
        /// keeps an explicit false distinct from an absent value.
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
        /// Order 86. With no Specified partner, a null string leaves the element out and "" writes
        /// an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=86)]
        public string bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField;
            }
            set {
                // Any string is stored exactly as given, with no trimming or validation before the
                // notification.
                this.bar_size_designation_unsymmetrical_bottom_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// Order 87. This minimum is independent of the maximum at Order 89, and no ordering
        /// between them is enforced.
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
        /// The presence flag for the minimum. The minimum-type string at Order 86 is written
        /// regardless of this flag.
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
        /// Order 88. The same rule as the minimum-type string applies: null is omitted and empty is
        /// written.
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
        /// Order 89. The maximum diameter follows the same value-plus-flag rule as the minimum.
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
        
        /// <summary>
        /// The flag controls only the maximum value, not the maximum-type string before it.
        /// </summary>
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
        /// Order 90. This bool and the list at Order 91 are separate elements, so the list is
        /// serialized whether this is true or false.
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
        /// The presence flag for the enabling bool. The list element does not depend on it.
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
        /// The XML element bar_diameter_unsymmetrical_bottom_side_auto_diameters comes from this
        /// string property, not from the XmlIgnore'd array below. Because the getter never returns
        /// null, the element is written on every serialization, and it is empty when the list has
        /// no items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public string bar_diameter_unsymmetrical_bottom_side_auto_diameters_string {
            get {
                // A null array and a zero-length array both fall through to "", so the two states
                // serialize the same way and cannot be told apart after a round trip.
                if ((this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField != null)
                            && (this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField.Length != 0)) {
                    // string.Join puts a single space between the numbers. For example, {8, 10,
                    // 12} becomes "8 10 12".
                    return string.Join(" ", this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null input is treated as "", so assigning null produces an empty array rather
                // than keeping the old list or storing null.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
                // Splitting on one space yields an empty token for each extra space. For example,
                // "8  10" splits into "8", "" and "10".
                foreach (string valueStr in value.Split(' ')) {
                    int converted;
                    // Tokens that int.TryParse rejects are dropped without error. These include
                    // empty tokens, text such as "x" and numbers beyond int range such as
                    // "3000000000", so "8  x 10" gives {8, 10}. Tabs are not separators, so
                    // "8\t10" is a single token and is dropped whole.
                    if (int.TryParse(valueStr, out converted)) {
                        valueList.Add(converted);
                    }
                }
                // A new array replaces the old one on every assignment, so the field is non-null
                // afterwards. For example, "" gives a zero-length array.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = valueList.ToArray();
                // Notifies under the int array property's name, so listeners bound to the array
                // also see updates that arrive as text.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML directly. Its contents reach XML only through
        /// the string property above, which reads and writes the same field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_bottom_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField;
            }
            set {
                // Stores the reference as passed, null included. Later changes to the array's
                // elements alter this object's list without any notification.
                this.bar_diameter_unsymmetrical_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Order 92. An int with no range check, written only when its Specified flag is true.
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
        /// The presence flag for the priority. Without it, even a non-zero priority is left out of
        /// the output.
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
        /// Order 93 opens the top-side group. Orders 94 to 104 repeat the unsymmetrical bottom-side
        /// sequence from the calculated type through the priority.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public double bar_size_designation_top_side {
            get {
                return this.bar_size_designation_top_sideField;
            }
            set {
                // Stores the double as given. No rounding or range check is applied.
                this.bar_size_designation_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_top_side");
            }
        }
        
        /// <summary>
        /// The presence flag for the top-side designation. Deserialization sets it when the element
        /// is read.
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
        /// Order 94. The calculated top-side designation uses its own declared type and has a
        /// paired flag.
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
        
        /// <summary>
        /// Must be true for the calculated designation to be written.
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
        /// Order 95. The entered top-side diameter, written only when its flag is set.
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
        
        /// <summary>
        /// Setting the diameter does not set this flag, so the caller sets both.
        /// </summary>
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
        /// Order 96. A stored calculated diameter, with no computation in this class.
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
        
        /// <summary>
        /// The presence flag for the calculated top-side diameter.
        /// </summary>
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
        /// Order 97. A bool written only when its flag is true; otherwise the element is absent.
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
        
        /// <summary>
        /// Set true on read whenever the element exists, including when its text is false.
        /// </summary>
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
        /// Order 98. A string without a flag: null is omitted and "" is written.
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
        /// Order 99. The minimum is independent of the maximum at Order 101, and no comparison is
        /// made.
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
        
        /// <summary>
        /// The presence flag for the top-side minimum.
        /// </summary>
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
        /// Order 100. Follows the same null-versus-empty rule as the minimum-type string.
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
        /// Order 101. The top-side maximum, under the value-plus-flag rule.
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
        
        /// <summary>
        /// The presence flag for the top-side maximum.
        /// </summary>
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
        /// Order 102. Whether true or false, the list at Order 103 is still serialized.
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
        
        /// <summary>
        /// The presence flag for the top-side list-enabling bool.
        /// </summary>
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
        /// The string form of the top-side list, written as element
        /// bar_diameter_top_side_auto_diameters at Order 103. Its getter never returns null, so the
        /// element is written every time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public string bar_diameter_top_side_auto_diameters_string {
            get {
                // For example, a null array and {} both return "".
                if ((this.bar_diameter_top_side_auto_diametersField != null)
                            && (this.bar_diameter_top_side_auto_diametersField.Length != 0)) {
                    // For example, {16, 20} becomes "16 20".
                    return string.Join(" ", this.bar_diameter_top_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null becomes "", which later yields a zero-length array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
                // For example, " 16 20 " splits into "", "16", "20" and "". The empty ends are
                // dropped by the parse check below.
                foreach (string valueStr in value.Split(' ')) {
                    int converted;
                    // int.TryParse accepts a leading sign, so "+16" gives 16 and "-16" gives -16.
                    // No check keeps the values positive.
                    if (int.TryParse(valueStr, out converted)) {
                        valueList.Add(converted);
                    }
                }
                // Always a fresh array, so even "x" leaves a non-null, zero-length array.
                this.bar_diameter_top_side_auto_diametersField = valueList.ToArray();
                // Reports under the array property's name, not the string property's.
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML; its contents are serialized through the string
        /// property above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_top_side_auto_diameters {
            get {
                return this.bar_diameter_top_side_auto_diametersField;
            }
            set {
                // The reference is kept as given, null included, and the notification follows.
                this.bar_diameter_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Order 104. An int with no range check, written only when its flag is true.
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
        
        /// <summary>
        /// The presence flag for the top-side priority.
        /// </summary>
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
        /// Order 105 opens the bottom-side group, which mirrors the top-side group one for one
        /// through Order 116.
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
        /// The presence flag for the bottom-side designation.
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
        /// Order 106. The calculated bottom-side designation has its own declared type.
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
        
        /// <summary>
        /// Must be true for the calculated designation to be written.
        /// </summary>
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
        /// Order 107. The entered bottom-side diameter, written only with its flag set.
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
        
        /// <summary>
        /// Assigning the diameter leaves this flag as it was.
        /// </summary>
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
        /// Order 108. A stored calculated value that nothing in this class derives.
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
        
        /// <summary>
        /// The presence flag for the calculated bottom-side diameter.
        /// </summary>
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
        /// Order 109. The element is absent, rather than false, while its flag is false.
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
        
        /// <summary>
        /// Set on read whenever the element is present.
        /// </summary>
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
        /// Order 110. A string without a flag: null is omitted and "" produces an empty element.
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
        /// Order 111. Independent of the maximum at Order 113, with no comparison made.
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
        
        /// <summary>
        /// The presence flag for the bottom-side minimum.
        /// </summary>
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
        /// Order 112. Follows the same string rule as the minimum type.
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
        /// Order 113. The bottom-side maximum, under the value-plus-flag rule.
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
        
        /// <summary>
        /// The presence flag for the bottom-side maximum.
        /// </summary>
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
        /// Order 114. The list at Order 115 is written whatever this flag's value is.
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
        
        /// <summary>
        /// The presence flag for the bottom-side list-enabling bool.
        /// </summary>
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
        /// The string form of the bottom-side list, written as element
        /// bar_diameter_bottom_side_auto_diameters at Order 115, with the same conversion rules as
        /// the other two lists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_bottom_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public string bar_diameter_bottom_side_auto_diameters_string {
            get {
                if ((this.bar_diameter_bottom_side_auto_diametersField != null)
                            && (this.bar_diameter_bottom_side_auto_diametersField.Length != 0)) {
                    // Order and duplicates are kept as stored. For example, {12, 10, 10} becomes
                    // "12 10 10".
                    return string.Join(" ", this.bar_diameter_bottom_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null is treated as "".
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> valueList = new System.Collections.Generic.List<int>();
                // No sorting or duplicate removal happens. For example, "12 10 10" gives {12, 10,
                // 10}.
                foreach (string valueStr in value.Split(' ')) {
                    int converted;
                    // Unparsable or out-of-range tokens are skipped without error.
                    if (int.TryParse(valueStr, out converted)) {
                        valueList.Add(converted);
                    }
                }
                // Always a new, non-null array.
                this.bar_diameter_bottom_side_auto_diametersField = valueList.ToArray();
                // Notifies under the array property's name.
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML; the string property above carries it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_bottom_side_auto_diameters {
            get {
                return this.bar_diameter_bottom_side_auto_diametersField;
            }
            set {
                // The reference is stored as given, null included.
                this.bar_diameter_bottom_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_bottom_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Order 116. An int with no range check, written only with its flag.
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
        
        /// <summary>
        /// The presence flag for the bottom-side priority.
        /// </summary>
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
        /// Order 117. The uniformly surrounding designation is stored as a double, like the
        /// top-side and bottom-side designations.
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
        /// The presence flag for the uniformly surrounding designation.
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
        /// Order 118 is the highest Order here, so a new serialized property meant to come after it
        /// needs a larger Order.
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
        /// Must be true for the calculated surrounding designation to be written. Deserialization
        /// sets it when the element is read.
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
