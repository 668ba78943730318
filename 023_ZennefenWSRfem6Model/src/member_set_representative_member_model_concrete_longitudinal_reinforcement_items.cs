/*
 * Holds a flat record of counts, designations, diameters, switches and priorities as properties
 * that XmlSerializer maps to unqualified XML elements. Each property wraps a backing field and
 * passes its own name to RaisePropertyChanged after every assignment. Every int, double and bool
 * element here, and each of the two elements typed after their own property names, has an
 * XmlIgnore'd bool partner ending in Specified. By the serializer's convention that partner
 * decides whether the element is written, and it is set to true when the element is read. String
 * elements have no partner and are written whenever they are not null, and the Order values from
 * 44 to 81 fix the sequence in which elements are written. Two integer lists cross the XML as
 * space-separated text: a string property named after the list element converts to and from an
 * int[] property that the serializer ignores, and the pair shares one backing field.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_representative_member_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The serializer pairs this flag with the element property whose name lacks the Specified
        /// suffix, and XmlIgnore keeps the flag itself out of the XML. When it is false that
        /// minimum element is not written. Reading XML that contains the element sets the flag to
        /// true, so false means the value was not sent rather than that it is zero.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_minimumSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_uniformly_surrounding_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_minimumSpecified");
            }
        }
        
        /// <summary>
        /// Order 44 puts this element ahead of those at Orders 45 to 81, because the serializer
        /// writes ordered elements by ascending Order, so renumbering moves the element. The setter
        /// leaves the Specified flag below untouched, so an assigned maximum of 6 is still left out
        /// of the XML until bar_count_uniformly_surrounding_auto_maximumSpecified is also set to
        /// true.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public int bar_count_uniformly_surrounding_auto_maximum {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumField;
            }
            set {
                // No comparison with the old value is made, so assigning the same number again
                // still calls RaisePropertyChanged.
                this.bar_count_uniformly_surrounding_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_uniformly_surrounding_auto_maximumSpecified {
            get {
                return this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified;
            }
            set {
                // The change is reported under the name with the Specified suffix, so a listener
                // filtering on bar_count_uniformly_surrounding_auto_maximum hears nothing when
                // only this flag flips.
                this.bar_count_uniformly_surrounding_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_uniformly_surrounding_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Stored with no range check: an increment of 0, a negative increment, or one larger than
        /// the span between the minimum and maximum counts is kept and written as given.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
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
        /// Whether the increment is written depends only on this flag, not on the value. With the
        /// flag true an increment of 0 still produces an element, and with it false a value of 2 is
        /// dropped.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Any int is accepted, and nothing in this class compares it with the other priority
        /// properties at Orders 53, 66 and 80.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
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
        /// After deserialization this flag tells whether the priority came from the XML or is just
        /// the int default of 0, because the serializer sets it only when the element is present.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// bar_count_line and bar_count_line_calculated at Order 48 are separate fields. Setting
        /// either one neither reads nor updates the other, so the two counts can differ.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public int bar_count_line {
            get {
                return this.bar_count_lineField;
            }
            set {
                this.bar_count_lineField = value;
                this.RaisePropertyChanged("bar_count_line");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_lineSpecified {
            get {
                return this.bar_count_lineFieldSpecified;
            }
            set {
                // Only the flag changes and the stored count stays, so switching the flag back on
                // later writes whatever count was last assigned.
                this.bar_count_lineFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_lineSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public int bar_count_line_calculated {
            get {
                return this.bar_count_line_calculatedField;
            }
            set {
                this.bar_count_line_calculatedField = value;
                this.RaisePropertyChanged("bar_count_line_calculated");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// A bool element needs its own Specified partner because false is both the off value and
        /// the default. The partner below tells an explicit false apart from an absent element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public bool bar_count_line_auto_enabled {
            get {
                return this.bar_count_line_auto_enabledField;
            }
            set {
                this.bar_count_line_auto_enabledField = value;
                this.RaisePropertyChanged("bar_count_line_auto_enabled");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// The minimum, maximum, increment and priority at Orders 50 to 53 are independent ints
        /// with no cross-check, so a minimum of 8 with a maximum of 4 is stored and written exactly
        /// as set.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public int bar_count_line_auto_minimum {
            get {
                return this.bar_count_line_auto_minimumField;
            }
            set {
                this.bar_count_line_auto_minimumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_minimumSpecified {
            get {
                return this.bar_count_line_auto_minimumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_minimumSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public int bar_count_line_auto_maximum {
            get {
                return this.bar_count_line_auto_maximumField;
            }
            set {
                this.bar_count_line_auto_maximumField = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_maximumSpecified {
            get {
                return this.bar_count_line_auto_maximumFieldSpecified;
            }
            set {
                this.bar_count_line_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_maximumSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public int bar_count_line_auto_increment {
            get {
                return this.bar_count_line_auto_incrementField;
            }
            set {
                this.bar_count_line_auto_incrementField = value;
                this.RaisePropertyChanged("bar_count_line_auto_increment");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_count_line_auto_incrementSpecified {
            get {
                return this.bar_count_line_auto_incrementFieldSpecified;
            }
            set {
                this.bar_count_line_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("bar_count_line_auto_incrementSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public int bar_count_line_auto_priority {
            get {
                return this.bar_count_line_auto_priorityField;
            }
            set {
                this.bar_count_line_auto_priorityField = value;
                this.RaisePropertyChanged("bar_count_line_auto_priority");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Unlike the line count, the corner count has no calculated or automatic companions here;
        /// only the count and its Specified flag are held.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public int bar_count_corner {
            get {
                return this.bar_count_cornerField;
            }
            set {
                this.bar_count_cornerField = value;
                this.RaisePropertyChanged("bar_count_corner");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Typed double, whereas bar_size_designation_unsymmetrical_at_side_type further down is a
        /// string, and nothing in this class converts between the two forms.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public double bar_size_designation_symmetrical {
            get {
                return this.bar_size_designation_symmetricalField;
            }
            set {
                this.bar_size_designation_symmetricalField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Governed by the Specified partner below like the numeric elements, so a value of this
        /// type is omitted from the XML unless that flag is true.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public bar_size_designation_symmetrical_calculated_type bar_size_designation_symmetrical_calculated_type {
            get {
                return this.bar_size_designation_symmetrical_calculated_typeField;
            }
            set {
                this.bar_size_designation_symmetrical_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_symmetrical_calculated_type");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// The serializer writes doubles in a culture-independent form, so 0.016 appears as 0.016
        /// whatever the machine's culture. The setter accepts NaN, infinities and negative values
        /// without checks.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public double bar_diameter_symmetrical {
            get {
                return this.bar_diameter_symmetricalField;
            }
            set {
                this.bar_diameter_symmetricalField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Kept apart from bar_diameter_symmetrical at Order 57. Assigning one leaves the other
        /// unchanged, so both can be written with different values.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public double bar_diameter_symmetrical_calculated {
            get {
                return this.bar_diameter_symmetrical_calculatedField;
            }
            set {
                this.bar_diameter_symmetrical_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_calculated");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// With Order 59 this switch comes before the minimum and maximum settings at Orders 60 to
        /// 63 in the written XML. Turning it off does not clear them, and any of them that are
        /// non-null or flagged are still serialized.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public bool bar_diameter_symmetrical_auto_enabled {
            get {
                return this.bar_diameter_symmetrical_auto_enabledField;
            }
            set {
                this.bar_diameter_symmetrical_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_enabled");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// No Specified partner: as a string element it is left out when null and written when not.
        /// String.Empty still produces an empty element, so null and the empty string lead to
        /// different XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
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
        /// Independent of the string at Order 60; setting either one does not change the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double bar_diameter_symmetrical_auto_minimum {
            get {
                return this.bar_diameter_symmetrical_auto_minimumField;
            }
            set {
                this.bar_diameter_symmetrical_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_minimum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Same null rule as the minimum type string: only a non-null value puts an element into
        /// the XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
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
        /// No check keeps this maximum at or above the minimum at Order 61, so a minimum of 0.02
        /// and a maximum of 0.01 are both stored and written.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=63)]
        public double bar_diameter_symmetrical_auto_maximum {
            get {
                return this.bar_diameter_symmetrical_auto_maximumField;
            }
            set {
                this.bar_diameter_symmetrical_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_maximum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// This flag and the list at Order 65 are stored separately, so switching it off leaves the
        /// list intact. Because the list's string form is never null, the list element is still
        /// written.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=64)]
        public bool bar_diameter_symmetrical_auto_diameters_enabled {
            get {
                return this.bar_diameter_symmetrical_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_symmetrical_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters_enabled");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// The element takes the array's name, while this string property is the member the
        /// serializer reads and writes. The int[] property below is ignored by the serializer and
        /// shares the same backing field.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("bar_diameter_symmetrical_auto_diameters", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=65)]
        public string bar_diameter_symmetrical_auto_diameters_string {
            get {
                // A null or empty array gives string.Empty; otherwise the numbers are joined by
                // single spaces, so {12, 16, 20} becomes "12 16 20". Since the result is never
                // null, the element is always written, and a null array comes back as an empty
                // array after a write and read.
                return ((this.bar_diameter_symmetrical_auto_diametersField != null) 
                            && (this.bar_diameter_symmetrical_auto_diametersField.Length > 0)) ? string.Join(" ", this.bar_diameter_symmetrical_auto_diametersField) : string.Empty;
            }
            set {
                // Mapping null to the empty string lets Split below run without a null check, and
                // an empty input then yields an empty array, not null.
                if ((value == null)) {
					value = string.Empty;
                }
                System.Collections.Generic.List<int> fields = new System.Collections.Generic.List<int>();
				// Only the single space separates items. "12  16" with two spaces splits into
				// "12", "" and "16", and the empty token fails to parse and is skipped. A newline
				// between 12 and 16 keeps them in one token, which fails as a whole, so both
				// numbers are lost.
				foreach (string item in value.Split(' ')) {
					int field;
					// Tokens that are not whole numbers within int range are dropped without
					// error. "12 x 1.5 99999999999 -4" yields [12, -4], since a leading sign is
					// accepted but a decimal point and an overflowing value are not.
					if (int.TryParse(item, out field)) {
						fields.Add(field);
					}
				}
				// A fresh array replaces the field on every call, so an array obtained earlier
				// from the int[] property keeps its old contents.
				this.bar_diameter_symmetrical_auto_diametersField = fields.ToArray();
				// The notification carries the int[] property's name rather than this property's,
				// so listeners bound to the array learn of lists loaded from XML.
				this.RaisePropertyChanged("bar_diameter_symmetrical_auto_diameters");
            }
        }
        
        /// <summary>
        /// Ignored by the serializer, so its values reach the XML only through the string property
        /// above. The getter returns the stored array itself and the setter keeps the caller's
        /// array, so editing elements in place changes what is serialized without any notification.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Third of the four priority ints, stored with no bounds; its Specified partner below
        /// decides whether it is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=66)]
        public int bar_diameter_symmetrical_auto_priority {
            get {
                return this.bar_diameter_symmetrical_auto_priorityField;
            }
            set {
                this.bar_diameter_symmetrical_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_symmetrical_auto_priority");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Unlike bar_size_designation_symmetrical, this designation is a string. Without a
        /// Specified partner, its presence in the XML depends only on it being non-null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=67)]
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
        /// The side diameter, a double, is written only when its Specified flag below is true,
        /// independent of the string designation at Order 67.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=68)]
        public double bar_diameter_unsymmetrical_at_side {
            get {
                return this.bar_diameter_unsymmetrical_at_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_at_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_at_side");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// A double designation like the symmetrical one. The top-side and bottom-side designations
        /// at Orders 69 and 81 each carry their own Specified flag.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=69)]
        public double bar_size_designation_unsymmetrical_top_side {
            get {
                return this.bar_size_designation_unsymmetrical_top_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Paired with its Specified partner below, and not derived from
        /// bar_size_designation_unsymmetrical_top_side when that value is set.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=70)]
        public bar_size_designation_unsymmetrical_top_side_calculated_type bar_size_designation_unsymmetrical_top_side_calculated_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_calculated_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_calculated_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_calculated_type");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// The top-side diameter at Order 71 and its calculated counterpart at Order 72 are
        /// separate stores, and this class never copies one into the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=71)]
        public double bar_diameter_unsymmetrical_top_side {
            get {
                return this.bar_diameter_unsymmetrical_top_sideField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_sideSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_sideFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_sideSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=72)]
        public double bar_diameter_unsymmetrical_top_side_calculated {
            get {
                return this.bar_diameter_unsymmetrical_top_side_calculatedField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_calculatedField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_calculated");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// The top-side automatic block from Order 73 to 80 mirrors the symmetrical block from 59
        /// to 66 member for member. It shares no storage with that block, so settings must be
        /// assigned on each side separately.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=73)]
        public bool bar_diameter_unsymmetrical_top_side_auto_enabled {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_enabled");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Like the other _type strings it has no Specified partner, and null keeps it out of the
        /// XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=74)]
        public string bar_size_designation_unsymmetrical_top_side_auto_minimum_type {
            get {
                return this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField;
            }
            set {
                this.bar_size_designation_unsymmetrical_top_side_auto_minimum_typeField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_top_side_auto_minimum_type");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=75)]
        public double bar_diameter_unsymmetrical_top_side_auto_minimum {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_diameter_unsymmetrical_top_side_auto_minimumSpecified {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_minimumSpecified");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=76)]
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
        /// Neither this maximum nor the minimum at Order 75 is checked against the other or against
        /// the list at Order 79.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=77)]
        public double bar_diameter_unsymmetrical_top_side_auto_maximum {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_maximumField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_maximumField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_maximum");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Disabling this flag leaves the list at Order 79 in place and serialized, as on the
        /// symmetrical side.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=78)]
        public bool bar_diameter_unsymmetrical_top_side_auto_diameters_enabled {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_diameters_enabledField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters_enabled");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Same string bridge as for the symmetrical list, feeding the int[]
        /// bar_diameter_unsymmetrical_top_side_auto_diameters through a shared backing field.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("bar_diameter_unsymmetrical_top_side_auto_diameters", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=79)]
        public string bar_diameter_unsymmetrical_top_side_auto_diameters_string {
            get {
                // An array of length zero and a null array both produce string.Empty here, so
                // after a round trip through XML the two cannot be told apart.
                return ((this.bar_diameter_unsymmetrical_top_side_auto_diametersField != null) 
                            && (this.bar_diameter_unsymmetrical_top_side_auto_diametersField.Length > 0)) ? string.Join(" ", this.bar_diameter_unsymmetrical_top_side_auto_diametersField) : string.Empty;
            }
            set {
                if ((value == null)) {
					value = string.Empty;
                }
                System.Collections.Generic.List<int> fields = new System.Collections.Generic.List<int>();
				// Leading and trailing spaces add empty tokens that are skipped, so " 8 10 " gives
				// [8, 10].
				foreach (string item in value.Split(' ')) {
					int field;
					// A token such as "08" parses to 8, so leading zeros are lost when the list is
					// written back as "8".
					if (int.TryParse(item, out field)) {
						fields.Add(field);
					}
				}
				// Duplicates and order are kept as read: "10 8 10" becomes [10, 8, 10], with no
				// sorting or de-duplication.
				this.bar_diameter_unsymmetrical_top_side_auto_diametersField = fields.ToArray();
				// Raised under the array property's name, matching the notification from the int[]
				// setter below.
				this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] bar_diameter_unsymmetrical_top_side_auto_diameters {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_diametersField;
            }
            set {
                // Assigning null is allowed; the string property then yields string.Empty, so the
                // list is written as an empty element.
                this.bar_diameter_unsymmetrical_top_side_auto_diametersField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_diameters");
            }
        }
        
        /// <summary>
        /// Last of the four priority ints. Like the others, its value is kept as given and written
        /// only when the flag below is true.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=80)]
        public int bar_diameter_unsymmetrical_top_side_auto_priority {
            get {
                return this.bar_diameter_unsymmetrical_top_side_auto_priorityField;
            }
            set {
                this.bar_diameter_unsymmetrical_top_side_auto_priorityField = value;
                this.RaisePropertyChanged("bar_diameter_unsymmetrical_top_side_auto_priority");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Order 81 places this element after every element from Order 44 to 80. It is a double
        /// like the top-side designation at Order 69, with its own Specified flag below.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, Order=81)]
        public double bar_size_designation_unsymmetrical_bottom_side {
            get {
                return this.bar_size_designation_unsymmetrical_bottom_sideField;
            }
            set {
                this.bar_size_designation_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("bar_size_designation_unsymmetrical_bottom_side");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bar_size_designation_unsymmetrical_bottom_sideSpecified {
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
