/*
 * Holds the reinforcement areas, the span start and end positions with their auto-calculated
 * limits, and the additional offsets of a longitudinal reinforcement item, as public properties
 * that XmlSerializer maps to unqualified child elements in a fixed Order sequence. Each value
 * property has a companion bool ...Specified property marked XmlIgnore. XmlSerializer reads that
 * flag to decide whether to write the element, and sets it to true when it reads one. Getters
 * return a backing field directly, while setters store the new value first and then call
 * RaisePropertyChanged with the property's own name. Assigning a value never changes its Specified
 * flag, so callers must set both for the value to appear in the XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    public partial class member_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Order=160 fixes where this element is written. XmlSerializer writes ordered elements in
        /// ascending Order and rejects a type in which some serialized members carry Order and
        /// others do not. Any element added to this type therefore needs its own unused Order
        /// value, placed where the element sequence expects it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public double reinforcement_area_unsymmetrical_bottom_side {
            get {
                // Returns the stored field as it is. On a new instance, or after reading XML that
                // lacks this element, the value is 0.0, which cannot be told apart from an
                // explicit zero without the Specified flag below.
                return this.reinforcement_area_unsymmetrical_bottom_sideField;
            }
            set {
                // The field is written before the notification, so a PropertyChanged handler that
                // reads the property back sees the new value. There is no equality check, so
                // assigning the current value still notifies.
                this.reinforcement_area_unsymmetrical_bottom_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_side");
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with reinforcement_area_unsymmetrical_bottom_side purely
        /// by the name pattern member name plus Specified. XmlIgnore keeps the flag itself out of
        /// the XML. Renaming either side breaks the pairing, and the double would then be written
        /// on every serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_bottom_sideSpecified {
            get {
                // The flag is false on a fresh instance. Even a nonzero
                // reinforcement_area_unsymmetrical_bottom_side is therefore left out of the output
                // until this is set to true.
                return this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                // Changing the flag leaves the value field untouched. Setting it to true without
                // assigning the value writes the element with 0.
                this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Example: setting reinforcement_area_top_side to 0.0012 and
        /// reinforcement_area_top_sideSpecified to true makes XmlSerializer write a
        /// reinforcement_area_top_side element containing 0.0012, formatted culture-invariantly.
        /// Setting only the value writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public double reinforcement_area_top_side {
            get {
                return this.reinforcement_area_top_sideField;
            }
            set {
                this.reinforcement_area_top_sideField = value;
                // Setting the value and then its flag raises two separate notifications, one with
                // each property name, in the order the caller assigns them.
                this.RaisePropertyChanged("reinforcement_area_top_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_top_sideSpecified {
            get {
                return this.reinforcement_area_top_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_top_sideFieldSpecified = value;
                // The notification carries the Specified name, not reinforcement_area_top_side. A
                // listener that tracks whether the top-side area will be sent has to watch this
                // name as well.
                this.RaisePropertyChanged("reinforcement_area_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// Form Unqualified writes the element name without a namespace, even when the parent
        /// element is namespace-qualified. XML that is matched by qualified name must use the bare
        /// reinforcement_area_bottom_side name with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=162)]
        public double reinforcement_area_bottom_side {
            get {
                return this.reinforcement_area_bottom_sideField;
            }
            set {
                this.reinforcement_area_bottom_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_bottom_sideSpecified {
            get {
                // XmlSerializer sets this to true when it deserializes a
                // reinforcement_area_bottom_side element. After a read, the flag shows whether the
                // incoming XML carried the value.
                return this.reinforcement_area_bottom_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Deserialization example: an incoming reinforcement_area_uniformly_surrounding element
        /// holding 0.5 leaves this property at 0.5 and its Specified flag true. If the element is
        /// absent, both keep their defaults of 0 and false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public double reinforcement_area_uniformly_surrounding {
            get {
                return this.reinforcement_area_uniformly_surroundingField;
            }
            set {
                // No range check is made, so negative, NaN or infinite doubles are stored and
                // later serialized as given.
                this.reinforcement_area_uniformly_surroundingField = value;
                this.RaisePropertyChanged("reinforcement_area_uniformly_surrounding");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_uniformly_surroundingSpecified {
            get {
                return this.reinforcement_area_uniformly_surroundingFieldSpecified;
            }
            set {
                this.reinforcement_area_uniformly_surroundingFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_uniformly_surroundingSpecified");
            }
        }
        
        /// <summary>
        /// A double cannot be null. reinforcement_area_lineSpecified is the only way this type
        /// records that no line area was given, as opposed to a line area of zero.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=164)]
        public double reinforcement_area_line {
            get {
                return this.reinforcement_area_lineField;
            }
            set {
                this.reinforcement_area_lineField = value;
                this.RaisePropertyChanged("reinforcement_area_line");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_lineSpecified {
            get {
                // After deserialization, read this flag rather than testing
                // reinforcement_area_line for zero to tell whether the value came from the XML.
                return this.reinforcement_area_lineFieldSpecified;
            }
            set {
                this.reinforcement_area_lineFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_lineSpecified");
            }
        }
        
        /// <summary>
        /// reinforcement_area_single is stored independently of the other area values. Setting it
        /// changes no other area property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=165)]
        public double reinforcement_area_single {
            get {
                return this.reinforcement_area_singleField;
            }
            set {
                this.reinforcement_area_singleField = value;
                this.RaisePropertyChanged("reinforcement_area_single");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_singleSpecified {
            get {
                return this.reinforcement_area_singleFieldSpecified;
            }
            set {
                // Clearing the flag after the value was set suppresses the element on the next
                // serialization. The stored value stays available to code that reads the property.
                this.reinforcement_area_singleFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_singleSpecified");
            }
        }
        
        /// <summary>
        /// reinforcement_area_corner follows the same value-plus-flag contract. Its Order of 166
        /// places it between reinforcement_area_single and reinforcement_area_total in the written
        /// sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=166)]
        public double reinforcement_area_corner {
            get {
                return this.reinforcement_area_cornerField;
            }
            set {
                this.reinforcement_area_cornerField = value;
                this.RaisePropertyChanged("reinforcement_area_corner");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_cornerSpecified {
            get {
                return this.reinforcement_area_cornerFieldSpecified;
            }
            set {
                this.reinforcement_area_cornerFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_cornerSpecified");
            }
        }
        
        /// <summary>
        /// reinforcement_area_total is a plain stored value. Nothing in these accessors sums it or
        /// checks it against the individual area properties, so changing an individual area leaves
        /// the total as it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=167)]
        public double reinforcement_area_total {
            get {
                return this.reinforcement_area_totalField;
            }
            set {
                this.reinforcement_area_totalField = value;
                this.RaisePropertyChanged("reinforcement_area_total");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_totalSpecified {
            get {
                return this.reinforcement_area_totalFieldSpecified;
            }
            set {
                this.reinforcement_area_totalFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_totalSpecified");
            }
        }
        
        /// <summary>
        /// The property type is an enum, so an unset field holds that enum's default, numeric zero.
        /// XmlSerializer writes the member's name, or the name from an XmlEnum attribute on it, and
        /// only when span_position_reference_typeSpecified is true. Element text that matches no
        /// member makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        public member_concrete_longitudinal_reinforcement_items_span_position_reference_type span_position_reference_type {
            get {
                return this.span_position_reference_typeField;
            }
            set {
                this.span_position_reference_typeField = value;
                this.RaisePropertyChanged("span_position_reference_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_position_reference_typeSpecified {
            get {
                return this.span_position_reference_typeFieldSpecified;
            }
            set {
                // When span_position_reference_type is read from XML this flag becomes true. Code
                // that checks which reference mode arrived should read this flag before trusting
                // the enum's zero default.
                this.span_position_reference_typeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_typeSpecified");
            }
        }
        
        /// <summary>
        /// An int, 0 until it is assigned or read from XML. Nothing here checks it against
        /// span_position_reference_type, so it is stored, and written whenever its own flag is
        /// true, whatever reference type is chosen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=169)]
        public int span_position_reference_internal_node {
            get {
                return this.span_position_reference_internal_nodeField;
            }
            set {
                this.span_position_reference_internal_nodeField = value;
                this.RaisePropertyChanged("span_position_reference_internal_node");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_position_reference_internal_nodeSpecified {
            get {
                return this.span_position_reference_internal_nodeFieldSpecified;
            }
            set {
                this.span_position_reference_internal_nodeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_internal_nodeSpecified");
            }
        }
        
        /// <summary>
        /// span_position_reference_x_location_relative and
        /// span_position_reference_x_location_absolute are separate fields with separate flags. No
        /// code here derives one from the other, so when both flags are true both elements are
        /// written as stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=170)]
        public double span_position_reference_x_location_relative {
            get {
                return this.span_position_reference_x_location_relativeField;
            }
            set {
                this.span_position_reference_x_location_relativeField = value;
                this.RaisePropertyChanged("span_position_reference_x_location_relative");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_position_reference_x_location_relativeSpecified {
            get {
                return this.span_position_reference_x_location_relativeFieldSpecified;
            }
            set {
                this.span_position_reference_x_location_relativeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_x_location_relativeSpecified");
            }
        }
        
        /// <summary>
        /// Example: a relative location of 0.25 with its flag true, and this absolute location left
        /// unflagged, writes only the relative element. The absolute element is left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=171)]
        public double span_position_reference_x_location_absolute {
            get {
                return this.span_position_reference_x_location_absoluteField;
            }
            set {
                this.span_position_reference_x_location_absoluteField = value;
                this.RaisePropertyChanged("span_position_reference_x_location_absolute");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_position_reference_x_location_absoluteSpecified {
            get {
                return this.span_position_reference_x_location_absoluteFieldSpecified;
            }
            set {
                this.span_position_reference_x_location_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_x_location_absoluteSpecified");
            }
        }
        
        /// <summary>
        /// Another enum-typed element, serialized by member name.
        /// span_position_definition_format_typeSpecified stays false until set, so the enum's zero
        /// default is not sent unless a caller raises the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public member_concrete_longitudinal_reinforcement_items_span_position_definition_format_type span_position_definition_format_type {
            get {
                return this.span_position_definition_format_typeField;
            }
            set {
                this.span_position_definition_format_typeField = value;
                this.RaisePropertyChanged("span_position_definition_format_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_position_definition_format_typeSpecified {
            get {
                return this.span_position_definition_format_typeFieldSpecified;
            }
            set {
                this.span_position_definition_format_typeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_definition_format_typeSpecified");
            }
        }
        
        /// <summary>
        /// span_start_relative and span_start_absolute, like the location pair above, are
        /// independent stored doubles. Setting one leaves the other and both flags untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public double span_start_relative {
            get {
                return this.span_start_relativeField;
            }
            set {
                this.span_start_relativeField = value;
                this.RaisePropertyChanged("span_start_relative");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_relativeSpecified {
            get {
                return this.span_start_relativeFieldSpecified;
            }
            set {
                this.span_start_relativeFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relativeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=174)]
        public double span_start_absolute {
            get {
                return this.span_start_absoluteField;
            }
            set {
                this.span_start_absoluteField = value;
                this.RaisePropertyChanged("span_start_absolute");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_absoluteSpecified {
            get {
                return this.span_start_absoluteFieldSpecified;
            }
            set {
                this.span_start_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absoluteSpecified");
            }
        }
        
        /// <summary>
        /// A bool paired with a Specified flag gives three states in the XML. The element is absent
        /// when the flag is false, and is written as false or true when the flag is set. After
        /// deserialization, span_start_auto_enabled false with its flag false means the element was
        /// missing, not that it was false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public bool span_start_auto_enabled {
            get {
                return this.span_start_auto_enabledField;
            }
            set {
                // The setter stores the bool only. span_start_auto_enabledSpecified must be set
                // separately for a false value to be sent explicitly.
                this.span_start_auto_enabledField = value;
                this.RaisePropertyChanged("span_start_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_auto_enabledSpecified {
            get {
                return this.span_start_auto_enabledFieldSpecified;
            }
            set {
                this.span_start_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("span_start_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// span_start_relative_auto_calculated is stored like any input. These accessors do not
        /// compute it, and setting span_start_auto_enabled neither fills nor clears it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=176)]
        public double span_start_relative_auto_calculated {
            get {
                return this.span_start_relative_auto_calculatedField;
            }
            set {
                this.span_start_relative_auto_calculatedField = value;
                this.RaisePropertyChanged("span_start_relative_auto_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_relative_auto_calculatedSpecified {
            get {
                return this.span_start_relative_auto_calculatedFieldSpecified;
            }
            set {
                this.span_start_relative_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relative_auto_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// span_start_relative_auto_minimum and span_start_relative_auto_maximum are not compared
        /// with each other or with the calculated value. For example, a minimum of 0.8 with a
        /// maximum of 0.2 is stored and written unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=177)]
        public double span_start_relative_auto_minimum {
            get {
                return this.span_start_relative_auto_minimumField;
            }
            set {
                this.span_start_relative_auto_minimumField = value;
                this.RaisePropertyChanged("span_start_relative_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_relative_auto_minimumSpecified {
            get {
                return this.span_start_relative_auto_minimumFieldSpecified;
            }
            set {
                this.span_start_relative_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relative_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=178)]
        public double span_start_relative_auto_maximum {
            get {
                return this.span_start_relative_auto_maximumField;
            }
            set {
                this.span_start_relative_auto_maximumField = value;
                this.RaisePropertyChanged("span_start_relative_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_relative_auto_maximumSpecified {
            get {
                return this.span_start_relative_auto_maximumFieldSpecified;
            }
            set {
                this.span_start_relative_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_relative_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// The absolute start group repeats the relative one with its own fields and flags at Order
        /// 179 to 181. Nothing here converts between relative and absolute values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=179)]
        public double span_start_absolute_auto_calculated {
            get {
                return this.span_start_absolute_auto_calculatedField;
            }
            set {
                this.span_start_absolute_auto_calculatedField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_absolute_auto_calculatedSpecified {
            get {
                return this.span_start_absolute_auto_calculatedFieldSpecified;
            }
            set {
                this.span_start_absolute_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absolute_auto_calculatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=180)]
        public double span_start_absolute_auto_minimum {
            get {
                return this.span_start_absolute_auto_minimumField;
            }
            set {
                this.span_start_absolute_auto_minimumField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_absolute_auto_minimumSpecified {
            get {
                return this.span_start_absolute_auto_minimumFieldSpecified;
            }
            set {
                this.span_start_absolute_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absolute_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=181)]
        public double span_start_absolute_auto_maximum {
            get {
                return this.span_start_absolute_auto_maximumField;
            }
            set {
                this.span_start_absolute_auto_maximumField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_absolute_auto_maximumSpecified {
            get {
                return this.span_start_absolute_auto_maximumFieldSpecified;
            }
            set {
                this.span_start_absolute_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_start_absolute_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// The span end group at Order 182 to 190 mirrors the span start group field for field.
        /// None of the setters checks that an end value lies after the matching start value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=182)]
        public double span_end_relative {
            get {
                return this.span_end_relativeField;
            }
            set {
                this.span_end_relativeField = value;
                this.RaisePropertyChanged("span_end_relative");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_relativeSpecified {
            get {
                return this.span_end_relativeFieldSpecified;
            }
            set {
                this.span_end_relativeFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relativeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=183)]
        public double span_end_absolute {
            get {
                return this.span_end_absoluteField;
            }
            set {
                this.span_end_absoluteField = value;
                this.RaisePropertyChanged("span_end_absolute");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_absoluteSpecified {
            get {
                return this.span_end_absoluteFieldSpecified;
            }
            set {
                this.span_end_absoluteFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absoluteSpecified");
            }
        }
        
        /// <summary>
        /// span_end_auto_enabled is independent of span_start_auto_enabled. Each has its own flag,
        /// so sending one does not send the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=184)]
        public bool span_end_auto_enabled {
            get {
                return this.span_end_auto_enabledField;
            }
            set {
                this.span_end_auto_enabledField = value;
                this.RaisePropertyChanged("span_end_auto_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_auto_enabledSpecified {
            get {
                return this.span_end_auto_enabledFieldSpecified;
            }
            set {
                this.span_end_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("span_end_auto_enabledSpecified");
            }
        }
        
        /// <summary>
        /// The calculated end position is stored rather than derived, and assigning
        /// span_end_relative does not update it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=185)]
        public double span_end_relative_auto_calculated {
            get {
                return this.span_end_relative_auto_calculatedField;
            }
            set {
                this.span_end_relative_auto_calculatedField = value;
                this.RaisePropertyChanged("span_end_relative_auto_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_relative_auto_calculatedSpecified {
            get {
                return this.span_end_relative_auto_calculatedFieldSpecified;
            }
            set {
                this.span_end_relative_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relative_auto_calculatedSpecified");
            }
        }
        
        /// <summary>
        /// The relative end minimum and maximum are plain doubles with their own flags. A maximum
        /// can be sent without a minimum, because each element is included only by its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=186)]
        public double span_end_relative_auto_minimum {
            get {
                return this.span_end_relative_auto_minimumField;
            }
            set {
                this.span_end_relative_auto_minimumField = value;
                this.RaisePropertyChanged("span_end_relative_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_relative_auto_minimumSpecified {
            get {
                return this.span_end_relative_auto_minimumFieldSpecified;
            }
            set {
                this.span_end_relative_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relative_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=187)]
        public double span_end_relative_auto_maximum {
            get {
                return this.span_end_relative_auto_maximumField;
            }
            set {
                this.span_end_relative_auto_maximumField = value;
                this.RaisePropertyChanged("span_end_relative_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_relative_auto_maximumSpecified {
            get {
                return this.span_end_relative_auto_maximumFieldSpecified;
            }
            set {
                this.span_end_relative_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_relative_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// Order 188 to 190 hold the absolute end calculated value, minimum and maximum. They are
        /// written after the relative end group when their flags are set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=188)]
        public double span_end_absolute_auto_calculated {
            get {
                return this.span_end_absolute_auto_calculatedField;
            }
            set {
                this.span_end_absolute_auto_calculatedField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_calculated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_absolute_auto_calculatedSpecified {
            get {
                return this.span_end_absolute_auto_calculatedFieldSpecified;
            }
            set {
                this.span_end_absolute_auto_calculatedFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absolute_auto_calculatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=189)]
        public double span_end_absolute_auto_minimum {
            get {
                return this.span_end_absolute_auto_minimumField;
            }
            set {
                this.span_end_absolute_auto_minimumField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_minimum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_absolute_auto_minimumSpecified {
            get {
                return this.span_end_absolute_auto_minimumFieldSpecified;
            }
            set {
                this.span_end_absolute_auto_minimumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absolute_auto_minimumSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=190)]
        public double span_end_absolute_auto_maximum {
            get {
                return this.span_end_absolute_auto_maximumField;
            }
            set {
                this.span_end_absolute_auto_maximumField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_maximum");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_end_absolute_auto_maximumSpecified {
            get {
                return this.span_end_absolute_auto_maximumFieldSpecified;
            }
            set {
                this.span_end_absolute_auto_maximumFieldSpecified = value;
                this.RaisePropertyChanged("span_end_absolute_auto_maximumSpecified");
            }
        }
        
        /// <summary>
        /// span_location_auto_increment is a double that is stored and sent as given. Zero or
        /// negative increments are not rejected here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=191)]
        public double span_location_auto_increment {
            get {
                return this.span_location_auto_incrementField;
            }
            set {
                this.span_location_auto_incrementField = value;
                this.RaisePropertyChanged("span_location_auto_increment");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_location_auto_incrementSpecified {
            get {
                return this.span_location_auto_incrementFieldSpecified;
            }
            set {
                this.span_location_auto_incrementFieldSpecified = value;
                this.RaisePropertyChanged("span_location_auto_incrementSpecified");
            }
        }
        
        /// <summary>
        /// span_location_auto_priority is an int. XML text with a fractional or non-numeric value
        /// therefore fails deserialization instead of being rounded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=192)]
        public int span_location_auto_priority {
            get {
                return this.span_location_auto_priorityField;
            }
            set {
                this.span_location_auto_priorityField = value;
                this.RaisePropertyChanged("span_location_auto_priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_location_auto_prioritySpecified {
            get {
                return this.span_location_auto_priorityFieldSpecified;
            }
            set {
                this.span_location_auto_priorityFieldSpecified = value;
                this.RaisePropertyChanged("span_location_auto_prioritySpecified");
            }
        }
        
        /// <summary>
        /// span_length is stored independently of the start and end values. Nothing here derives it
        /// from span_start_absolute and span_end_absolute or checks them against it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=193)]
        public double span_length {
            get {
                return this.span_lengthField;
            }
            set {
                this.span_lengthField = value;
                this.RaisePropertyChanged("span_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_lengthSpecified {
            get {
                return this.span_lengthFieldSpecified;
            }
            set {
                this.span_lengthFieldSpecified = value;
                this.RaisePropertyChanged("span_lengthSpecified");
            }
        }
        
        /// <summary>
        /// The property shares its name with its enum type, which C# allows, and the element name
        /// comes from the property. Its flag controls only this element, so choosing an offset type
        /// does not mark any of the offset distances below for sending.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=194)]
        public additional_offset_type additional_offset_type {
            get {
                return this.additional_offset_typeField;
            }
            set {
                // Any enum value is stored without a check. XmlSerializer cannot write a numeric
                // value that matches no defined member, so such a value makes serialization fail.
                this.additional_offset_typeField = value;
                this.RaisePropertyChanged("additional_offset_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_typeSpecified {
            get {
                return this.additional_offset_typeFieldSpecified;
            }
            set {
                this.additional_offset_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_typeSpecified");
            }
        }
        
        /// <summary>
        /// additional_offset_type_single_line_type is a separate enum element. It is written when
        /// its own flag is true, even if additional_offset_type is unset or holds a different
        /// choice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=195)]
        public additional_offset_type_single_line_type additional_offset_type_single_line_type {
            get {
                return this.additional_offset_type_single_line_typeField;
            }
            set {
                this.additional_offset_type_single_line_typeField = value;
                this.RaisePropertyChanged("additional_offset_type_single_line_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_type_single_line_typeSpecified {
            get {
                return this.additional_offset_type_single_line_typeFieldSpecified;
            }
            set {
                this.additional_offset_type_single_line_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_type_single_line_typeSpecified");
            }
        }
        
        /// <summary>
        /// additional_offset_circle and the four side offsets that follow are separate doubles. For
        /// example, a top-side offset of 0.03 with its flag set and the circle offset unflagged
        /// writes only the top-side element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=196)]
        public double additional_offset_circle {
            get {
                return this.additional_offset_circleField;
            }
            set {
                this.additional_offset_circleField = value;
                this.RaisePropertyChanged("additional_offset_circle");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_circleSpecified {
            get {
                return this.additional_offset_circleFieldSpecified;
            }
            set {
                this.additional_offset_circleFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_circleSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=197)]
        public double additional_offset_top_side {
            get {
                return this.additional_offset_top_sideField;
            }
            set {
                this.additional_offset_top_sideField = value;
                this.RaisePropertyChanged("additional_offset_top_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_top_sideSpecified {
            get {
                return this.additional_offset_top_sideFieldSpecified;
            }
            set {
                this.additional_offset_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// The bottom, left and right side offsets occupy Order 198 to 200. Each stays 0 until
        /// assigned, and a side that is flagged but never assigned writes that 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=198)]
        public double additional_offset_bottom_side {
            get {
                return this.additional_offset_bottom_sideField;
            }
            set {
                this.additional_offset_bottom_sideField = value;
                this.RaisePropertyChanged("additional_offset_bottom_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_bottom_sideSpecified {
            get {
                return this.additional_offset_bottom_sideFieldSpecified;
            }
            set {
                this.additional_offset_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_bottom_sideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=199)]
        public double additional_offset_left_side {
            get {
                return this.additional_offset_left_sideField;
            }
            set {
                this.additional_offset_left_sideField = value;
                this.RaisePropertyChanged("additional_offset_left_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_left_sideSpecified {
            get {
                return this.additional_offset_left_sideFieldSpecified;
            }
            set {
                this.additional_offset_left_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_left_sideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=200)]
        public double additional_offset_right_side {
            get {
                return this.additional_offset_right_sideField;
            }
            set {
                this.additional_offset_right_sideField = value;
                this.RaisePropertyChanged("additional_offset_right_side");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_right_sideSpecified {
            get {
                return this.additional_offset_right_sideFieldSpecified;
            }
            set {
                this.additional_offset_right_sideFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_right_sideSpecified");
            }
        }
        
        /// <summary>
        /// additional_offset_reference_type and its at-start and at-end variants are three
        /// independent enum elements at Order 201 to 203, each sent only with its own flag. Setting
        /// the general reference type does not copy it into the start or end ones.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=201)]
        public additional_offset_reference_type additional_offset_reference_type {
            get {
                return this.additional_offset_reference_typeField;
            }
            set {
                this.additional_offset_reference_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_reference_typeSpecified {
            get {
                return this.additional_offset_reference_typeFieldSpecified;
            }
            set {
                this.additional_offset_reference_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_reference_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=202)]
        public additional_offset_reference_type_at_start_type additional_offset_reference_type_at_start_type {
            get {
                return this.additional_offset_reference_type_at_start_typeField;
            }
            set {
                this.additional_offset_reference_type_at_start_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_start_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_reference_type_at_start_typeSpecified {
            get {
                return this.additional_offset_reference_type_at_start_typeFieldSpecified;
            }
            set {
                this.additional_offset_reference_type_at_start_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_start_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=203)]
        public additional_offset_reference_type_at_end_type additional_offset_reference_type_at_end_type {
            get {
                return this.additional_offset_reference_type_at_end_typeField;
            }
            set {
                this.additional_offset_reference_type_at_end_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_end_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offset_reference_type_at_end_typeSpecified {
            get {
                return this.additional_offset_reference_type_at_end_typeFieldSpecified;
            }
            set {
                this.additional_offset_reference_type_at_end_typeFieldSpecified = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_end_typeSpecified");
            }
        }
        
        /// <summary>
        /// This is the last element in the sequence, at Order 204. additional_horizontal_offset is
        /// a double sent only when additional_horizontal_offsetSpecified is true, and these
        /// accessors tie it to no reference type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=204)]
        public double additional_horizontal_offset {
            get {
                return this.additional_horizontal_offsetField;
            }
            set {
                this.additional_horizontal_offsetField = value;
                this.RaisePropertyChanged("additional_horizontal_offset");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offsetSpecified {
            get {
                return this.additional_horizontal_offsetFieldSpecified;
            }
            set {
                this.additional_horizontal_offsetFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offsetSpecified");
            }
        }
    }
}
