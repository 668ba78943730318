/*
 * Holds one reinforcement span's bar diameter, bar size and area values as XML-serializable
 * properties with change notification. Each value sits in a private field; its public property
 * stores an assignment and then calls RaisePropertyChanged with the property's own name, and
 * XmlElement Order values 119 to 159 fix the element sequence. Most value-typed members are paired
 * with an XmlIgnore bool ...Specified property, which XmlSerializer checks before writing the
 * element and sets when it reads one; assigning a value never sets its flag, so callers must set
 * both. The three integer diameter lists are held as int[] but go to and from XML through string
 * properties that join the values with spaces on writing and parse space-separated tokens on
 * reading.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    public partial class member_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The private fields back the public properties one to one. Each value field that has a
        /// FieldSpecified partner is linked to it only through the matching ...Specified property,
        /// because no value setter in this class writes a flag field, so value and flag can
        /// disagree until a caller sets both.
        /// </summary>
        private double bar_diameter_uniformly_surroundingField;
        
        /// <summary>
        /// Starts false, as every flag field does, so a newly constructed object writes none of the
        /// flagged value members until a caller raises their flags or XmlSerializer reads those
        /// elements.
        /// </summary>
        private bool bar_diameter_uniformly_surroundingFieldSpecified;
        
        private double bar_diameter_uniformly_surrounding_calculatedField;
        
        private bool bar_diameter_uniformly_surrounding_calculatedFieldSpecified;
        
        private bool bar_diameter_uniformly_surrounding_auto_enabledField;
        
        private bool bar_diameter_uniformly_surrounding_auto_enabledFieldSpecified;
        
        /// <summary>
        /// String fields have no FieldSpecified partner. Null is what keeps their element out of
        /// the XML, and reading a document that lacks the element leaves the field null.
        /// </summary>
        private string bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
        
        private double bar_diameter_uniformly_surrounding_auto_minimumField;
        
        private bool bar_diameter_uniformly_surrounding_auto_minimumFieldSpecified;
        
        private string bar_size_designation_uniformly_surrounding_auto_maximum_typeField;
        
        private double bar_diameter_uniformly_surrounding_auto_maximumField;
        
        private bool bar_diameter_uniformly_surrounding_auto_maximumFieldSpecified;
        
        private bool bar_diameter_uniformly_surrounding_auto_diameters_enabledField;
        
        private bool bar_diameter_uniformly_surrounding_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Holds the surrounding diameter list. It is null when never assigned and empty after the
        /// string setter parses input with no integers; the string getter writes both cases the
        /// same way.
        /// </summary>
        private int[] bar_diameter_uniformly_surrounding_auto_diametersField;
        
        /// <summary>
        /// An int with a flag, unlike the list above it. The value 0 is also the default, so only
        /// the flag separates an explicit 0 from an absent element.
        /// </summary>
        private int bar_diameter_uniformly_surrounding_auto_priorityField;
        
        private bool bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified;
        
        private double bar_size_designation_lineField;
        
        private bool bar_size_designation_lineFieldSpecified;
        
        /// <summary>
        /// Enum-typed, so it can never be null. It starts at the enum value 0, which reaches the
        /// XML only when its FieldSpecified partner is true.
        /// </summary>
        private bar_size_designation_line_calculated_type bar_size_designation_line_calculated_typeField;
        
        private bool bar_size_designation_line_calculated_typeFieldSpecified;
        
        private double bar_diameter_lineField;
        
        private bool bar_diameter_lineFieldSpecified;
        
        private double bar_diameter_line_calculatedField;
        
        private bool bar_diameter_line_calculatedFieldSpecified;
        
        private bool bar_diameter_line_auto_enabledField;
        
        private bool bar_diameter_line_auto_enabledFieldSpecified;
        
        private string bar_size_designation_line_auto_minimum_typeField;
        
        private double bar_diameter_line_auto_minimumField;
        
        private bool bar_diameter_line_auto_minimumFieldSpecified;
        
        private string bar_size_designation_line_auto_maximum_typeField;
        
        private double bar_diameter_line_auto_maximumField;
        
        private bool bar_diameter_line_auto_maximumFieldSpecified;
        
        private bool bar_diameter_line_auto_diameters_enabledField;
        
        private bool bar_diameter_line_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Second of the three integer lists, handled the same way as the surrounding one: null and
        /// empty both serialize as an empty string, and parsing never leaves it null.
        /// </summary>
        private int[] bar_diameter_line_auto_diametersField;
        
        private int bar_diameter_line_auto_priorityField;
        
        private bool bar_diameter_line_auto_priorityFieldSpecified;
        
        private double bar_size_designation_singleField;
        
        private bool bar_size_designation_singleFieldSpecified;
        
        private bar_size_designation_single_calculated_type bar_size_designation_single_calculated_typeField;
        
        private bool bar_size_designation_single_calculated_typeFieldSpecified;
        
        private double bar_diameter_singleField;
        
        private bool bar_diameter_singleFieldSpecified;
        
        private double bar_diameter_single_calculatedField;
        
        private bool bar_diameter_single_calculatedFieldSpecified;
        
        private bool bar_diameter_single_auto_enabledField;
        
        private bool bar_diameter_single_auto_enabledFieldSpecified;
        
        private string bar_size_designation_single_auto_minimum_typeField;
        
        private double bar_diameter_single_auto_minimumField;
        
        private bool bar_diameter_single_auto_minimumFieldSpecified;
        
        private string bar_size_designation_single_auto_maximum_typeField;
        
        private double bar_diameter_single_auto_maximumField;
        
        private bool bar_diameter_single_auto_maximumFieldSpecified;
        
        private bool bar_diameter_single_auto_diameters_enabledField;
        
        private bool bar_diameter_single_auto_diameters_enabledFieldSpecified;
        
        /// <summary>
        /// Third integer list. It shares no storage with the other two, so editing one group's
        /// diameters never alters another group's.
        /// </summary>
        private int[] bar_diameter_single_auto_diametersField;
        
        private int bar_diameter_single_auto_priorityField;
        
        private bool bar_diameter_single_auto_priorityFieldSpecified;
        
        /// <summary>
        /// The corner group has only this string and one flagged double, with none of the
        /// calculated or auto members that the surrounding, line and single groups carry.
        /// </summary>
        private string bar_size_designation_corner_typeField;
        
        private double bar_diameter_cornerField;
        
        private bool bar_diameter_cornerFieldSpecified;
        
        /// <summary>
        /// The attribute gives no element name, so the element name is the property name as
        /// written, and renaming the property in any way changes the element that the serializer
        /// reads and writes.
        /// </summary>
        private double base_diamter_reduced_multi_editField;
        
        private bool base_diamter_reduced_multi_editFieldSpecified;
        
        private bool corner_reinforcement_enabledField;
        
        private bool corner_reinforcement_enabledFieldSpecified;
        
        /// <summary>
        /// The three area fields are plain doubles with flags. Nothing in this class relates the
        /// symmetrical value to the two unsymmetrical ones, so each is stored and serialized on its
        /// own.
        /// </summary>
        private double reinforcement_area_symmetricalField;
        
        private bool reinforcement_area_symmetricalFieldSpecified;
        
        private double reinforcement_area_unsymmetrical_at_sideField;
        
        private bool reinforcement_area_unsymmetrical_at_sideFieldSpecified;
        
        private double reinforcement_area_unsymmetrical_top_sideField;
        
        private bool reinforcement_area_unsymmetrical_top_sideFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double bar_diameter_uniformly_surrounding {
            // Returns the stored field, which reads 0 until it is assigned or deserialized. A
            // stored 0 cannot be told apart from an unset value here, so check
            // bar_diameter_uniformly_surroundingSpecified to see whether a value is really
            // present.
            get {
                return this.bar_diameter_uniformly_surroundingField;
            }
            // Stores and then notifies, with no equality check, so assigning the same value again
            // still raises a notification. It leaves the Specified flag alone, so a value assigned
            // without also setting bar_diameter_uniformly_surroundingSpecified to true is dropped
            // when the object is serialized.
            set {
                this.bar_diameter_uniformly_surroundingField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surroundingSpecified {
            // XmlSerializer reads this before writing the Order 119 element. False means the
            // element is omitted whatever the value field holds, so a nonzero diameter can still
            // be missing from the output.
            get {
                return this.bar_diameter_uniformly_surroundingFieldSpecified;
            }
            // XmlSerializer sets this to true when it reads the element. Clearing it keeps the
            // value in memory but leaves it out of the next serialization, and the notification
            // uses the Specified name so listeners can follow presence apart from the value.
            set {
                this.bar_diameter_uniformly_surroundingFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surroundingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double bar_diameter_uniformly_surrounding_calculated {
            // The calculated value is only stored, like every other member here. Nothing in this
            // class derives it from bar_diameter_uniformly_surrounding or any other member, so a
            // caller or the XML reader must supply it and its flag for Order 120 to be written.
            get {
                return this.bar_diameter_uniformly_surrounding_calculatedField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_calculated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_calculatedSpecified {
            // Unless this flag is true the calculated value is not written, even when it is
            // nonzero. After a read it is true only if the document contained the element.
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
            // For a bool member the default false is also a meaningful value. A reader that needs
            // to know whether false was actually received must check the Specified flag and not
            // just this value.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_enabledField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_uniformly_surrounding_auto_enabledSpecified {
            // The Order 121 element, true or false, is written only when this returns true.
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
            // Returns null until assigned. XmlSerializer omits the Order 122 element for null but
            // writes an empty element for an empty string, so clearing the value with null and
            // with an empty string produce different XML.
            get {
                return this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_uniformly_surrounding_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_uniformly_surrounding_auto_minimum_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double bar_diameter_uniformly_surrounding_auto_minimum {
            // The minimum is stored as given. Nothing ties it to the minimum type string above or
            // to bar_diameter_uniformly_surrounding_auto_maximum.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_minimumField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public double bar_diameter_uniformly_surrounding_auto_maximum {
            // Nothing here keeps the maximum at or above the auto minimum or rejects negative,
            // infinite or NaN doubles. For example, a minimum of 20 and a maximum of 12 are both
            // stored, and both are written if flagged.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_maximumField;
            }
            set {
                this.bar_diameter_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public bool bar_diameter_uniformly_surrounding_auto_diameters_enabled {
            // This flag and the diameter list are independent. Setting it false neither clears the
            // list nor stops the list element being written, and assigning the list does not
            // change the flag.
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
            // Supplies the XML text for the element named
            // bar_diameter_uniformly_surrounding_auto_diameters, because the int[] property is
            // ignored by the serializer. The element name comes from the attribute, so this
            // property's own name can change without changing the XML.
            get {
                // Null and zero-length arrays take the same branch, so the XML cannot tell a list
                // that was never set from one that was emptied.
                if (((this.bar_diameter_uniformly_surrounding_auto_diametersField != null) 
                            && (this.bar_diameter_uniformly_surrounding_auto_diametersField.Length != 0))) {
                    // Joins the values with single spaces. For example, {12, 16, 20} becomes "12
                    // 16 20", which the setter below splits back into the same three values.
                    return string.Join(" ", ((int[])(this.bar_diameter_uniformly_surrounding_auto_diametersField)));
                }
                else {
                    // Returning empty and not null means the element is still written, as an empty
                    // element, when no diameters are held.
                    return string.Empty;
                }
            }
            // XmlSerializer calls this with the element's text when reading. The whole list is
            // replaced each time; nothing is appended.
            set {
                if ((value == null)) {
                    // Split on a null string would throw, so null is turned into empty. That
                    // yields one empty token, no parsed numbers and a zero-length array.
                    value = string.Empty;
                }
                // Splits on the space character only. "12  16" gives the tokens "12", "" and "16",
                // and the empty token is skipped below, while "12,16" stays a single token.
                string[] parts = value.Split(' ');
                List<int> list = new List<int>();
                foreach (string part in parts) {
                    int parsedValue;
                    // TryParse drops any token that is not an int in range, and the read carries
                    // on without failing. "12 abc 16" yields {12, 16}, and "99999999999" is
                    // dropped as too large for int.
                    if (int.TryParse(part, out parsedValue)) {
                        list.Add(parsedValue);
                    }
                }
                // A new array is stored each time. An array handed out earlier by the int[] getter
                // keeps the old values and is no longer held here.
                this.bar_diameter_uniformly_surrounding_auto_diametersField = list.ToArray();
                // The notification uses the int[] property's name, not this property's, so
                // listeners see one name whichever of the two routes changed the list.
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_uniformly_surrounding_auto_diameters {
            // Returns the stored array itself, not a copy. A caller that changes its elements
            // changes what the string getter writes next, and no change notification is raised for
            // it.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_diametersField;
            }
            // Keeps the caller's array reference as given and accepts null. Because of XmlIgnore,
            // code uses this property while the string property handles the XML.
            set {
                this.bar_diameter_uniformly_surrounding_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public int bar_diameter_uniformly_surrounding_auto_priority {
            // Any int is accepted, including 0 and negatives. The value is only stored and, when
            // flagged, written as Order 128.
            get {
                return this.bar_diameter_uniformly_surrounding_auto_priorityField;
            }
            set {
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
                this.bar_diameter_uniformly_surrounding_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_uniformly_surrounding_auto_prioritySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public double bar_size_designation_line {
            // This double opens the line group, Order 129 to 140, whose members match the
            // surrounding group one for one and follow the same value, flag and list rules.
            get {
                return this.bar_size_designation_lineField;
            }
            set {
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
                this.bar_size_designation_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public bar_size_designation_line_calculated_type bar_size_designation_line_calculated_type {
            // When reading, element text that matches none of the enum's XML names makes
            // XmlSerializer throw; no default is stored in its place.
            get {
                return this.bar_size_designation_line_calculated_typeField;
            }
            set {
                this.bar_size_designation_line_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_line_calculated_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_line_calculated_typeSpecified {
            // Because the enum field is never null, this flag is the only way to leave the Order
            // 130 element out of the XML.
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
            // Stored apart from bar_diameter_line_calculated and bar_size_designation_line;
            // setting any one of them never updates the others.
            get {
                return this.bar_diameter_lineField;
            }
            set {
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
            // Like the surrounding calculated value, this is only stored. It is written as Order
            // 132 only while bar_diameter_line_calculatedSpecified is true.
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
            // As a bool, false here may be a real value or the default;
            // bar_diameter_line_auto_enabledSpecified tells which.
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
            // Null omits the Order 134 element and an empty string writes an empty one, because
            // this string has no Specified flag.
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
            get {
                return this.bar_diameter_line_auto_minimumField;
            }
            set {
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
            // As with the surrounding group, the line minimum and maximum are not checked against
            // each other or for sign.
            get {
                return this.bar_diameter_line_auto_maximumField;
            }
            set {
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
            // Independent of bar_diameter_line_auto_diameters: the list is serialized through its
            // string property whatever this flag holds.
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
            // Writes the line list under the element name bar_diameter_line_auto_diameters set by
            // the attribute, not under this property's name.
            get {
                if (((this.bar_diameter_line_auto_diametersField != null) 
                            && (this.bar_diameter_line_auto_diametersField.Length != 0))) {
                    // For example, {8, 10} becomes "8 10"; a zero-length array never reaches this
                    // line because of the check above.
                    return string.Join(" ", ((int[])(this.bar_diameter_line_auto_diametersField)));
                }
                else {
                    return string.Empty;
                }
            }
            // Tokens are separated by single spaces, so " 8 10" gives "", "8" and "10", and the
            // list becomes {8, 10}. A leading minus parses, so "-8" is kept as -8.
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                string[] parts = value.Split(' ');
                List<int> list = new List<int>();
                foreach (string part in parts) {
                    int parsedValue;
                    if (int.TryParse(part, out parsedValue)) {
                        list.Add(parsedValue);
                    }
                }
                // The old array is replaced, not edited, so references obtained earlier from
                // bar_diameter_line_auto_diameters keep their contents.
                this.bar_diameter_line_auto_diametersField = list.ToArray();
                // Notifies under the int[] property's name, matching the int[] setter, so both
                // routes report the same change name.
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_line_auto_diameters {
            // The array is shared with callers, and changes made through it bypass
            // RaisePropertyChanged.
            get {
                return this.bar_diameter_line_auto_diametersField;
            }
            set {
                this.bar_diameter_line_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_line_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        public int bar_diameter_line_auto_priority {
            // Stored as any int; it is written as Order 140 only when
            // bar_diameter_line_auto_prioritySpecified is true.
            get {
                return this.bar_diameter_line_auto_priorityField;
            }
            set {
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
            // Opens the single group, Order 141 to 152, laid out like the surrounding and line
            // groups with its own storage for each member.
            get {
                return this.bar_size_designation_singleField;
            }
            set {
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
            // Never null, so omission depends entirely on
            // bar_size_designation_single_calculated_typeSpecified, just as for the line enum.
            get {
                return this.bar_size_designation_single_calculated_typeField;
            }
            set {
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
            // The setter stores any double and does not set bar_diameter_singleSpecified, so both
            // must be assigned for the value to appear in the XML.
            get {
                return this.bar_diameter_singleField;
            }
            set {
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
            // Kept apart from bar_diameter_single; nothing here copies one into the other.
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
            // False is both the default and a real value; check
            // bar_diameter_single_auto_enabledSpecified to know whether it was read.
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
            // Null leaves the Order 146 element out, while an empty string is still written.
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
            // No check keeps this at or above bar_diameter_single_auto_minimum, so inverted or NaN
            // bounds are stored as given.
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
            // Does not gate the single diameter list: the list's string property returns a
            // non-null value, so that element is written either way.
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
            // Supplies the text of the bar_diameter_single_auto_diameters element, which the
            // serializer uses in place of the ignored int[] property.
            get {
                if (((this.bar_diameter_single_auto_diametersField != null) 
                            && (this.bar_diameter_single_auto_diametersField.Length != 0))) {
                    // For example, {25, 28, 32} is written as "25 28 32".
                    return string.Join(" ", ((int[])(this.bar_diameter_single_auto_diametersField)));
                }
                else {
                    return string.Empty;
                }
            }
            // Splits on spaces only, so tab-separated text such as "16\t20" stays one token, fails
            // TryParse and leaves a zero-length list.
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                string[] parts = value.Split(' ');
                List<int> list = new List<int>();
                foreach (string part in parts) {
                    int parsedValue;
                    if (int.TryParse(part, out parsedValue)) {
                        list.Add(parsedValue);
                    }
                }
                // A fresh array is stored; null never results from this setter, though the int[]
                // setter can still store null.
                this.bar_diameter_single_auto_diametersField = list.ToArray();
                this.RaisePropertyChanged("bar_diameter_single_auto_diameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_single_auto_diameters {
            // Returns the same array the string getter joins, with no copy taken.
            get {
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
            // Accepts any int; it is written only when bar_diameter_single_auto_prioritySpecified
            // is true.
            get {
                return this.bar_diameter_single_auto_priorityField;
            }
            set {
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
            // Null omits the Order 153 element; the corner group has no flag for this string.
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
            // A flagged double; without bar_diameter_cornerSpecified set to true, the Order 154
            // element is left out whatever is stored.
            get {
                return this.bar_diameter_cornerField;
            }
            set {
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
            // Stored and flagged like the other doubles; nothing in this class reads it to change
            // any diameter.
            get {
                return this.base_diamter_reduced_multi_editField;
            }
            set {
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
            // Not linked to bar_diameter_corner or bar_size_designation_corner_type here. Setting
            // it false leaves those members stored, and they are still written if flagged or
            // non-null.
            get {
                return this.corner_reinforcement_enabledField;
            }
            set {
                this.corner_reinforcement_enabledField = value;
                this.RaisePropertyChanged("corner_reinforcement_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool corner_reinforcement_enabledSpecified {
            // Separates an explicit false from an absent element, as with the other bool members.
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
            // Any double is stored, including negatives. It is written as Order 157 only when its
            // flag is true.
            get {
                return this.reinforcement_area_symmetricalField;
            }
            set {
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
            // Independent of reinforcement_area_symmetrical and the top-side value; nothing here
            // keeps them consistent.
            get {
                return this.reinforcement_area_unsymmetrical_at_sideField;
            }
            set {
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
            // Written as Order 159, the last element in this class's sequence, and only when
            // reinforcement_area_unsymmetrical_top_sideSpecified is true.
            get {
                return this.reinforcement_area_unsymmetrical_top_sideField;
            }
            set {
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
            // XmlSerializer writes elements in ascending Order, so a member meant to follow this
            // one needs a number above 159.
            set {
                this.reinforcement_area_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_top_sideSpecified");
            }
        }
    }
}
