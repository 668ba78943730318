/*
 * Holds one longitudinal reinforcement item of a member set's representative model as an object
 * that XmlSerializer can read and write. Each value property stores into a backing field and then
 * passes a change name to RaisePropertyChanged. The int, double, bool and calculated-type values
 * each have a companion Specified flag that is hidden from XML. XmlSerializer reads that flag to
 * decide whether to write the element, and sets it when the element is read, so callers must set
 * both the value and its flag. Two int arrays travel in XML as one space-separated string through
 * a paired string property. The Order values fix the element sequence from 43 to 81.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.ComponentModel;
    
    
    public partial class member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Written as an element named bar_count_uniformly_surrounding_auto_minimum at sequence
        /// position 43, with no namespace prefix because Form is Unqualified. An int can never be
        /// null, so whether this element appears depends only on the Specified flag below, not on
        /// the value. A stored 0 and a value that was never sent look the same here and differ only
        /// in that flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=43, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_uniformly_surrounding_auto_minimum {
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumField;
            }
            // The setter assigns the field first and raises the change second, so a handler that
            // reads the property back during the notification already sees the new value.
            set {
                this.bar_count_uniformly_surrounding_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimum");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag from becoming an element of its own. XmlSerializer pairs it
        /// with bar_count_uniformly_surrounding_auto_minimum by the Specified suffix: the element
        /// is written only while the flag is true, and the flag is set to true when the element is
        /// read. For example, assigning 8 to the minimum but leaving this false sends no element at
        /// all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            // The flag reports its own change name, separate from the value's, so a listener
            // watching only the value name is not told when the flag flips.
            set {
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Same pattern at position 44. Nothing in this setter compares it with the minimum, so a
        /// minimum of 10 and a maximum of 4 are stored and serialized exactly as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=44, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        /// <summary>
        /// Set independently of the minimum's flag, so an XML document can carry a maximum with no
        /// minimum, or the reverse.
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
        /// Position 45. The setter accepts any int, including 0 or negative numbers, because it
        /// performs no range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=45, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Must be true for the increment to reach the XML, even when the increment is a non-zero
        /// number such as 2.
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
        /// Position 46. The value is stored as given; its relation to the other priority values in
        /// this class is not checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=46, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_uniformly_surrounding_auto_priority {
            get {
                return this.bar_count_uniformly_surrounding_auto_priorityField;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_priorityField = value;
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
        /// Position 47. This count and bar_count_line_calculated at position 48 use separate
        /// fields, and setting one never changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=47, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Reading XML that contains bar_count_line sets this to true. A freshly built object keeps
        /// it false until a caller assigns it.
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
        /// Stored only as received. No code here derives it from bar_count_line or the auto
        /// settings, so its value is whatever the XML or a caller last put in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=48, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// A bool needs its Specified flag just like a number does. Without that flag, false as a
        /// value and "not sent" could not be told apart, and only
        /// bar_count_line_auto_enabledSpecified makes the difference.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=49, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// When this is false, the enabled element is left out of the XML whatever the bool holds,
        /// so setting bar_count_line_auto_enabled to true alone changes nothing on the wire.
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
        /// The four bar_count_line_auto values at positions 50 to 53 are independent fields with
        /// their own flags. None of them checks the others, and none depends on
        /// bar_count_line_auto_enabled being true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=50, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_line_auto_minimum {
            get {
                return this.bar_count_line_auto_minimumField;
            }
            set {
                this.bar_count_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimum");
            }
        }
        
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
        /// Position 51. As with the uniformly surrounding maximum, it is not compared with
        /// bar_count_line_auto_minimum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=51, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_line_auto_maximum {
            get {
                return this.bar_count_line_auto_maximumField;
            }
            set {
                this.bar_count_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximum");
            }
        }
        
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
        /// Position 52. Any int is stored, zero included, since the setter does not validate it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=52, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_line_auto_increment {
            get {
                return this.bar_count_line_auto_incrementField;
            }
            set {
                this.bar_count_line_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_line_auto_increment");
            }
        }
        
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
        /// Position 53. Its flag below must be set for the priority to be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=53, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_line_auto_priority {
            get {
                return this.bar_count_line_auto_priorityField;
            }
            set {
                this.bar_count_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_line_auto_priority");
            }
        }
        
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
        /// Position 54. A single count with its own flag, unrelated in code to the line counts
        /// above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=54, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bar_count_corner {
            get {
                return this.bar_count_cornerField;
            }
            set {
                this.bar_count_cornerField = value;
                this.RaisePropertyChanged("bar_count_corner");
            }
        }
        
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
        /// Position 55. A double, unlike the string-typed size designations further down, so it has
        /// a Specified flag to control whether it is sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=55, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double bar_size_designation_symmetrical {
            get {
                return this.bar_size_designation_symmetricalField;
            }
            set {
                this.bar_size_designation_symmetricalField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical");
            }
        }
        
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
        /// Position 56. The value's type is the class of the same name. The property is written
        /// only while its Specified flag is true, so the type's default value is not sent by
        /// itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=56, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Setting the calculated type without raising this flag keeps the element out of the XML.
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
        /// Position 57. A double diameter kept apart from bar_diameter_symmetrical_calculated at
        /// 58. Neither setter updates the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=57, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 58. Holds only what was read or assigned; nothing in this class computes it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=58, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 59. This bool does not affect the other bar_diameter_symmetrical_auto
        /// properties in code. They are stored and serialized whether it is true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=59, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 60. A string has no Specified flag here. XmlSerializer leaves the element out
        /// while the value is null, so null means "not sent", while an empty string is written as
        /// an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=60, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 61. Unlike the string at 60, this double needs its flag below to be true to be
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=61, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 62. Same null-means-omitted rule as the minimum type string at 60.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=62, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 63. No check against bar_diameter_symmetrical_auto_minimum is made when it is
        /// set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=63, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 64. This flag and the diameter list at 65 are separate. Turning it off does not
        /// clear the list, and the list is still serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=64, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// The int array cannot be written directly as one text element, so this string property
        /// stands in for it. It carries the element name bar_diameter_symmetrical_auto_diameters at
        /// position 65, while the array property itself is ignored by the serializer. The getter
        /// never returns null, so this element is always written, empty when there are no values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_symmetrical_auto_diameters", Order=65, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bar_diameter_symmetrical_auto_diameters_string {
            get {
                // A null array and a zero-length array both fall through to an empty string.
                // Because of that, after a round trip through XML a null array comes back as an
                // empty array, not as null.
                if (((this.bar_diameter_symmetrical_auto_diametersField != null) 
                            && (this.bar_diameter_symmetrical_auto_diametersField.Length != 0))) {
                    // Joins the values with single spaces. For example, the array {10, 12, 16}
                    // becomes "10 12 16".
                    return string.Join(" ", this.bar_diameter_symmetrical_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Replacing null with an empty string lets Split run without a null check. The
                // empty input then yields one empty token, which fails to parse, so the result is
                // an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> __list__string_to_group = new System.Collections.Generic.List<int>();
                // Splits on the space character only. Consecutive spaces yield empty tokens, and a
                // tab or line break stays inside a token, so "10\t12" is one token that fails to
                // parse.
                foreach (string __str__ in value.Split(new char[] {
                            ' '})) {
                    int __field__;
                    // Tokens that are not whole int values are skipped silently, with no
                    // exception. For example, "10  x 16" yields {10, 16}: the empty token between
                    // the two spaces and the "x" are both dropped.
                    if (int.TryParse(__str__, out __field__)) {
                        __list__string_to_group.Add(__field__);
                    }
                }
                // The whole array is replaced with a new one on every set. Earlier values are not
                // merged in.
                this.bar_diameter_symmetrical_auto_diametersField = __list__string_to_group.ToArray();
                // Raises the array property's name, not this string property's name, so listeners
                // see one change name whichever form was assigned.
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// The typed view of the same field, hidden from XML. Null is allowed here and is stored as
        /// is, and the string property above turns it into an empty element when writing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_symmetrical_auto_diameters {
            get {
                return this.bar_diameter_symmetrical_auto_diametersField;
            }
            set {
                // The array reference is stored as given. Changing its elements afterwards changes
                // what both getters return, but raises no change notification.
                this.bar_diameter_symmetrical_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// Position 66. An int with its own flag, independent of the diameter list and the enabled
        /// flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=66, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 67. A string with no flag, so it is omitted from the XML while null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=67, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 68. Sent only when bar_diameter_unsymmetrical_at_sideSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=68, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double bar_diameter_unsymmetrical_at_side {
            get {
                return this.bar_diameter_unsymmetrical_at_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_side");
            }
        }
        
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
        /// Position 69. Declared as double, while the at-side designation at 67 is a string. Each
        /// follows its own type's omission rule: the double uses its flag, the string is omitted
        /// when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=69, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double bar_size_designation_unsymmetrical_top_side {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side");
            }
        }
        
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
        /// Position 70. Handled like the symmetrical calculated type at 56, with its own flag that
        /// must be set for it to be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=70, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bar_size_designation_unsymmetrical_top_side_calculated_type bar_size_designation_unsymmetrical_top_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_type");
            }
        }
        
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
        /// Position 71. Separate from the calculated top-side diameter at 72; setting either does
        /// not change the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=71, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 72. Holds only what was read or assigned, since this class computes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=72, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 73. Like the symmetrical enabled flag, it does not gate the top-side auto
        /// values in code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=73, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 74. A string, omitted while null, with no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=74, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 75. Needs its flag below to be written, unlike the string at 74 beside it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=75, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 76. A null value leaves this element out, and an empty string writes an empty
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=76, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 77. Not compared with the top-side minimum at 75 when set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=77, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 78. Independent of the top-side diameter list at 79. A false value neither
        /// clears the list nor stops it from being serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=78, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Works the same way as the symmetrical diameter string at 65, under the element name
        /// bar_diameter_unsymmetrical_top_side_auto_diameters at position 79. It is always written,
        /// empty when the array is null or has no entries.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_top_side_auto_diameters", Order=79, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bar_diameter_unsymmetrical_top_side_auto_diameters_string {
            get {
                // Both null and length zero produce an empty string, so a null array is read back
                // as an empty array.
                if (((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null) 
                            && (this.bar_diameter_unsymmetrical_top_side_auto_diametersField.Length != 0))) {
                    // For example, {8, 10} is written as "8 10".
                    return string.Join(" ", this.bar_diameter_unsymmetrical_top_side_auto_diametersField);
                }
                return string.Empty;
            }
            set {
                // Null input becomes an empty string, which parses to an empty array rather than
                // leaving the old array in place.
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> __list__string_to_group = new System.Collections.Generic.List<int>();
                // Only the space character separates values. Empty tokens from repeated spaces are
                // skipped in the next step because they fail to parse.
                foreach (string __str__ in value.Split(new char[] {
                            ' '})) {
                    int __field__;
                    // A token that does not parse as an int, such as "12.5", is dropped. For
                    // example, "8 12.5 10" becomes {8, 10}.
                    if (int.TryParse(__str__, out __field__)) {
                        __list__string_to_group.Add(__field__);
                    }
                }
                // The parsed values replace the previous array completely.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = __list__string_to_group.ToArray();
                // Uses the array property's change name, so a listener sees the same name for an
                // assignment through either property.
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Hidden from XML; the string property above is what the serializer reads and writes for
        /// this data. Assigning null here is stored as is.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                // Stores the given reference directly. Later changes to the array's elements go
                // unnoticed by RaisePropertyChanged.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Position 80. An int priority that needs its flag below to be set to be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=80, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Position 81, the last in this sequence. A double stored and reported under its own name
        /// like the other numeric values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=81, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double bar_size_designation_unsymmetrical_bottom_side {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side");
            }
        }
    }
}
