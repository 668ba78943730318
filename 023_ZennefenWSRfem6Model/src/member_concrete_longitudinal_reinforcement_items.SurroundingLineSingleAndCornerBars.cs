/*
 * Holds the settings for uniformly surrounding, line, single and corner longitudinal bars, plus
 * three reinforcement areas, as one partial slice of a class that XmlSerializer reads and writes
 * and that reports changes through INotifyPropertyChanged. Each setter in this part stores into
 * its private field first and then calls RaisePropertyChanged with a literal property name, with
 * no equality check. The number, flag and enum values all come with an XmlIgnore'd Specified flag
 * that XmlSerializer checks before writing the element, while string values are left out only when
 * null. The three integer lists have an int[] property for code and a space-separated string twin
 * that shares the same field and is the only form written to XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing field; it starts at 0 and is written to XML only while
        /// bar_diameter_uniformly_surroundingSpecified is true, so assigning the property alone
        /// does not make the value appear in serialized output.
        /// </summary>
        private double bar_diameter_uniformly_surroundingField;
        

        /// <summary>
        /// Order fixes this element's position in the written sequence, and the values in this part
        /// run from 119 to 159. XmlSerializer requires Order on every serialized member once any
        /// member has one, so a new member needs its own unused Order value. Unqualified writes the
        /// element name without a namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double bar_diameter_uniformly_surrounding {
            get {
                // Returns the stored number whether or not the Specified flag is set, so a 0 here
                // can mean either an explicit 0 or a value that was never supplied.
                return this.bar_diameter_uniformly_surroundingField;
            }
            set {
                // The field is stored before the notification so that handlers reading the
                // property back see the new value. Assigning the same value again still raises the
                // event.
                this.bar_diameter_uniformly_surroundingField = value;
                // The name is passed as a plain string, so renaming the property without changing
                // this literal would send listeners a name that no longer matches any property.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. Under the XmlSerializer "Specified"
        /// naming convention it decides whether bar_diameter_uniformly_surrounding is emitted, and
        /// the deserializer sets it to true when that element is present in the input.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surroundingSpecified {
            get {
                return this.bar_diameter_uniformly_surroundingFieldSpecified;
            }
            set {
                // Setting this to false drops the element from the next serialization but leaves
                // the stored number unchanged, so switching it back to true writes the earlier
                // value out again.
                this.bar_diameter_uniformly_surroundingFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
            }
        }
        
        /// <summary>
        /// Separate field for the calculated counterpart of the diameter. The setters here do not
        /// connect it to bar_diameter_uniformly_surrounding, so the two can hold different values.
        /// </summary>
        private double bar_diameter_uniformly_surrounding_calculatedField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double bar_diameter_uniformly_surrounding_calculated {
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedField;
            }
            set {
                // Accepts any double, including negative numbers or NaN; no range check is applied
                // before the value is stored and announced.
                this.bar_diameter_uniformly_surrounding_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
            }
        }
        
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
        /// As a bool this defaults to false. While its Specified flag is also false the element is
        /// omitted altogether, so a reader of the XML sees no element rather than an explicit
        /// false.
        /// </summary>
        private bool bar_diameter_uniformly_surrounding_auto_enabledField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public bool bar_diameter_uniformly_surrounding_auto_enabled {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledField;
            }
            set {
                // Turning this on does not fill in or reset the minimum, maximum or diameter list
                // that follow; they keep whatever values they already hold.
                this.bar_diameter_uniformly_surrounding_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabled");
            }
        }
        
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
        /// String members such as this one have no Specified partner. XmlSerializer omits the
        /// element when the field is null and writes it, possibly empty, when it is not.
        /// </summary>
        private string bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public string bar_size_designation_uniformly_surrounding_auto_minimum_type {
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
            }
            set {
                // Any string is stored as given, including null; nothing here checks it against
                // bar_diameter_uniformly_surrounding_auto_minimum.
                this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_minimum_type");
            }
        }
        
        /// <summary>
        /// Lower end of the automatic diameter range. The setters do not compare it with the
        /// maximum, so a minimum of 20 with a maximum of 12 is stored and serialized exactly as
        /// assigned.
        /// </summary>
        private double bar_diameter_uniformly_surrounding_auto_minimumField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double bar_diameter_uniformly_surrounding_auto_minimum {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_minimumField;
            }
            set {
                // The stored value is not rounded or clamped here.
                this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
            }
        }
        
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
        /// Paired text for the maximum, handled like the minimum type: omitted from XML when null
        /// and written otherwise.
        /// </summary>
        private string bar_size_designation_uniformly_surrounding_auto_maximum_typeField;
        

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
        /// Upper end of the automatic range; like the minimum it defaults to 0 and reaches XML only
        /// with its Specified flag set.
        /// </summary>
        private double bar_diameter_uniformly_surrounding_auto_maximumField;
        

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
        /// Flag for the explicit diameter list below; setting it does not clear or fill
        /// bar_diameter_uniformly_surrounding_auto_diameters.
        /// </summary>
        private bool bar_diameter_uniformly_surrounding_auto_diameters_enabledField;
        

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
        /// Shared by the string and int[] properties below. It is null by default or after a null
        /// is assigned through the int[] setter, and an empty array after the string setter
        /// receives empty or null text.
        /// </summary>
        private int[] bar_diameter_uniformly_surrounding_auto_diametersField;
        

        /// <summary>
        /// The element name is set explicitly so that this string property, not the int[] one, is
        /// written and read under bar_diameter_uniformly_surrounding_auto_diameters. XmlSerializer
        /// therefore only ever handles text for this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_uniformly_surrounding_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public string bar_diameter_uniformly_surrounding_auto_diameters_string {
            get {
                // Null and empty arrays both produce string.Empty, so the serializer writes an
                // empty element instead of omitting it. Otherwise the values are joined with
                // single spaces: {12, 16, 20} becomes "12 16 20".
                return ((this.bar_diameter_uniformly_surrounding_auto_diametersField == null) 
                            || (this.bar_diameter_uniformly_surrounding_auto_diametersField.Length == 0)) ? 
                        string.Empty : 
                        string.Join(" ", this.bar_diameter_uniformly_surrounding_auto_diametersField);
            }
            set {
                // Null is replaced with an empty string so that Split has text to work on; the
                // list then ends up as an empty array, not null.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Values are collected into a list first because the number of valid tokens is not
                // known until every token has been tried.
                System.Collections.Generic.List<int> l = new System.Collections.Generic.List<int>();
                // The text is split only on the space character. Repeated spaces produce empty
                // tokens, and tabs or newlines between two numbers leave a single token that does
                // not parse. Example: "12  16 x 20" gives the tokens 12, empty, 16, x and 20 and
                // stores {12, 16, 20}.
                foreach (string s in value.Split(' ')) {
                    int v;
                    // int.TryParse uses the current culture and fails on numbers outside the int
                    // range, so such a token is skipped like any other unparsable token, and no
                    // error is raised.
                    if (int.TryParse(s, out v)) {
                        l.Add(v);
                    }
                }
                // A new array replaces the field, so an array obtained earlier from the int[]
                // getter keeps its old contents.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = l.ToArray();
                // The notification names the int[] property, not this string property, so both
                // views of the list are reported under the array's name.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the array out of the XML, so only the string twin above is serialized;
        /// both properties read and write the same field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_uniformly_surrounding_auto_diameters {
            get {
                // Returns the stored array itself, so changing its elements in place alters this
                // object's state without raising PropertyChanged.
                return this.bar_diameter_uniformly_surrounding_auto_diametersField;
            }
            set {
                // Null is accepted here, and the string getter then returns an empty string for
                // it.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <summary>
        /// Integer priority with a default of 0; like the other value types in this part it reaches
        /// XML only while its Specified flag is true.
        /// </summary>
        private int bar_diameter_uniformly_surrounding_auto_priorityField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public int bar_diameter_uniformly_surrounding_auto_priority {
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityField;
            }
            set {
                // Any int is accepted, including 0 or negative numbers; no ordering against other
                // priorities is enforced here.
                this.bar_diameter_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_priority");
            }
        }
        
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
        /// Starts the line group. It repeats the surrounding group's layout, adds a size
        /// designation and an enum calculated_type in front, and takes Order values from 129 on.
        /// </summary>
        private double bar_size_designation_lineField;
        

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
        /// Enum-typed field that defaults to the enum's zero value. XmlSerializer writes the
        /// member's name, or its XmlEnum text, rather than a number, and an unrecognized name in
        /// the input makes deserialization throw.
        /// </summary>
        private bar_size_designation_line_calculated_type bar_size_designation_line_calculated_typeField;
        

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
        /// Without this flag set, the enum element is not written even when the field holds a
        /// meaningful member.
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
        /// Diameter for the line group, serialized under its own Order slot and independent of the
        /// surrounding group's diameter.
        /// </summary>
        private double bar_diameter_lineField;
        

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
        /// Calculated counterpart for the line group; the setter stores whatever it is given and
        /// does not derive it from bar_diameter_line.
        /// </summary>
        private double bar_diameter_line_calculatedField;
        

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
        /// Bool flag for the line group's automatic mode, omitted from XML until its Specified flag
        /// is set.
        /// </summary>
        private bool bar_diameter_line_auto_enabledField;
        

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
        /// Unlike the doubles around it, this string has no Specified flag, so a null value is the
        /// only way to keep it out of the XML.
        /// </summary>
        private string bar_size_designation_line_auto_minimum_typeField;
        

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
        /// No check ties this minimum to bar_diameter_line_auto_maximum or to the diameter list.
        /// </summary>
        private double bar_diameter_line_auto_minimumField;
        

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
        /// Upper-bound text for the line group, which follows the same null-omits rule as the
        /// minimum type.
        /// </summary>
        private string bar_size_designation_line_auto_maximum_typeField;
        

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
        /// Stored and announced as given; the setter does not compare it with
        /// bar_diameter_line_auto_minimum.
        /// </summary>
        private double bar_diameter_line_auto_maximumField;
        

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
        /// Independent of the list below: switching it off leaves bar_diameter_line_auto_diameters
        /// intact and still serialized.
        /// </summary>
        private bool bar_diameter_line_auto_diameters_enabledField;
        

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
        /// Shared field for the line list; it can be null or an empty array, and the string getter
        /// treats both the same way.
        /// </summary>
        private int[] bar_diameter_line_auto_diametersField;
        

        /// <summary>
        /// Same text mapping as the surrounding list. For example, "8 10 12" read from XML becomes
        /// {8, 10, 12}, and a null or empty array is written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_line_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=139)]
        public string bar_diameter_line_auto_diameters_string {
            get {
                // Because the getter never returns null and the list has no Specified flag, this
                // element is written on every serialization.
                return ((this.bar_diameter_line_auto_diametersField == null) 
                            || (this.bar_diameter_line_auto_diametersField.Length == 0)) ? 
                        string.Empty : 
                        string.Join(" ", this.bar_diameter_line_auto_diametersField);
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> l = new System.Collections.Generic.List<int>();
                // A leading or trailing space produces an empty first or last token, which
                // TryParse rejects, so " 8 10 " still yields {8, 10}.
                foreach (string s in value.Split(' ')) {
                    int v;
                    if (int.TryParse(s, out v)) {
                        l.Add(v);
                    }
                }
                // Token order is kept and duplicates are not removed, so "8 8 10" stores {8, 8,
                // 10}.
                this.bar_diameter_line_auto_diametersField = l.ToArray();
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_line_auto_diameters {
            get {
                // The caller receives the live array, not a copy, so edits made through it skip
                // the change notification.
                return this.bar_diameter_line_auto_diametersField;
            }
            set {
                this.bar_diameter_line_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <summary>
        /// Line-group priority; as a value type it defaults to 0 and needs its Specified flag to be
        /// written.
        /// </summary>
        private int bar_diameter_line_auto_priorityField;
        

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
        /// Starts the single group, which mirrors the line group member for member and takes Order
        /// values from 141 to 152.
        /// </summary>
        private double bar_size_designation_singleField;
        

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
        /// Enum for the single group; like the line group's enum, it is written by member name and
        /// only while its Specified flag is true.
        /// </summary>
        private bar_size_designation_single_calculated_type bar_size_designation_single_calculated_typeField;
        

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
        /// Single-bar diameter, kept separate from the line and surrounding diameters; writing one
        /// never updates the others.
        /// </summary>
        private double bar_diameter_singleField;
        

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
        /// Calculated single-bar diameter, stored as given and not derived from bar_diameter_single
        /// by these accessors.
        /// </summary>
        private double bar_diameter_single_calculatedField;
        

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
        /// Automatic-mode flag for single bars; false by default and absent from the XML until
        /// bar_diameter_single_auto_enabledSpecified is set.
        /// </summary>
        private bool bar_diameter_single_auto_enabledField;
        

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
        /// Lower-bound text for the single group, written whenever it is not null.
        /// </summary>
        private string bar_size_designation_single_auto_minimum_typeField;
        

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
        /// Single-group minimum; it keeps its value even when bar_diameter_single_auto_enabled is
        /// false.
        /// </summary>
        private double bar_diameter_single_auto_minimumField;
        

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
        /// Upper-bound text for the single group, under the same null-omits rule.
        /// </summary>
        private string bar_size_designation_single_auto_maximum_typeField;
        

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
        /// Single-group maximum, with no ordering check against the minimum.
        /// </summary>
        private double bar_diameter_single_auto_maximumField;
        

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
        /// Switch for the single group's explicit list; it does not change the stored array.
        /// </summary>
        private bool bar_diameter_single_auto_diameters_enabledField;
        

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
        /// Shared by the two list properties below, starting out as null.
        /// </summary>
        private int[] bar_diameter_single_auto_diametersField;
        

        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_single_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=151)]
        public string bar_diameter_single_auto_diameters_string {
            get {
                // Round trip: a null array becomes "" when written, and "" read back becomes an
                // empty array, so a null list comes back as empty rather than null.
                return ((this.bar_diameter_single_auto_diametersField == null) 
                            || (this.bar_diameter_single_auto_diametersField.Length == 0)) ? 
                        string.Empty : 
                        string.Join(" ", this.bar_diameter_single_auto_diametersField);
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> l = new System.Collections.Generic.List<int>();
                // Negative numbers pass TryParse, so "-6 10" stores {-6, 10}; no check on the
                // range of diameters is applied.
                foreach (string s in value.Split(' ')) {
                    int v;
                    if (int.TryParse(s, out v)) {
                        l.Add(v);
                    }
                }
                // Even when every token fails, for example with "a b", the field becomes an empty
                // array and the notification is still raised.
                this.bar_diameter_single_auto_diametersField = l.ToArray();
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_single_auto_diameters {
            get {
                return this.bar_diameter_single_auto_diametersField;
            }
            set {
                // Assigning an array here keeps a reference to the caller's instance, so later
                // changes the caller makes to that array show up in this object.
                this.bar_diameter_single_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        /// <summary>
        /// Single-group priority, serialized only while its Specified flag is set.
        /// </summary>
        private int bar_diameter_single_auto_priorityField;
        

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
        /// The corner group has only a designation string and a diameter, with no calculated or
        /// auto members. The string has no Specified flag and is left out of the XML only when
        /// null.
        /// </summary>
        private string bar_size_designation_corner_typeField;
        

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
        /// Corner diameter; it keeps its value and its Specified state whatever
        /// corner_reinforcement_enabled holds.
        /// </summary>
        private double bar_diameter_cornerField;
        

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
        /// Stored and serialized like the other doubles, under Order 155; no accessor here links it
        /// to any of the diameters above.
        /// </summary>
        private double base_diamter_reduced_multi_editField;
        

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
        /// Switching this off does not clear bar_diameter_corner or its flag; both stay set and are
        /// still serialized independently.
        /// </summary>
        private bool corner_reinforcement_enabledField;
        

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
        /// The three area values are independent doubles. Setting the symmetrical area does not
        /// update the two unsymmetrical ones, and setting those does not update it.
        /// </summary>
        private double reinforcement_area_symmetricalField;
        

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
        /// One of the two unsymmetrical areas; it is written only while its own Specified flag is
        /// true, regardless of the symmetrical value.
        /// </summary>
        private double reinforcement_area_unsymmetrical_at_sideField;
        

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
        /// Order 159 is the highest value in this part, so a member added after it needs a larger
        /// value that no other member uses.
        /// </summary>
        private double reinforcement_area_unsymmetrical_top_sideField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
        public double reinforcement_area_unsymmetrical_top_side {
            get {
                return this.reinforcement_area_unsymmetrical_top_sideField;
            }
            set {
                // As with every setter here, the value is stored before RaisePropertyChanged runs,
                // so listeners read the new area.
                this.reinforcement_area_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_side");
            }
        }
        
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
