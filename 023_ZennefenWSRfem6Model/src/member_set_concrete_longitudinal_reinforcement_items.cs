/*
 * Maps a set of reinforcement values to XML elements for XmlSerializer, covering the elements with
 * Order 44 through 81. Each int, double, bool or custom-typed element has an XmlIgnore'd companion
 * flag ending in Specified. The serializer writes the element only while that flag is true, and
 * sets the flag when it reads the element. String elements have no flag and are left out when
 * null. Two integer lists travel as space-separated strings, while their int[] views stay out of
 * the XML. Every setter stores its value and then calls RaisePropertyChanged with the property's
 * name, even when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;

namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer finds it by the name pattern
        /// element-plus-Specified and uses it to decide whether
        /// bar_count_uniformly_surrounding_auto_minimum is written. When that element is present in
        /// input, the serializer sets the flag to true, so after reading it tells a sent zero apart
        /// from an absent element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                // The field is assigned before the notification is raised, so a listener that
                // reads the property back inside its handler already sees the new flag.
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Order 45 sits between this element's neighbours at 43 and 45. XmlSerializer writes and
        /// expects elements in ascending Order, so a new element needs a free number in the right
        /// place in the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            set {
                // Assigning here leaves the Specified flag alone. For example, setting 5 while the
                // flag is still false sends no element, and the 5 never leaves this object.
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <summary>
        /// Works like the other Specified flags: true means the maximum element is emitted, and
        /// deserialization sets it to true when the element arrives.
        /// </summary>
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
        
        /// <summary>
        /// The increment is serialized at Order 45, directly after the maximum and before the
        /// priority at 46.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public int bar_count_uniformly_surrounding_auto_increment {
            get {
                return this.bar_count_uniformly_surrounding_auto_incrementField;
            }
            set {
                // The notification fires even when the new value equals the old one, so listeners
                // may see repeated events for the same number.
                this.bar_count_uniformly_surrounding_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_increment");
            }
        }
        
        /// <summary>
        /// Clearing this flag drops the increment from the output without resetting the stored
        /// number, so setting it true again sends the old value.
        /// </summary>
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
        
        /// <summary>
        /// The priority closes the uniformly-surrounding group at Order 46; the line-count group
        /// starts at 47.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public int bar_count_uniformly_surrounding_auto_priority {
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityField = value;
                // The string passed here must match the property name exactly. Renaming the
                // property without updating the literal leaves listeners bound to a name that no
                // longer exists.
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_priority");
            }
        }
        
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
        
        /// <summary>
        /// bar_count_line is written at Order 47 only while bar_count_lineSpecified is true;
        /// otherwise the stored int is ignored on output.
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
        
        /// <summary>
        /// Deserialization sets this to true only when the bar_count_line element is present.
        /// Leaving a previously read object unchanged and sending it back therefore repeats exactly
        /// the elements that came in.
        /// </summary>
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
        
        /// <summary>
        /// The calculated count is serialized at Order 48 like any other element, and this class
        /// does not compute it: the stored value is what was last set or read.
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
        
        /// <summary>
        /// A reader that sees this flag false after deserialization knows the calculated count was
        /// absent, not zero.
        /// </summary>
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
        
        /// <summary>
        /// A bool cannot be null, so false here may mean either an explicit false or no element.
        /// bar_count_line_auto_enabledSpecified separates the two cases.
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
        /// Setting bar_count_line_auto_enabled to true without also setting this flag sends
        /// nothing, and the receiver keeps whatever it had.
        /// </summary>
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
        
        /// <summary>
        /// The line-count auto settings follow one after another at Order 50 to 53: minimum,
        /// maximum, increment, priority.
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
        /// Each of the four line-count auto settings has its own flag, so any subset of them can be
        /// sent on its own.
        /// </summary>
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
        
        /// <summary>
        /// No check ties this maximum to bar_count_line_auto_minimum. A maximum of 2 with a minimum
        /// of 6 is stored and sent unchanged.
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
        /// True means bar_count_line_auto_maximum is written at Order 51.
        /// </summary>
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
        
        /// <summary>
        /// The increment is stored as given, including 0 or negative numbers; this setter does no
        /// range check.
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
        /// Set by deserialization when the increment element is read, and must be set by callers
        /// before sending a changed increment.
        /// </summary>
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
        
        /// <summary>
        /// The priority is written at Order 53 and closes the line-count auto group.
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
        /// Like the other flags, this one is raised and notified separately from its value, so
        /// listeners see two events when a caller sets both.
        /// </summary>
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
        
        /// <summary>
        /// bar_count_corner is serialized at Order 54 and shares no logic with the line or
        /// surrounding counts here; each count is an independent field.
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
        /// With this flag false, a corner count of 0 and an unset corner count produce the same
        /// output: no element.
        /// </summary>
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
        
        /// <summary>
        /// This designation is held as a double and is paired with a Specified flag. The
        /// unsymmetrical at-side designation further down is a string with no flag.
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
        /// True means the symmetrical designation is written at Order 55.
        /// </summary>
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
        
        /// <summary>
        /// The property has the same name as its type. C# resolves the bare name by context (the
        /// Color Color rule), so code added inside this class may need to qualify the type to avoid
        /// ambiguity.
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
        /// Governs whether the calculated designation type at Order 56 is emitted, and is set to
        /// true when that element is read.
        /// </summary>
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
        
        /// <summary>
        /// The symmetrical diameter is a double written at Order 57. A default of 0.0 is
        /// indistinguishable from an unset value without bar_diameter_symmetricalSpecified.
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
        public bool bar_diameter_symmetricalSpecified {
            get {
                return this.bar_diameter_symmetricalFieldSpecified;
            }
            set {
                this.bar_diameter_symmetricalFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetricalSpecified");
            }
        }
        
        /// <summary>
        /// The calculated diameter is stored and serialized like any input value at Order 58.
        /// Nothing here derives it from bar_diameter_symmetrical.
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
        public bool bar_diameter_symmetrical_calculatedSpecified {
            get {
                return this.bar_diameter_symmetrical_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// This switch at Order 59 is independent of
        /// bar_diameter_symmetrical_auto_diameters_enabled at Order 64. Both flags travel
        /// separately and neither setter changes the other.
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
        public bool bar_diameter_symmetrical_auto_enabledSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// A string element with no Specified flag: null leaves it out of the XML, while an empty
        /// string still produces an empty element.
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
        /// The minimum diameter at Order 61 follows its designation type at Order 60, so the two
        /// are read and written as a pair in that sequence.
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
        public bool bar_diameter_symmetrical_auto_minimumSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Like the minimum designation type, null omits this element and any other string,
        /// including empty, is written as given.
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
        /// No comparison with bar_diameter_symmetrical_auto_minimum is made. Both limits are stored
        /// and sent exactly as set.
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
        public bool bar_diameter_symmetrical_auto_maximumSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_maximumFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Written at Order 64 when its flag is true. It does not gate the diameter list below:
        /// that list's string element is serialized regardless of this value.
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
        public bool bar_diameter_symmetrical_auto_diameters_enabledSpecified {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabledSpecified");
            }
        }
        
        /// <summary>
        /// This string property, not the int[] beside it, carries the XML element named
        /// bar_diameter_symmetrical_auto_diameters at Order 65. The getter never returns null, so
        /// XmlSerializer always writes the element, empty when no diameters are held.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_symmetrical_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string bar_diameter_symmetrical_auto_diameters_string {
            get {
                // Both a null array and a zero-length array lead to string.Empty, so the XML
                // cannot tell them apart.
                if (((this.bar_diameter_symmetrical_auto_diametersField != null) 
                            && (0 < this.bar_diameter_symmetrical_auto_diametersField.Length))) {
                    // Numbers are joined with single spaces: an array {12, 16, 20} becomes "12 16
                    // 20".
                    return string.Join(" ", this.bar_diameter_symmetrical_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                // Null is turned into an empty string so the Split call below does not fail. It
                // ends up as a zero-length array, not null.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Only the space character separates values. For example, "12  16 x 20" splits
                // into "12", "", "16", "x", "20". Values joined by a tab or newline stay in one
                // token, which then fails to parse.
                string[] values = value.Split(new char[] {
                            ' '});
                System.Collections.Generic.List<int> intList = new System.Collections.Generic.List<int>();
                foreach (string val in values) {
                    int intConverted;
                    // Tokens that are not valid ints are skipped without error. In the example
                    // above, "" and "x" are dropped, giving {12, 16, 20}. Out-of-range numbers
                    // such as 3000000000 are dropped the same way.
                    if (int.TryParse(val, out intConverted)) {
                        intList.Add(intConverted);
                    }
                }
                // A new array always replaces the old reference. An array set to null, serialized
                // and read back, therefore comes back as an empty array.
                this.bar_diameter_symmetrical_auto_diametersField = intList.ToArray();
                // The notification uses the int[] property's name rather than this string
                // property's name, so listeners bound to the array see changes made through either
                // property.
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// The int[] view is kept out of the XML and shares its field with the string property
        /// above. Writes here change what the string getter returns on the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_symmetrical_auto_diameters {
            get {
                return this.bar_diameter_symmetrical_auto_diametersField;
            }
            set {
                // The caller's array reference is stored as is. Changing its elements later
                // changes what gets serialized, and raises no notification.
                this.bar_diameter_symmetrical_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// The priority for symmetrical auto diameters is written at Order 66 when its flag is
        /// true.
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
        
        /// <summary>
        /// This flag covers only the priority. The diameter list above has no such flag and is
        /// always emitted.
        /// </summary>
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
        
        /// <summary>
        /// The at-side designation is a string with no Specified companion, so it is omitted only
        /// when null.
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
        /// The at-side diameter is a double at Order 68, paired with its own flag.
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
        /// True means bar_diameter_unsymmetrical_at_side is written, and reading the element sets
        /// it to true.
        /// </summary>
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
        
        /// <summary>
        /// The top-side designation is a double at Order 69, matching the symmetrical designation
        /// rather than the string at-side designation.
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
        /// Deserialization sets this only when the top-side designation element is present.
        /// </summary>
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
        
        /// <summary>
        /// The property shares its name with its type, like the symmetrical calculated type. Uses
        /// of the bare name here resolve by context.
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
        /// Controls whether the top-side calculated designation type at Order 70 is emitted.
        /// </summary>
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
        
        /// <summary>
        /// The top-side diameter at Order 71 is independent of the symmetrical diameter. Setting
        /// one does not update the other.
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
        public bool bar_diameter_unsymmetrical_top_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// The top-side calculated diameter is stored and serialized at Order 72 as given; no value
        /// is derived here.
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
        public bool bar_diameter_unsymmetrical_top_side_calculatedSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// The top-side auto switch at Order 73 is separate from the top-side diameters switch at
        /// Order 78.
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
        
        /// <summary>
        /// A false value for this flag hides bar_diameter_unsymmetrical_top_side_auto_enabled
        /// entirely, whatever bool it holds.
        /// </summary>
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
        
        /// <summary>
        /// Null omits this string element. There is no Specified flag to force or suppress it.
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
        /// The top-side minimum diameter at Order 75 follows its designation type at Order 74,
        /// mirroring the symmetrical pair at 60 and 61.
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
        
        /// <summary>
        /// True makes the top-side minimum diameter appear in the output.
        /// </summary>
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
        
        /// <summary>
        /// The top-side maximum designation type is a flagless string at Order 76.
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
        /// No ordering against the top-side minimum is enforced; both are sent as set.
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
        
        /// <summary>
        /// The flag is set by deserialization when Order 77 is read, and must be set by callers
        /// before changed data is sent.
        /// </summary>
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
        
        /// <summary>
        /// Written at Order 78 only under its flag. It does not affect whether the top-side
        /// diameter list is emitted.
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
        
        /// <summary>
        /// Setting this flag raises its own notification, apart from the value it governs.
        /// </summary>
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
        
        /// <summary>
        /// Carries the top-side diameter list as element
        /// bar_diameter_unsymmetrical_top_side_auto_diameters at Order 79. It converts the same way
        /// as the symmetrical list and is always emitted, empty when no numbers are held.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_top_side_auto_diameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string bar_diameter_unsymmetrical_top_side_auto_diameters_string {
            get {
                if (((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null) 
                            && (0 < this.bar_diameter_unsymmetrical_top_side_auto_diametersField.Length))) {
                    // For example, {10, 14} is written as "10 14", while a null or zero-length
                    // array becomes string.Empty.
                    return string.Join(" ", this.bar_diameter_unsymmetrical_top_side_auto_diametersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    // Null becomes an empty string so Split is safe, giving a zero-length array
                    // rather than null.
                    value = string.Empty;
                }
                // Only single spaces split values. For example, "10 abc 14" yields tokens "10",
                // "abc", "14".
                string[] values = value.Split(new char[] {
                            ' '});
                System.Collections.Generic.List<int> intList = new System.Collections.Generic.List<int>();
                foreach (string val in values) {
                    int intConverted;
                    // Tokens that fail to parse are silently skipped, so the "10 abc 14" example
                    // ends up as {10, 14}.
                    if (int.TryParse(val, out intConverted)) {
                        intList.Add(intConverted);
                    }
                }
                // Each set replaces the array with a fresh one, so callers holding the earlier
                // array no longer see the current list.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = intList.ToArray();
                // The notification uses the int[] property's name, matching what its own setter
                // raises.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Excluded from the XML; reads and writes go straight to the field shared with the string
        /// property above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                // The passed array is kept by reference, so callers that mutate it later change
                // the serialized list without any notification.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// The top-side auto priority at Order 80 is written only while its flag is true.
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
        
        /// <summary>
        /// Deserialization sets this flag when the priority element arrives.
        /// </summary>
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
        
        /// <summary>
        /// The bottom-side designation is a double at Order 81, the last element in this sequence.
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
        /// Governs whether bar_size_designation_unsymmetrical_bottom_side is emitted. A value of
        /// 0.0 with this flag false is not sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified;
            }
            // Assigned before the notification so handlers read the updated flag, like every other
            // setter here.
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_sideSpecified");
            }
        }
    }
}
