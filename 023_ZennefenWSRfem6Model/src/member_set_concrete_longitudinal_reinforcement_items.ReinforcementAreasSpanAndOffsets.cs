/*
 * Holds the reinforcement areas, span limits and extra offsets of one longitudinal reinforcement
 * item as a data object that XmlSerializer can read and write and that reports each change. Every
 * value sits in a private field next to a private bool flag, and a public property wraps each of
 * the two. Each setter stores its field and then calls RaisePropertyChanged with its own property
 * name. When writing, XmlSerializer emits a value's element only while the matching Specified flag
 * is true, in ascending Order from 160 to 204. When reading, it sets that flag for each element
 * found, so callers must set a value and its flag together.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class member_set_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for reinforcement_area_unsymmetrical_bottom_side. A new instance holds 0.0
        /// here, and that 0.0 cannot be told apart from an entered zero without the flag in the
        /// next field.
        /// </summary>
        private double reinforcement_area_unsymmetrical_bottom_sideField;
        
        /// <summary>
        /// False on a new instance and never changed by the value's setter. Assigning an area alone
        /// still leaves the element out of the XML until this flag is set true.
        /// </summary>
        private bool reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
        
        /// <summary>
        /// Each area field from here to reinforcement_area_totalField follows the same pattern: a
        /// plain double paired with its own bool flag. No field reads or writes another.
        /// </summary>
        private double reinforcement_area_top_sideField;
        
        private bool reinforcement_area_top_sideFieldSpecified;
        
        private double reinforcement_area_bottom_sideField;
        
        /// <summary>
        /// The top and bottom side flags are independent, so XML output may carry a top area with
        /// no bottom area, or the reverse.
        /// </summary>
        private bool reinforcement_area_bottom_sideFieldSpecified;
        
        private double reinforcement_area_uniformly_surroundingField;
        
        private bool reinforcement_area_uniformly_surroundingFieldSpecified;
        
        private double reinforcement_area_lineField;
        
        private bool reinforcement_area_lineFieldSpecified;
        
        private double reinforcement_area_singleField;
        
        private bool reinforcement_area_singleFieldSpecified;
        
        private double reinforcement_area_cornerField;
        
        private bool reinforcement_area_cornerFieldSpecified;
        
        /// <summary>
        /// Nothing in this class adds the other area fields into this one. Assigning a side, line,
        /// single or corner area leaves the total at its last assigned value.
        /// </summary>
        private double reinforcement_area_totalField;
        
        /// <summary>
        /// Like the other flags, it is not tied to the total's value. A total of 0.0 with this flag
        /// true is written as an explicit 0.0 element.
        /// </summary>
        private bool reinforcement_area_totalFieldSpecified;
        
        /// <summary>
        /// Enum-typed field that starts at the enum's zero value, whether or not a named member has
        /// that value. Only its flag decides whether it is written.
        /// </summary>
        private member_set_concrete_longitudinal_reinforcement_items_span_position_reference_type span_position_reference_typeField;
        
        private bool span_position_reference_typeFieldSpecified;
        
        /// <summary>
        /// Integer field defaulting to 0. As with the doubles, that 0 alone does not show whether a
        /// value was ever given.
        /// </summary>
        private int span_position_reference_internal_nodeField;
        
        private bool span_position_reference_internal_nodeFieldSpecified;
        
        /// <summary>
        /// The relative and absolute forms of the reference x location are two separate fields.
        /// Setting one never recomputes the other, so both can hold unrelated numbers at once.
        /// </summary>
        private double span_position_reference_x_location_relativeField;
        
        private bool span_position_reference_x_location_relativeFieldSpecified;
        
        private double span_position_reference_x_location_absoluteField;
        
        private bool span_position_reference_x_location_absoluteFieldSpecified;
        
        /// <summary>
        /// Enum field stored alongside both the relative and the absolute position fields. Changing
        /// it does not clear or convert either group.
        /// </summary>
        private member_set_concrete_longitudinal_reinforcement_items_span_position_definition_format_type span_position_definition_format_typeField;
        
        private bool span_position_definition_format_typeFieldSpecified;
        
        /// <summary>
        /// The start position, like the end position below, is kept in a relative and an absolute
        /// field with separate flags. The class never checks that they agree.
        /// </summary>
        private double span_start_relativeField;
        
        private bool span_start_relativeFieldSpecified;
        
        private double span_start_absoluteField;
        
        private bool span_start_absoluteFieldSpecified;
        
        /// <summary>
        /// A bool value with its own bool flag. The value false with the flag true writes an
        /// explicit false element, while the flag false omits the element. After reading back, the
        /// value is false in both cases and only the flag differs.
        /// </summary>
        private bool span_start_auto_enabledField;
        
        private bool span_start_auto_enabledFieldSpecified;
        
        /// <summary>
        /// The calculated, minimum and maximum fields for the start are stored independently. No
        /// code here clamps the calculated value into the minimum–maximum range or checks that the
        /// minimum does not exceed the maximum.
        /// </summary>
        private double span_start_relative_auto_calculatedField;
        
        private bool span_start_relative_auto_calculatedFieldSpecified;
        
        private double span_start_relative_auto_minimumField;
        
        private bool span_start_relative_auto_minimumFieldSpecified;
        
        private double span_start_relative_auto_maximumField;
        
        private bool span_start_relative_auto_maximumFieldSpecified;
        
        /// <summary>
        /// Absolute counterparts of the three relative auto fields above, again with no conversion
        /// between the relative and absolute sets.
        /// </summary>
        private double span_start_absolute_auto_calculatedField;
        
        private bool span_start_absolute_auto_calculatedFieldSpecified;
        
        private double span_start_absolute_auto_minimumField;
        
        private bool span_start_absolute_auto_minimumFieldSpecified;
        
        private double span_start_absolute_auto_maximumField;
        
        private bool span_start_absolute_auto_maximumFieldSpecified;
        
        /// <summary>
        /// The end-of-span fields mirror the start fields one for one, in the same sequence:
        /// relative, absolute, auto flag, then the calculated, minimum and maximum values.
        /// </summary>
        private double span_end_relativeField;
        
        private bool span_end_relativeFieldSpecified;
        
        private double span_end_absoluteField;
        
        private bool span_end_absoluteFieldSpecified;
        
        /// <summary>
        /// Start and end each have their own auto flag, so one end can be automatic while the other
        /// holds a fixed value. Nothing here enforces either combination.
        /// </summary>
        private bool span_end_auto_enabledField;
        
        private bool span_end_auto_enabledFieldSpecified;
        
        private double span_end_relative_auto_calculatedField;
        
        private bool span_end_relative_auto_calculatedFieldSpecified;
        
        private double span_end_relative_auto_minimumField;
        
        private bool span_end_relative_auto_minimumFieldSpecified;
        
        private double span_end_relative_auto_maximumField;
        
        private bool span_end_relative_auto_maximumFieldSpecified;
        
        private double span_end_absolute_auto_calculatedField;
        
        private bool span_end_absolute_auto_calculatedFieldSpecified;
        
        private double span_end_absolute_auto_minimumField;
        
        private bool span_end_absolute_auto_minimumFieldSpecified;
        
        private double span_end_absolute_auto_maximumField;
        
        private bool span_end_absolute_auto_maximumFieldSpecified;
        
        /// <summary>
        /// Double field, 0.0 by default. No code in this class applies it to the start or end
        /// fields.
        /// </summary>
        private double span_location_auto_incrementField;
        
        private bool span_location_auto_incrementFieldSpecified;
        
        /// <summary>
        /// Integer field, 0 by default, stored without any range check.
        /// </summary>
        private int span_location_auto_priorityField;
        
        private bool span_location_auto_priorityFieldSpecified;
        
        /// <summary>
        /// Stored, not derived. Setting span_start_absolute to 1.0 and span_end_absolute to 4.0
        /// leaves span_length at its previous value (0.0 on a new instance) rather than 3.0.
        /// </summary>
        private double span_lengthField;
        
        private bool span_lengthFieldSpecified;
        
        /// <summary>
        /// The offset type and its single-line subtype are two separate enum fields. Setting one
        /// leaves the other and all side offsets untouched.
        /// </summary>
        private additional_offset_type additional_offset_typeField;
        
        private bool additional_offset_typeFieldSpecified;
        
        private additional_offset_type_single_line_type additional_offset_type_single_line_typeField;
        
        private bool additional_offset_type_single_line_typeFieldSpecified;
        
        /// <summary>
        /// The circle offset and the four side offsets below are kept together. The class does not
        /// clear the side values when the circle value is set, or the reverse.
        /// </summary>
        private double additional_offset_circleField;
        
        private bool additional_offset_circleFieldSpecified;
        
        private double additional_offset_top_sideField;
        
        private bool additional_offset_top_sideFieldSpecified;
        
        private double additional_offset_bottom_sideField;
        
        private bool additional_offset_bottom_sideFieldSpecified;
        
        private double additional_offset_left_sideField;
        
        private bool additional_offset_left_sideFieldSpecified;
        
        private double additional_offset_right_sideField;
        
        private bool additional_offset_right_sideFieldSpecified;
        
        /// <summary>
        /// Three reference-type enums follow: one general, and one each for start and end. Each has
        /// its own flag, so any subset can be written.
        /// </summary>
        private additional_offset_reference_type additional_offset_reference_typeField;
        
        private bool additional_offset_reference_typeFieldSpecified;
        
        private additional_offset_reference_type_at_start_type additional_offset_reference_type_at_start_typeField;
        
        private bool additional_offset_reference_type_at_start_typeFieldSpecified;
        
        private additional_offset_reference_type_at_end_type additional_offset_reference_type_at_end_typeField;
        
        private bool additional_offset_reference_type_at_end_typeFieldSpecified;
        
        /// <summary>
        /// Last field of the set. Its property carries Order 204, the highest Order used here.
        /// </summary>
        private double additional_horizontal_offsetField;
        
        private bool additional_horizontal_offsetFieldSpecified;
        
        /// <summary>
        /// Form=Unqualified writes the element name without a namespace prefix, and Order=160 fixes
        /// where it appears. Once Order is used on a type, XmlSerializer requires it on every
        /// serialized public member, so any added member needs its own unused Order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public double reinforcement_area_unsymmetrical_bottom_side {
            get {
                // Returns the field as stored, with no flag check, so an unspecified area reads as
                // 0.0 rather than failing.
                return this.reinforcement_area_unsymmetrical_bottom_sideField;
            }
            set {
                // The field is assigned before the notification call, so a handler that reads the
                // property back during RaisePropertyChanged already sees the new value.
                this.reinforcement_area_unsymmetrical_bottom_sideField = value;
                // The literal must equal the property name, and a rename that misses it passes a
                // stale name. The call runs on every assignment, including one that repeats the
                // current value, since no equality test comes first.
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_side");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still recognizes a public
        /// bool named after a member plus "Specified" and consults it when writing that member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_bottom_sideSpecified {
            get {
                // Reports the flag only; it says nothing about whether the stored value is
                // nonzero.
                return this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                // After deserialization this is true for each element that was present. For an
                // absent element it keeps its previous value, which is false on a new instance.
                this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified = value;
                // This call passes a name ending in "Specified", distinct from the one the value
                // setter passes, so the value change and the inclusion change are reported under
                // separate names.
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Order 161 follows directly after 160, and the XML sequence of the area elements matches
        /// the declaration order of these properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public double reinforcement_area_top_side {
            get {
                return this.reinforcement_area_top_sideField;
            }
            set {
                // Same pattern as the first area: store, then notify, with the flag left as it
                // was.
                this.reinforcement_area_top_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_top_side");
            }
        }
        
        /// <summary>
        /// The same rule holds for reinforcement_area_top_side: the value stays out of the XML
        /// until this is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_top_sideSpecified {
            get {
                return this.reinforcement_area_top_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_top_sideSpecified");
            }
        }
        
        /// <summary>
        /// The bottom side is independent of both the top side and the unsymmetrical bottom side.
        /// Setting it changes neither their values nor their flags.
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
                return this.reinforcement_area_bottom_sideFieldSpecified;
            }
            set {
                this.reinforcement_area_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_sideSpecified");
            }
        }
        
        /// <summary>
        /// Order 163. Like the other area properties it accepts any double, including negative
        /// values, NaN or infinity, since the setter performs no check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public double reinforcement_area_uniformly_surrounding {
            get {
                return this.reinforcement_area_uniformly_surroundingField;
            }
            set {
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
        /// The line, single and corner areas that follow use the same store-then-notify setter,
        /// with no validation and no effect on any other area.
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
                return this.reinforcement_area_lineFieldSpecified;
            }
            set {
                this.reinforcement_area_lineFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_lineSpecified");
            }
        }
        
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
                this.reinforcement_area_singleFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_singleSpecified");
            }
        }
        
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
        /// Order 167 puts the total after the seven component areas in the XML. Its value is
        /// whatever was last assigned, not a sum of those areas.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=167)]
        public double reinforcement_area_total {
            get {
                return this.reinforcement_area_totalField;
            }
            set {
                // Assigning the total does not spread it across the component areas either;
                // keeping the two in step is left to callers.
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
        /// XmlSerializer writes an enum by member name. A value cast from a number with no named
        /// member in a non-flags enum makes serialization fail, but only while this property's flag
        /// is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        public member_set_concrete_longitudinal_reinforcement_items_span_position_reference_type span_position_reference_type {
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
                this.span_position_reference_typeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_typeSpecified");
            }
        }
        
        /// <summary>
        /// Integer property at Order 169, written as a plain XML integer. Its 0 default is written
        /// as 0 if the flag is true.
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
        /// Relative form of the reference x location. Setting it leaves
        /// span_position_reference_x_location_absolute unchanged, and each has its own flag.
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
        /// Order 171 keeps the absolute form immediately after the relative one in the written XML.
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
        /// Changing the definition format does not touch the relative or absolute start and end
        /// values or their flags, so both groups can be specified together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public member_set_concrete_longitudinal_reinforcement_items_span_position_definition_format_type span_position_definition_format_type {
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
        /// Start relative at Order 173 and start absolute at 174 are written side by side when both
        /// flags are true. Nothing stops both from being sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public double span_start_relative {
            get {
                // Reads back exactly what was set; neither this getter nor the setter limits a
                // relative value to any range.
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
        /// Written as an XML boolean. A stored false is only distinguishable from "not sent"
        /// through span_start_auto_enabledSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public bool span_start_auto_enabled {
            get {
                return this.span_start_auto_enabledField;
            }
            set {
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
        /// The calculated start value is an ordinary settable property here. This class neither
        /// computes it nor refreshes it when span_start_auto_enabled changes.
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
        /// Minimum and maximum are not compared on assignment, so a minimum above the maximum is
        /// stored as given.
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
        /// Absolute calculated start at Order 179. Its relative partner at Order 176 is not
        /// recomputed when this changes.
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
        /// The end properties repeat the start sequence at Orders 182 to 190, so the XML lists
        /// every start element before any end element.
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
        /// As with the start flag, toggling this does not alter any stored end value.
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
        /// Order 191. Stored as given, with no effect on the start or end properties.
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
        /// Integer property at Order 192; any int is accepted, including negatives.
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
        /// Order 193. A change to the start or end properties leaves this value as it was, and
        /// setting it moves neither end.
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
        /// Order 194. As with the other enum properties, only its flag governs whether it is
        /// written, and its value is not checked against additional_offset_type_single_line_type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=194)]
        public additional_offset_type additional_offset_type {
            get {
                return this.additional_offset_typeField;
            }
            set {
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
        /// The circle offset at Order 196 precedes the four side offsets at 197 to 200. All five
        /// can be specified at once, since nothing here clears the others.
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
        
        /// <summary>
        /// Each side offset property is independent: setting the top side leaves the bottom, left
        /// and right values and flags unchanged.
        /// </summary>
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
        /// Order 201. The general reference type and the start and end reference types that follow
        /// are stored separately, so changing this one does not reset them.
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
        
        /// <summary>
        /// Start reference type at Order 202. Its flag is independent of the one for the general
        /// reference type.
        /// </summary>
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
        
        /// <summary>
        /// End reference type at Order 203. It pairs with the start version but is set and flagged
        /// on its own.
        /// </summary>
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
        /// At Order 204, the highest used here, this is the last of these elements written when its
        /// flag is true.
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
        
        /// <summary>
        /// Like every flag here, false on a new instance, so the horizontal offset stays out of the
        /// XML until this is set true or the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offsetSpecified {
            get {
                return this.additional_horizontal_offsetFieldSpecified;
            }
            set {
                this.additional_horizontal_offsetFieldSpecified = value;
                // Last notification of the set. The name string again mirrors the property,
                // including the Specified suffix.
                this.RaisePropertyChanged("additional_horizontal_offsetSpecified");
            }
        }
    }
}
