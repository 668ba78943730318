/*
 * Holds reinforcement-span settings as properties that XmlSerializer reads and writes. Each
 * property is backed by a private field, and each setter stores the new value before calling
 * RaisePropertyChanged with a property name. Every value-typed element is paired with an XmlIgnore
 * bool ...Specified property, which the serializer checks to decide whether to write the element
 * and sets when it reads one. String elements have no such flag. The two diameter lists are held
 * as int arrays but travel through XML as one space-separated string through a companion _string
 * property, so callers use the array and the serializer sees only the string.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class member_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer matches the ...Specified suffix
        /// to the element of the same base name: it writes that element only while the flag is
        /// true, and it sets the flag to true when it reads the element. The setter only records
        /// the flag and notifies; it never touches the value it guards.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified
        {
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Elements are written in ascending Order, so changing this number moves the element
        /// within the sequence. Once any serialized member carries an Order, XmlSerializer rejects
        /// the type unless every serialized member has one, so a new element property needs a value
        /// too. Assigning this property leaves
        /// bar_count_uniformly_surrounding_auto_maximumSpecified unchanged. Setting 20 without also
        /// setting that flag to true sends nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            set {
                // The field is written before the notification, so a handler that reads the
                // property back sees the new value. No equality check is made: assigning the
                // current value again still notifies.
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <summary>
        /// When XML is read, this flag becomes true only if the element was present. Check the flag
        /// before trusting bar_count_uniformly_surrounding_auto_maximum, because the int keeps
        /// whatever it already held when the element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_maximumSpecified
        {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Stored exactly as given. Nothing here checks it against the minimum or maximum, so zero
        /// or negative steps are kept and serialized unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int bar_count_uniformly_surrounding_auto_increment {
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_increment");
            }
        }
        
        /// <summary>
        /// Must be set to true alongside bar_count_uniformly_surrounding_auto_increment for the
        /// increment to reach the XML. Setting it to false later suppresses the element but leaves
        /// the stored number intact.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_incrementSpecified
        {
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_incrementSpecified");
            }
        }
        
        /// <summary>
        /// Any int is accepted. The class never compares priorities between this group and the line
        /// or diameter groups.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public int bar_count_uniformly_surrounding_auto_priority {
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_priority");
            }
        }
        
        /// <summary>
        /// Same contract as the other flags: false means the priority element is neither written
        /// nor was it found on read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_prioritySpecified
        {
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// The serializer writes this as a plain integer element at Order 47. As with every value
        /// here, the int cannot express absence, so bar_count_lineSpecified carries that
        /// information.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public int bar_count_line {
            get {
                return this.bar_count_lineField;
            }
            set {
                this.bar_count_lineField = value;
                this.RaisePropertyChanged("bar_count_line");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_lineSpecified
        {
            get {
                return this.bar_count_lineFieldSpecified;
            }
            set {
                this.bar_count_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_lineSpecified");
            }
        }
        
        /// <summary>
        /// Serialized like any input value. No code in the class derives it from bar_count_line or
        /// other properties, so its content comes only from a caller or from incoming XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public int bar_count_line_calculated {
            get {
                return this.bar_count_line_calculatedField;
            }
            set {
                this.bar_count_line_calculatedField = value;
                this.RaisePropertyChanged("bar_count_line_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_calculatedSpecified
        {
            get {
                return this.bar_count_line_calculatedFieldSpecified;
            }
            set {
                this.bar_count_line_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// For a bool, false is both the default and a legitimate value. Only
        /// bar_count_line_auto_enabledSpecified distinguishes an explicit false from a value that
        /// was never sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public bool bar_count_line_auto_enabled {
            get {
                return this.bar_count_line_auto_enabledField;
            }
            set {
                this.bar_count_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabled");
            }
        }
        
        /// <summary>
        /// When true and the enabled value is false, the serializer writes the element with a false
        /// value rather than omitting it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_enabledSpecified
        {
            get {
                return this.bar_count_line_auto_enabledFieldSpecified;
            }
            set {
                this.bar_count_line_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Minimum, maximum and increment are independent fields. For example, a minimum of 6 with
        /// a maximum of 2 is stored and serialized exactly as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public int bar_count_line_auto_minimum {
            get {
                return this.bar_count_line_auto_minimumField;
            }
            set {
                this.bar_count_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimum");
            }
        }
        
        /// <summary>
        /// Paired with bar_count_line_auto_minimum at Order 50. Only while this is true does that
        /// minimum appear in the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_minimumSpecified
        {
            get {
                return this.bar_count_line_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Independent of bar_count_line_auto_minimum. The setter stores the value without
        /// comparing it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public int bar_count_line_auto_maximum {
            get {
                return this.bar_count_line_auto_maximumField;
            }
            set {
                this.bar_count_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximum");
            }
        }
        
        /// <summary>
        /// Controls whether Order 51 is emitted. Deserialization sets it to true when the element
        /// is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_maximumSpecified
        {
            get {
                return this.bar_count_line_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Stored verbatim. An increment of 0 is kept and written like any other value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public int bar_count_line_auto_increment {
            get {
                return this.bar_count_line_auto_incrementField;
            }
            set {
                this.bar_count_line_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_line_auto_increment");
            }
        }
        
        /// <summary>
        /// The flag for Order 52. Leaving it false keeps the increment out of the XML whatever its
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_incrementSpecified
        {
            get {
                return this.bar_count_line_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_line_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_incrementSpecified");
            }
        }
        
        /// <summary>
        /// Serialized at Order 53 as a bare integer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public int bar_count_line_auto_priority {
            get {
                return this.bar_count_line_auto_priorityField;
            }
            set {
                this.bar_count_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_line_auto_priority");
            }
        }
        
        /// <summary>
        /// Governs whether bar_count_line_auto_priority is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_prioritySpecified
        {
            get {
                return this.bar_count_line_auto_priorityFieldSpecified;
            }
            set {
                this.bar_count_line_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// An integer element at Order 54. It is not tied by any code here to bar_count_line or the
        /// uniformly-surrounding counts.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public int bar_count_corner {
            get {
                return this.bar_count_cornerField;
            }
            set {
                this.bar_count_cornerField = value;
                this.RaisePropertyChanged("bar_count_corner");
            }
        }
        
        /// <summary>
        /// True means the corner count is written, or was found on read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_cornerSpecified
        {
            get {
                return this.bar_count_cornerFieldSpecified;
            }
            set {
                this.bar_count_cornerFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_cornerSpecified");
            }
        }

        /// <summary>
        /// Typed as double even though the matching auto minimum and maximum designation members
        /// below are strings. The value is written as a numeric element at Order 55.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public double bar_size_designation_symmetrical {
            get {
                return this.bar_size_designation_symmetricalField;
            }
            set {
                this.bar_size_designation_symmetricalField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical");
            }
        }
        
        /// <summary>
        /// Needed because a double cannot be null. Without this flag the serializer would have no
        /// way to leave Order 55 out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetricalSpecified
        {
            get {
                return this.bar_size_designation_symmetricalFieldSpecified;
            }
            set {
                this.bar_size_designation_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_symmetricalSpecified");
            }
        }
        
        /// <summary>
        /// An enum-typed element. XmlSerializer writes the enum member's XML name, so an undefined
        /// numeric value cast into the enum cannot be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public bar_size_designation_symmetrical_calculated_type bar_size_designation_symmetrical_calculated_type {
            get {
                return this.bar_size_designation_symmetrical_calculated_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_type");
            }
        }
        
        /// <summary>
        /// Lets the enum element be omitted. Without it the enum's default member would always be
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetrical_calculated_typeSpecified
        {
            get {
                return this.bar_size_designation_symmetrical_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_typeSpecified");
            }
        }
        
        /// <summary>
        /// Stored as a double at Order 57, separate from the designation value at Order 55. No
        /// conversion links the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public double bar_diameter_symmetrical {
            get {
                return this.bar_diameter_symmetricalField;
            }
            set {
                this.bar_diameter_symmetricalField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetricalSpecified
        {
            get {
                return this.bar_diameter_symmetricalFieldSpecified;
            }
            set {
                this.bar_diameter_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetricalSpecified");
            }
        }
        
        /// <summary>
        /// A calculated-looking value that is still written by callers or XML. The class computes
        /// nothing into it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public double bar_diameter_symmetrical_calculated {
            get {
                return this.bar_diameter_symmetrical_calculatedField;
            }
            set {
                this.bar_diameter_symmetrical_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_calculatedSpecified
        {
            get {
                return this.bar_diameter_symmetrical_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// Switches nothing by itself. It is only stored, notified and serialized at Order 59.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public bool bar_diameter_symmetrical_auto_enabled {
            get {
                return this.bar_diameter_symmetrical_auto_enabledField;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_enabledSpecified
        {
            get {
                return this.bar_diameter_symmetrical_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// A reference type, so it needs no Specified flag. XmlSerializer omits a null string,
        /// while an empty string is written as an empty element and reads back as an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public string bar_size_designation_symmetrical_auto_minimum_type {
            get {
                return this.bar_size_designation_symmetrical_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// A double element at Order 61 that is independent of the string designation at Order 60.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double bar_diameter_symmetrical_auto_minimum {
            get {
                return this.bar_diameter_symmetrical_auto_minimumField;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_minimumSpecified
        {
            get {
                return this.bar_diameter_symmetrical_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Like the minimum type: null means no element at Order 62.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public string bar_size_designation_symmetrical_auto_maximum_type {
            get {
                return this.bar_size_designation_symmetrical_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_maximum_type");
            }
        }
        
        /// <summary>
        /// Not compared with bar_diameter_symmetrical_auto_minimum. Any pair of doubles is
        /// accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public double bar_diameter_symmetrical_auto_maximum {
            get {
                return this.bar_diameter_symmetrical_auto_maximumField;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_maximumSpecified
        {
            get {
                return this.bar_diameter_symmetrical_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Serialized at Order 64. The list it names lives in
        /// bar_diameter_symmetrical_auto_diameters and is stored whether this flag is true or
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public bool bar_diameter_symmetrical_auto_diameters_enabled {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_diameters_enabledSpecified
        {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Carries the int array through XML under the element name
        /// bar_diameter_symmetrical_auto_diameters as a single space-separated text. Because the
        /// array property is XmlIgnore, the serializer only ever reads and writes this string. It
        /// has no Specified flag and never returns null, so the element is always written, empty
        /// when the list is null or empty. A null array therefore comes back as an empty array
        /// after a write and read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_symmetrical_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string bar_diameter_symmetrical_auto_diameters_string {
            get {
                // A null array and a zero-length array both end up as string.Empty, so the XML
                // cannot distinguish them.
                if ((this.bar_diameter_symmetrical_auto_diametersField != null) && (this.bar_diameter_symmetrical_auto_diametersField.Length > 0))
                {
                    // Joins with single spaces; for example, the values 10, 12 and 16 become "10
                    // 12 16".
                    return string.Join(" ", bar_diameter_symmetrical_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null is treated like empty input, producing an empty array rather than leaving
                // the old one in place.
                if (value == null) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> ints = new System.Collections.Generic.List<int>();
                // Splits on single spaces only. Doubled spaces yield empty tokens, and other
                // separators such as tabs or commas stay inside a token, so that whole token fails
                // to parse.
                string[] arrayStrings = value.Split(' ');
                foreach (string item in arrayStrings)
                {
                    int newInt;
                    // Tokens that are not whole integers are dropped silently instead of raising
                    // an error. For example, "10 12  x 16.5 20" keeps 10, 12 and 20.
                    if (int.TryParse(item, out newInt))
                    {
                        ints.Add(newInt);
                    }
                }
                // Always replaces the field with a new array, even when the input yields no
                // numbers, which clears any previous list.
                this.bar_diameter_symmetrical_auto_diametersField = ints.ToArray();
                // Notifies under the array property's name, not this _string name, so listeners
                // bound to the array see changes made through the XML text.
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// The in-memory view of the list, kept out of XML. The getter hands back the stored array
        /// itself, so changing its elements alters this object without any notification. The setter
        /// keeps the given reference, including null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_symmetrical_auto_diameters {
            get {
                return this.bar_diameter_symmetrical_auto_diametersField;
            }
            set {
                this.bar_diameter_symmetrical_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// An int at Order 66 with its own Specified flag. It has no link to the list or to the
        /// enabled switch.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public int bar_diameter_symmetrical_auto_priority {
            get {
                return this.bar_diameter_symmetrical_auto_priorityField;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_prioritySpecified
        {
            get {
                return this.bar_diameter_symmetrical_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// A string element at Order 67 with no Specified flag. Null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
        public string bar_size_designation_unsymmetrical_at_side_type {
            get {
                return this.bar_size_designation_unsymmetrical_at_side_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_at_side_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_at_side_type");
            }
        }
        
        /// <summary>
        /// A double at Order 68. It is not synchronized with the top or bottom side values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public double bar_diameter_unsymmetrical_at_side {
            get {
                return this.bar_diameter_unsymmetrical_at_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_side");
            }
        }
        
        /// <summary>
        /// Tells the serializer whether Order 68 is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_at_sideSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_at_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_sideSpecified");
            }
        }
        
        /// <summary>
        /// Typed as double like the symmetrical designation, and written at Order 69.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public double bar_size_designation_unsymmetrical_top_side {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side");
            }
        }
        
        /// <summary>
        /// Needed to omit or detect the top side designation, since a double has no null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_top_sideSpecified
        {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// An enum-typed element at Order 70. Only members the enum defines can be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public bar_size_designation_unsymmetrical_top_side_calculated_type bar_size_designation_unsymmetrical_top_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_type");
            }
        }
        
        /// <summary>
        /// Without this flag set to true, the enum element is left out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_top_side_calculated_typeSpecified
        {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_typeSpecified");
            }
        }
        
        /// <summary>
        /// The top side diameter at Order 71. It is stored independently of the designation at
        /// Order 69.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public double bar_diameter_unsymmetrical_top_side {
            get {
                return this.bar_diameter_unsymmetrical_top_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_sideSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// Set only by callers or XML. Nothing in the class fills it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public double bar_diameter_unsymmetrical_top_side_calculated {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_calculatedSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// As with the other bool elements, the paired Specified flag separates explicit false from
        /// absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabled {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabledSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Null omits the element. An empty string still produces an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string bar_size_designation_unsymmetrical_top_side_auto_minimum_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// A double at Order 75 with no check against the maximum at Order 77.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public double bar_diameter_unsymmetrical_top_side_auto_minimum {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_minimumSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// The counterpart of the minimum type at Order 74, with the same null handling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
        public string bar_size_designation_unsymmetrical_top_side_auto_maximum_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_maximum_type");
            }
        }
        
        /// <summary>
        /// Stored as given, even when it is lower than
        /// bar_diameter_unsymmetrical_top_side_auto_minimum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public double bar_diameter_unsymmetrical_top_side_auto_maximum {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_maximumSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Serialized at Order 78. It does not clear or guard the top side list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabledSpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// Works the same way as the symmetrical list but on the top side field. Output is never
        /// null, parsing splits on single spaces and drops tokens that are not whole integers, and
        /// null input gives an empty array. For example, "8 10 x" stores 8 and 10.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string bar_diameter_unsymmetrical_top_side_auto_diameters_string {
            get {
                // Both a null and an empty array are written as string.Empty.
                if ((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null) && (this.bar_diameter_unsymmetrical_top_side_auto_diametersField.Length > 0))
                {
                    return string.Join(" ", bar_diameter_unsymmetrical_top_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                if (value == null) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> ints = new System.Collections.Generic.List<int>();
                // Only single spaces separate values, and empty tokens from repeated spaces are
                // discarded by the parse below.
                string[] arrayStrings = value.Split(' ');
                foreach (string item in arrayStrings)
                {
                    int newInt;
                    if (int.TryParse(item, out newInt))
                    {
                        ints.Add(newInt);
                    }
                }
                // A new array replaces the old one every time this setter runs.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = ints.ToArray();
                // Listeners of the top side array property are notified when the list is changed
                // through its XML text.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Excluded from XML. The array reference is returned and stored as-is, so callers share it
        /// with this object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// An int at Order 80, guarded by its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public int bar_diameter_unsymmetrical_top_side_auto_priority {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_prioritySpecified
        {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// A double at Order 81, the last element in this sequence. It has no counterpart flag
        /// tying it to the top side values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public double bar_size_designation_unsymmetrical_bottom_side {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side");
            }
        }
        
        /// <summary>
        /// Only when this is true is the bottom side designation written, and it is set to true
        /// when the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified
        {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_sideSpecified");
            }
        }
    }
}
