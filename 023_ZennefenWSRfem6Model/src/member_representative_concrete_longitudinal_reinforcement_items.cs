/*
 * Extends the same partial class with bar counts for several arrangements and with diameter and
 * size-designation settings for symmetrical and unsymmetrical layouts, mapped by XmlSerializer at
 * Order 44 to 81. Every setter assigns its field and then calls RaisePropertyChanged with the
 * property's name, with no validation or comparison with the old value. Value-type members rely on
 * separate flags ending in Specified, which the caller sets after the value and which the
 * serializer sets on read when an element is present. The two diameter lists keep integers in an
 * int[] and serialize through a string companion that splits on spaces and silently drops tokens
 * that are not integers. Their getters test the array's length as well as null, which produces the
 * same text as the Order 127, 139 and 151 lists.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    
    public partial class member_representative_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified {
            // Gates the bar_count_uniformly_surrounding_auto_minimum element like every Specified
            // flag here. When it is false, XmlSerializer leaves the element out; reading XML that
            // contains the element sets it to true.
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            // Counts are ints. XmlSerializer parses integer elements strictly, so text such as 4.5
            // makes deserialization fail instead of being rounded.
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            // The setter accepts any int, including zero, negative numbers or a value below the
            // minimum count, and serializes it unchanged.
            set {
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_maximumSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximumSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int bar_count_uniformly_surrounding_auto_increment {
            // The increment is stored as given. A value of zero or below is accepted here and sent
            // as is, because nothing checks its range.
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_increment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_incrementSpecified {
            get {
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
            // Carried at Order=46 with a Specified flag. This class does not rank or compare
            // priority values.
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_prioritySpecified {
            get {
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
            // bar_count_line and bar_count_line_calculated are separate fields. Assigning one does
            // not update the other, and each needs its own Specified flag set before it appears in
            // the XML.
            get {
                return this.bar_count_lineField;
            }
            set {
                this.bar_count_lineField = value;
                this.RaisePropertyChanged("bar_count_line");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_lineSpecified {
            get {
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
            // Stored exactly like the user-set count. The word calculated in the name changes
            // nothing in how it is stored or serialized here.
            get {
                return this.bar_count_line_calculatedField;
            }
            set {
                this.bar_count_line_calculatedField = value;
                this.RaisePropertyChanged("bar_count_line_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_calculatedSpecified {
            get {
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
            // A bool with a Specified flag. When that flag is false, no element is written and
            // neither true nor false is transmitted.
            get {
                return this.bar_count_line_auto_enabledField;
            }
            set {
                this.bar_count_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_enabledSpecified {
            get {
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
            // The auto minimum, maximum and increment for line counts at Order 50 to 52 are three
            // independent ints. For example, a minimum of 10, a maximum of 4 and an increment of 0
            // are all stored and sent unchanged.
            get {
                return this.bar_count_line_auto_minimumField;
            }
            set {
                this.bar_count_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_minimumSpecified {
            get {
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
            get {
                return this.bar_count_line_auto_maximumField;
            }
            set {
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
            // Holds the step between line-count candidates as whatever int the caller supplies,
            // with its own Specified flag.
            get {
                return this.bar_count_line_auto_incrementField;
            }
            set {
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
            // Stored at Order=53 and written only while bar_count_line_auto_prioritySpecified is
            // true.
            get {
                return this.bar_count_line_auto_priorityField;
            }
            set {
                this.bar_count_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_line_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_prioritySpecified {
            get {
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
            // The corner count is an int with a Specified partner. corner_reinforcement_enabled is
            // a separate element at Order=156, and setting it does not change this count or stop
            // it from being written.
            get {
                return this.bar_count_cornerField;
            }
            set {
                this.bar_count_cornerField = value;
                this.RaisePropertyChanged("bar_count_corner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_cornerSpecified {
            get {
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
            // A double designation at Order=55. The symmetrical auto minimum and maximum
            // designations further down are strings, so the two kinds are filled and serialized
            // differently.
            get {
                return this.bar_size_designation_symmetricalField;
            }
            set {
                this.bar_size_designation_symmetricalField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetricalSpecified {
            get {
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
            // A value of type bar_size_designation_symmetrical_calculated_type, written only while
            // its Specified flag is true.
            get {
                return this.bar_size_designation_symmetrical_calculated_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_symmetrical_calculated_typeSpecified {
            get {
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
            // Stored apart from bar_size_designation_symmetrical. Neither setter derives the
            // diameter from the designation or the designation from the diameter.
            get {
                return this.bar_diameter_symmetricalField;
            }
            set {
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
            // A separate calculated diameter at Order=58. Assigning bar_diameter_symmetrical does
            // not refresh it.
            get {
                return this.bar_diameter_symmetrical_calculatedField;
            }
            set {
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
            // Not linked to bar_diameter_symmetrical_auto_diameters_enabled. Each flag is its own
            // element with its own Specified partner.
            get {
                return this.bar_diameter_symmetrical_auto_enabledField;
            }
            set {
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
            // No Specified flag exists for this string. Null omits the element, and any other
            // value, including an empty string, is written.
            get {
                return this.bar_size_designation_symmetrical_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double bar_diameter_symmetrical_auto_minimum {
            // A double bound with its own Specified flag. Nothing here checks it against
            // bar_diameter_symmetrical_auto_maximum, so a minimum larger than the maximum is
            // stored as given.
            get {
                return this.bar_diameter_symmetrical_auto_minimumField;
            }
            set {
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
            get {
                return this.bar_size_designation_symmetrical_auto_maximum_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_auto_maximum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_auto_maximum_type");
            }
        }
        
        /// <remarks/>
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
            // Independent of the list at Order=65. Setting this to false does not clear or
            // suppress the list, which is still written whenever its string form is non-null.
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledField;
            }
            set {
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
            // Serialized under the array's element name at Order=65. The length test sends an
            // empty array to the same empty-string branch as null, which string.Join would also
            // give, so both write an empty element.
            get
            {
                if ((this.bar_diameter_symmetrical_auto_diametersField != null) && 
                        (this.bar_diameter_symmetrical_auto_diametersField.Length != 0))
                {
                    // Example: the array {10, 12, 14} is joined into "10 12 14", with single
                    // spaces and no trailing separator.
                    return string.Join(" ", this.bar_diameter_symmetrical_auto_diametersField);
                }
                else
                {
                    return string.Empty;
                }
            }
            // Called by XmlSerializer with the element's text on read, or directly by code. Either
            // way the text is parsed into integers here.
            set
            {
                if (value == null)
                {
                    // Null becomes an empty string, so the loop finds no numbers and the field
                    // ends up as int[0], never null.
                    value = string.Empty;
                }
                var list = new System.Collections.Generic.List<int>();
            
                // Each space ends a token, so a trailing space in "10 12 " yields a final empty
                // token. That token is dropped, and {10, 12} is stored.
                foreach (string value_part in value.Split(' '))
                {
                    int int_value;
                    // A tab or newline inside a token, as in "10\n12", keeps both numbers in one
                    // token that fails to parse, so both are lost. Whitespace only at a token's
                    // edge, as in "10\n", still parses to 10.
                    if (int.TryParse(value_part, out int_value))
                    {
                        list.Add(int_value);
                    }
                }
                // The parsed list replaces the stored array completely, and nothing from the
                // previous array is kept.
                this.bar_diameter_symmetrical_auto_diametersField = list.ToArray();
                // Uses the array property's name, so a listener bound to
                // bar_diameter_symmetrical_auto_diameters is notified even when the string form
                // was assigned.
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_symmetrical_auto_diameters {
            // Returns the shared array itself. Changing its elements in place alters the next
            // serialized text without a notification; assigning a new array notifies.
            get {
                return this.bar_diameter_symmetrical_auto_diametersField;
            }
            // Accepts null, unlike the string path. The string getter then writes an empty
            // element, and reading that back produces int[0].
            set {
                this.bar_diameter_symmetrical_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public int bar_diameter_symmetrical_auto_priority {
            // Stored at Order=66 and gated by bar_diameter_symmetrical_auto_prioritySpecified.
            get {
                return this.bar_diameter_symmetrical_auto_priorityField;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_symmetrical_auto_prioritySpecified {
            get {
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
            // A string with no Specified flag. It is left out only when null, while
            // bar_diameter_unsymmetrical_at_side beside it needs its flag set before it is
            // written.
            get {
                return this.bar_size_designation_unsymmetrical_at_side_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_at_side_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_at_side_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public double bar_diameter_unsymmetrical_at_side {
            // Kept apart from the type string above, and no code here derives one from the other.
            // The Specified flag controls only this diameter's element.
            get {
                return this.bar_diameter_unsymmetrical_at_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_at_sideSpecified {
            get {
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
            // The top-side designation is a double, while the at-side designation above is a
            // string, so the two are filled with different kinds of values.
            get {
                return this.bar_size_designation_unsymmetrical_top_sideField;
            }
            set {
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
            // A value of type bar_size_designation_unsymmetrical_top_side_calculated_type, written
            // only while its Specified flag is true.
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeField;
            }
            set {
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
            // The user-set top-side diameter at Order=71. It does not update
            // bar_diameter_unsymmetrical_top_side_calculated at Order=72.
            get {
                return this.bar_diameter_unsymmetrical_top_sideField;
            }
            set {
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
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedField;
            }
            set {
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
            // Gated by its Specified flag like the other auto_enabled members. The flag must be
            // true for either a true or a false to be sent.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledField;
            }
            set {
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
            // A string with no Specified partner, sitting between the flagged members at Order 73
            // and 75. Null omits it.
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
            // Accepts any double, including 0 or a negative number, and writes it once
            // bar_diameter_unsymmetrical_top_side_auto_minimumSpecified is true.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumField;
            }
            set {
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
            // No check ties this maximum to the minimum at Order=75 or to the entries of the
            // diameter list at Order=79.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumField;
            }
            set {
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
            // A separate element from the list it names. Toggling it does not change
            // bar_diameter_unsymmetrical_top_side_auto_diameters.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField;
            }
            set {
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
            // Serialized as bar_diameter_unsymmetrical_top_side_auto_diameters at Order=79. It
            // returns an empty string for a null or empty array, so the element is always present.
            get
            {
                if ((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null) && 
                        (this.bar_diameter_unsymmetrical_top_side_auto_diametersField.Length != 0))
                {
                    return string.Join(" ", this.bar_diameter_unsymmetrical_top_side_auto_diametersField);
                }
                else
                {
                    return string.Empty;
                }
            }
            // Parses the text into integers and keeps only the tokens that succeed, silently, with
            // no error for bad input.
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                var list = new System.Collections.Generic.List<int>();
            
                foreach (string value_part in value.Split(' '))
                {
                    int int_value;
                    // Example: "16 abc 20 99999999999" stores {16, 20}. abc is not numeric, and
                    // 99999999999 is larger than int.MaxValue, so TryParse rejects both.
                    if (int.TryParse(value_part, out int_value))
                    {
                        list.Add(int_value);
                    }
                }
                // Replaces the stored array with the parse result, which is empty when no token
                // parsed.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = list.ToArray();
                // Reports the change under the array property's name, the same name the array
                // setter below uses.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            // Returns the field directly, so the string getter and this getter always reflect the
            // same array.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public int bar_diameter_unsymmetrical_top_side_auto_priority {
            // Stored at Order=80 and gated by its Specified flag. This class does not interpret
            // its value.
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityField;
            }
            set {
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
            // The bottom-side designation at Order=81 is a double with a Specified flag, stored
            // and serialized the same way as the top-side designation at Order=69.
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified;
            }
            // Setting this flag to true makes XmlSerializer write the bottom-side designation,
            // including a default 0 when no value was ever assigned.
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_sideSpecified");
            }
        }
    }
}
