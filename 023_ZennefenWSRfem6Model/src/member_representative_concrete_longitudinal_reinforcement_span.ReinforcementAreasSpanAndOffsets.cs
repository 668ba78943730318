/*
 * Holds one span's longitudinal reinforcement areas, its start and end positions with their
 * automatic-placement bounds, and its additional offsets as flat values for XmlSerializer, raising
 * a change notification on every write. Each value sits in a field paired with a bool flag. The
 * value is written as an unqualified XML element named after its property, at the position its
 * Order gives (160 to 204 here), and only when its flag is true. The flags carry XmlIgnore, so
 * they never appear in the XML themselves; XmlSerializer reads them to decide what to emit, and
 * sets them when it reads the matching element. A caller must set both a value and its flag, in
 * either order, or the value stays in memory but is left out of the output.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class member_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// First of 45 value-and-flag field pairs. Each value keeps its C# default (0.0, 0, false,
        /// or enum value 0) until assigned, and each flag starts false, so a newly constructed
        /// instance contributes none of these elements to the XML.
        /// </summary>
        private double reinforcement_area_unsymmetrical_bottom_sideField;
        
        /// <summary>
        /// Backing store for reinforcement_area_unsymmetrical_bottom_sideSpecified. XmlSerializer
        /// links a flag to its value only because the flag property's name is the value property's
        /// name plus Specified, so both names must change together or the omission logic silently
        /// stops applying.
        /// </summary>
        private bool reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
        
        /// <summary>
        /// Like every double field here, this one accepts any value without checks. Negatives are
        /// stored as given, and NaN or infinity reach XmlSerializer, which writes them as the XML
        /// Schema tokens NaN and INF.
        /// </summary>
        private double reinforcement_area_top_sideField;
        
        private bool reinforcement_area_top_sideFieldSpecified;
        
        /// <summary>
        /// Kept apart from the top-side and the unsymmetrical bottom-side fields; setting any one
        /// of the three neither copies into nor clears another.
        /// </summary>
        private double reinforcement_area_bottom_sideField;
        
        private bool reinforcement_area_bottom_sideFieldSpecified;
        
        private double reinforcement_area_uniformly_surroundingField;
        
        private bool reinforcement_area_uniformly_surroundingFieldSpecified;
        
        private double reinforcement_area_lineField;
        
        private bool reinforcement_area_lineFieldSpecified;
        
        /// <summary>
        /// The single, line and corner area fields are plain stored numbers; nothing in this class
        /// computes with them, so they mean only what the producer and consumer of the XML agree
        /// on.
        /// </summary>
        private double reinforcement_area_singleField;
        
        private bool reinforcement_area_singleFieldSpecified;
        
        private double reinforcement_area_cornerField;
        
        private bool reinforcement_area_cornerFieldSpecified;
        
        /// <summary>
        /// Stored on its own. No member here sums the other area fields into it, so keeping the
        /// total consistent with them is up to whoever fills the object.
        /// </summary>
        private double reinforcement_area_totalField;
        
        private bool reinforcement_area_totalFieldSpecified;
        
        /// <summary>
        /// Enum-typed field whose default is the enum value 0, which looks the same as a
        /// deliberately chosen member with that value. Only
        /// span_position_reference_typeFieldSpecified separates "chosen" from "never set".
        /// </summary>
        private member_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type span_position_reference_typeField;
        
        private bool span_position_reference_typeFieldSpecified;
        
        /// <summary>
        /// Integer reference that defaults to 0. Since 0 is also a legal int, the paired flag is
        /// the only record of whether a number was actually supplied.
        /// </summary>
        private int span_position_reference_internal_nodeField;
        
        private bool span_position_reference_internal_nodeFieldSpecified;
        
        /// <summary>
        /// The relative and absolute x-location fields are independent stores. Nothing converts one
        /// into the other, and setting one leaves the other's flag as it was, so both can be
        /// serialized together.
        /// </summary>
        private double span_position_reference_x_location_relativeField;
        
        private bool span_position_reference_x_location_relativeFieldSpecified;
        
        private double span_position_reference_x_location_absoluteField;
        
        private bool span_position_reference_x_location_absoluteFieldSpecified;
        
        /// <summary>
        /// Nothing in this class consults this format value when reading or writing the relative
        /// and absolute span fields. Which of those fields get written depends only on their own
        /// flags, whatever this field holds.
        /// </summary>
        private member_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type span_position_definition_format_typeField;
        
        private bool span_position_definition_format_typeFieldSpecified;
        
        /// <summary>
        /// Relative start value. span_start_absoluteField is a separate store; assigning one leaves
        /// the other and its flag untouched.
        /// </summary>
        private double span_start_relativeField;
        
        private bool span_start_relativeFieldSpecified;
        
        private double span_start_absoluteField;
        
        private bool span_start_absoluteFieldSpecified;
        
        /// <summary>
        /// A bool value paired with a bool flag: the value says what to write, and the flag says
        /// whether to write anything at all.
        /// </summary>
        private bool span_start_auto_enabledField;
        
        private bool span_start_auto_enabledFieldSpecified;
        
        /// <summary>
        /// The calculated, minimum and maximum start values are three unrelated stores. No code
        /// keeps calculated between minimum and maximum, so calculated 0.9 with maximum 0.5 is
        /// stored and serialized unchanged.
        /// </summary>
        private double span_start_relative_auto_calculatedField;
        
        private bool span_start_relative_auto_calculatedFieldSpecified;
        
        private double span_start_relative_auto_minimumField;
        
        private bool span_start_relative_auto_minimumFieldSpecified;
        
        private double span_start_relative_auto_maximumField;
        
        private bool span_start_relative_auto_maximumFieldSpecified;
        
        /// <summary>
        /// The absolute start trio mirrors the relative trio above. Nothing derives one set from
        /// the other, so the two sets can disagree freely.
        /// </summary>
        private double span_start_absolute_auto_calculatedField;
        
        private bool span_start_absolute_auto_calculatedFieldSpecified;
        
        private double span_start_absolute_auto_minimumField;
        
        private bool span_start_absolute_auto_minimumFieldSpecified;
        
        private double span_start_absolute_auto_maximumField;
        
        private bool span_start_absolute_auto_maximumFieldSpecified;
        
        /// <summary>
        /// End-side fields mirror the start-side fields one for one, with the same lack of
        /// cross-checks between relative, absolute and auto values.
        /// </summary>
        private double span_end_relativeField;
        
        private bool span_end_relativeFieldSpecified;
        
        private double span_end_absoluteField;
        
        private bool span_end_absoluteFieldSpecified;
        
        /// <summary>
        /// Auto flag for the span end, independent of span_start_auto_enabledField; enabling one
        /// does not enable the other.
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
        /// Step value with no range guard: 0 or a negative step is stored, and this class never
        /// applies it, so such a value only matters to whatever reads the XML.
        /// </summary>
        private double span_location_auto_incrementField;
        
        private bool span_location_auto_incrementFieldSpecified;
        
        /// <summary>
        /// Plain int with no range; 0 is both its default and a value a caller might choose on
        /// purpose.
        /// </summary>
        private int span_location_auto_priorityField;
        
        private bool span_location_auto_priorityFieldSpecified;
        
        /// <summary>
        /// Stored length that is never derived from the start and end fields, so it can differ from
        /// end minus start.
        /// </summary>
        private double span_lengthField;
        
        private bool span_lengthFieldSpecified;
        
        /// <summary>
        /// Offset kind selector. Choosing a kind does not turn on any of the offset values below;
        /// each of those is written according to its own flag.
        /// </summary>
        private additional_offset_type additional_offset_typeField;
        
        private bool additional_offset_typeFieldSpecified;
        
        /// <summary>
        /// Second selector, with its own type and flag, stored apart from
        /// additional_offset_typeField.
        /// </summary>
        private additional_offset_type_single_line_type additional_offset_type_single_line_typeField;
        
        private bool additional_offset_type_single_line_typeFieldSpecified;
        
        /// <summary>
        /// Circle offset value, kept alongside the four side offsets; all five can be set and
        /// serialized at once, since nothing here picks one by type.
        /// </summary>
        private double additional_offset_circleField;
        
        private bool additional_offset_circleFieldSpecified;
        
        /// <summary>
        /// The top, bottom, left and right offset fields are four independent doubles. Assigning
        /// one side never mirrors it to the opposite side.
        /// </summary>
        private double additional_offset_top_sideField;
        
        private bool additional_offset_top_sideFieldSpecified;
        
        private double additional_offset_bottom_sideField;
        
        private bool additional_offset_bottom_sideFieldSpecified;
        
        private double additional_offset_left_sideField;
        
        private bool additional_offset_left_sideFieldSpecified;
        
        private double additional_offset_right_sideField;
        
        private bool additional_offset_right_sideFieldSpecified;
        
        /// <summary>
        /// Offset reference selector. The start and end variants that follow are separate enum
        /// stores, each with its own flag.
        /// </summary>
        private additional_offset_reference_type additional_offset_reference_typeField;
        
        private bool additional_offset_reference_typeFieldSpecified;
        
        private additional_offset_reference_type_at_start_type additional_offset_reference_type_at_start_typeField;
        
        private bool additional_offset_reference_type_at_start_typeFieldSpecified;
        
        private additional_offset_reference_type_at_end_type additional_offset_reference_type_at_end_typeField;
        
        private bool additional_offset_reference_type_at_end_typeFieldSpecified;
        
        /// <summary>
        /// Last value-and-flag pair; its element carries the highest Order, 204, so when written it
        /// comes after every other element declared here.
        /// </summary>
        private double additional_horizontal_offsetField;
        
        private bool additional_horizontal_offsetFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public double reinforcement_area_unsymmetrical_bottom_side {
            // Returns the stored number even when the flag is false, so 0.0 may be an explicit
            // zero or a value never supplied. Read
            // reinforcement_area_unsymmetrical_bottom_sideSpecified to tell them apart.
            get {
                return this.reinforcement_area_unsymmetrical_bottom_sideField;
            }
            // Assigning a value does not touch the flag. For example, setting 12.5 while the flag
            // stays false keeps 12.5 in memory, but XmlSerializer leaves the element out.
            set {
                this.reinforcement_area_unsymmetrical_bottom_sideField = value;
                // The string must match the property name exactly, because INotifyPropertyChanged
                // listeners match on that name. A mismatch leaves bound views stale without
                // raising any error.
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_bottom_sideSpecified {
            // XmlSerializer calls this getter while writing to decide whether the paired element
            // appears. The getter has no side effects, so calling it any number of times is
            // harmless.
            get {
                return this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
            }
            // XmlSerializer sets this to true when it reads the matching element, so after
            // deserialization the flags record which elements were present in the input. Absent
            // elements leave their flags false.
            set {
                this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified = value;
                // The flag raises its own notification under its own name. A listener watching
                // only reinforcement_area_unsymmetrical_bottom_side is therefore not told when
                // that value switches between written and omitted.
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public double reinforcement_area_top_side {
            get {
                return this.reinforcement_area_top_sideField;
            }
            set {
                // The field is written before the notification, so a handler that reads
                // reinforcement_area_top_side inside its PropertyChanged callback sees the new
                // value.
                this.reinforcement_area_top_sideField = value;
                // No equality check comes first: assigning the same number twice raises two
                // notifications.
                this.RaisePropertyChanged("reinforcement_area_top_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_top_sideSpecified {
            get {
                return this.reinforcement_area_top_sideFieldSpecified;
            }
            // Setting false after a value was assigned drops the element from the next
            // serialization. The stored number is not cleared, and the getter keeps returning it.
            set {
                this.reinforcement_area_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_top_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=162)]
        public double reinforcement_area_bottom_side {
            // The XmlElementAttribute gives no ElementName, so the element is named
            // reinforcement_area_bottom_side. Form Unqualified writes it without a namespace
            // prefix.
            get {
                return this.reinforcement_area_bottom_sideField;
            }
            set {
                this.reinforcement_area_bottom_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_side");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_bottom_sideSpecified {
            get {
                return this.reinforcement_area_bottom_sideFieldSpecified;
            }
            // A caller usually assigns reinforcement_area_bottom_side and then sets this flag to
            // true. The order of the two assignments does not matter, because serialization reads
            // only their final state.
            set {
                this.reinforcement_area_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_sideSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public double reinforcement_area_uniformly_surrounding {
            // Order=163 places this element after reinforcement_area_bottom_side (162) and before
            // reinforcement_area_line (164). Renumbering Order values changes the element sequence
            // in the written XML.
            get {
                return this.reinforcement_area_uniformly_surroundingField;
            }
            set {
                this.reinforcement_area_uniformly_surroundingField = value;
                this.RaisePropertyChanged("reinforcement_area_uniformly_surrounding");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_lineSpecified {
            // Returns only what was last stored; nothing derives it from the value. So a
            // reinforcement_area_line of 0 with this flag true is written as an explicit 0
            // element.
            get {
                return this.reinforcement_area_lineFieldSpecified;
            }
            set {
                this.reinforcement_area_lineFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_lineSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=165)]
        public double reinforcement_area_single {
            get {
                return this.reinforcement_area_singleField;
            }
            set {
                // Stores any double, including 0; the single area is written only if
                // reinforcement_area_singleSpecified is also true.
                this.reinforcement_area_singleField = value;
                this.RaisePropertyChanged("reinforcement_area_single");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=166)]
        public double reinforcement_area_corner {
            get {
                return this.reinforcement_area_cornerField;
            }
            set {
                // The corner value is replaced outright. Nothing accumulates across assignments,
                // so setting 2.0 and then 3.0 leaves 3.0.
                this.reinforcement_area_cornerField = value;
                this.RaisePropertyChanged("reinforcement_area_corner");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=167)]
        public double reinforcement_area_total {
            get {
                return this.reinforcement_area_totalField;
            }
            set {
                // The total is not checked against the side, line, single or corner areas. For
                // example, a total of 10 beside a top of 6 and a bottom of 6 is stored and
                // serialized unchanged.
                this.reinforcement_area_totalField = value;
                this.RaisePropertyChanged("reinforcement_area_total");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        public member_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type span_position_reference_type {
            // Returns the enum value 0 until assigned. That default is written only if
            // span_position_reference_typeSpecified is true.
            get {
                return this.span_position_reference_typeField;
            }
            set {
                this.span_position_reference_typeField = value;
                this.RaisePropertyChanged("span_position_reference_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_position_reference_typeSpecified {
            get {
                return this.span_position_reference_typeFieldSpecified;
            }
            set {
                // Flag for the reference-type element. Clearing it omits the enum from output but
                // does not reset the stored member.
                this.span_position_reference_typeFieldSpecified = value;
                this.RaisePropertyChanged("span_position_reference_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=169)]
        public int span_position_reference_internal_node {
            get {
                return this.span_position_reference_internal_nodeField;
            }
            set {
                // Any int, including 0 or negatives, is accepted and stored as is, with no lookup
                // that ties the number to anything else in the model.
                this.span_position_reference_internal_nodeField = value;
                this.RaisePropertyChanged("span_position_reference_internal_node");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=170)]
        public double span_position_reference_x_location_relative {
            get {
                return this.span_position_reference_x_location_relativeField;
            }
            set {
                // Relative x location, stored without range checks; a value outside 0 to 1, such
                // as 1.5, is kept and written as given.
                this.span_position_reference_x_location_relativeField = value;
                this.RaisePropertyChanged("span_position_reference_x_location_relative");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=171)]
        public double span_position_reference_x_location_absolute {
            get {
                return this.span_position_reference_x_location_absoluteField;
            }
            set {
                // Writing an absolute location neither converts to nor clears
                // span_position_reference_x_location_relative. If both flags are true, both
                // elements are written, relative first (Order 170), then absolute (171).
                this.span_position_reference_x_location_absoluteField = value;
                this.RaisePropertyChanged("span_position_reference_x_location_absolute");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public member_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type span_position_definition_format_type {
            get {
                return this.span_position_definition_format_typeField;
            }
            set {
                // Changing the format here does not change which span start or end fields get
                // serialized; those follow their own flags.
                this.span_position_definition_format_typeField = value;
                this.RaisePropertyChanged("span_position_definition_format_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public double span_start_relative {
            get {
                return this.span_start_relativeField;
            }
            set {
                // For example, storing 0.25 while span_start_relativeSpecified stays false keeps
                // 0.25 for code that reads this object, but sends no span_start_relative element.
                this.span_start_relativeField = value;
                this.RaisePropertyChanged("span_start_relative");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=174)]
        public double span_start_absolute {
            get {
                return this.span_start_absoluteField;
            }
            set {
                // The absolute start is stored in its own field. Assigning it does not recompute
                // span_start_relative from any length, and does not clear that value's flag.
                this.span_start_absoluteField = value;
                this.RaisePropertyChanged("span_start_absolute");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public bool span_start_auto_enabled {
            get {
                return this.span_start_auto_enabledField;
            }
            set {
                // Storing false with span_start_auto_enabledSpecified true writes an explicit
                // false element. With the flag false, nothing is written, whatever bool is stored.
                this.span_start_auto_enabledField = value;
                this.RaisePropertyChanged("span_start_auto_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool span_start_auto_enabledSpecified {
            get {
                return this.span_start_auto_enabledFieldSpecified;
            }
            set {
                // The flag for the auto switch is separate from the switch itself, so "auto off"
                // and "auto not stated" stay distinguishable after a round trip through XML.
                this.span_start_auto_enabledFieldSpecified = value;
                this.RaisePropertyChanged("span_start_auto_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=176)]
        public double span_start_relative_auto_calculated {
            get {
                return this.span_start_relative_auto_calculatedField;
            }
            set {
                // Nothing recomputes this value from the minimum, the maximum or the auto switch.
                // It holds exactly what was last assigned or read from XML.
                this.span_start_relative_auto_calculatedField = value;
                this.RaisePropertyChanged("span_start_relative_auto_calculated");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=177)]
        public double span_start_relative_auto_minimum {
            get {
                return this.span_start_relative_auto_minimumField;
            }
            set {
                // The minimum is stored without comparing it to span_start_relative_auto_maximum
                // or to the calculated value.
                this.span_start_relative_auto_minimumField = value;
                this.RaisePropertyChanged("span_start_relative_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=178)]
        public double span_start_relative_auto_maximum {
            get {
                return this.span_start_relative_auto_maximumField;
            }
            set {
                // A maximum below the minimum, say 0.1 against 0.4, is stored without a swap or an
                // error.
                this.span_start_relative_auto_maximumField = value;
                this.RaisePropertyChanged("span_start_relative_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=179)]
        public double span_start_absolute_auto_calculated {
            get {
                return this.span_start_absolute_auto_calculatedField;
            }
            set {
                // The absolute calculated start is set independently of
                // span_start_relative_auto_calculated; the two can disagree, and both are written
                // if both flags are true.
                this.span_start_absolute_auto_calculatedField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_calculated");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=180)]
        public double span_start_absolute_auto_minimum {
            get {
                return this.span_start_absolute_auto_minimumField;
            }
            set {
                // The absolute minimum is independent of the relative minimum; assigning one
                // leaves the other and its flag untouched.
                this.span_start_absolute_auto_minimumField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=181)]
        public double span_start_absolute_auto_maximum {
            get {
                return this.span_start_absolute_auto_maximumField;
            }
            set {
                // Same storage rule as the other bounds: no ordering against the minimum, and no
                // effect on the calculated value.
                this.span_start_absolute_auto_maximumField = value;
                this.RaisePropertyChanged("span_start_absolute_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=182)]
        public double span_end_relative {
            get {
                return this.span_end_relativeField;
            }
            set {
                // No check keeps the end after the start. A span_start_relative of 0.8 with a
                // span_end_relative of 0.3 is stored and serialized as given.
                this.span_end_relativeField = value;
                this.RaisePropertyChanged("span_end_relative");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=183)]
        public double span_end_absolute {
            get {
                return this.span_end_absoluteField;
            }
            set {
                // The absolute end is stored in its own field, with no conversion from
                // span_end_relative and no effect on its flag.
                this.span_end_absoluteField = value;
                this.RaisePropertyChanged("span_end_absolute");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=184)]
        public bool span_end_auto_enabled {
            get {
                return this.span_end_auto_enabledField;
            }
            set {
                // The end-side auto switch works like the start-side one. A false value is written
                // only when span_end_auto_enabledSpecified is true.
                this.span_end_auto_enabledField = value;
                this.RaisePropertyChanged("span_end_auto_enabled");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=185)]
        public double span_end_relative_auto_calculated {
            get {
                return this.span_end_relative_auto_calculatedField;
            }
            set {
                // Nothing recomputes this from the end-side minimum and maximum; it keeps whatever
                // the last writer put in.
                this.span_end_relative_auto_calculatedField = value;
                this.RaisePropertyChanged("span_end_relative_auto_calculated");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=186)]
        public double span_end_relative_auto_minimum {
            get {
                return this.span_end_relative_auto_minimumField;
            }
            set {
                // Assigning the end-side minimum does not adjust the calculated end value, even if
                // that value now falls below it.
                this.span_end_relative_auto_minimumField = value;
                this.RaisePropertyChanged("span_end_relative_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=187)]
        public double span_end_relative_auto_maximum {
            get {
                return this.span_end_relative_auto_maximumField;
            }
            set {
                // The end-side maximum is not compared with the minimum or with the start-side
                // bounds.
                this.span_end_relative_auto_maximumField = value;
                this.RaisePropertyChanged("span_end_relative_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=188)]
        public double span_end_absolute_auto_calculated {
            get {
                return this.span_end_absolute_auto_calculatedField;
            }
            set {
                // The absolute calculated end is independent of the relative one; there is no
                // length-based conversion between them here.
                this.span_end_absolute_auto_calculatedField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_calculated");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=189)]
        public double span_end_absolute_auto_minimum {
            get {
                return this.span_end_absolute_auto_minimumField;
            }
            set {
                // The absolute end-side minimum is stored as given and serialized only under its
                // own flag.
                this.span_end_absolute_auto_minimumField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_minimum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=190)]
        public double span_end_absolute_auto_maximum {
            get {
                return this.span_end_absolute_auto_maximumField;
            }
            set {
                // Last of the end-side auto bounds, at Order 190. Like the rest, it is stored
                // without any relation checks.
                this.span_end_absolute_auto_maximumField = value;
                this.RaisePropertyChanged("span_end_absolute_auto_maximum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=191)]
        public double span_location_auto_increment {
            get {
                return this.span_location_auto_incrementField;
            }
            set {
                // Accepts a step of 0 or below without complaint. This class never loops over or
                // applies the step.
                this.span_location_auto_incrementField = value;
                this.RaisePropertyChanged("span_location_auto_increment");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=192)]
        public int span_location_auto_priority {
            get {
                return this.span_location_auto_priorityField;
            }
            set {
                // Stored as a plain int. Because 0 is both the default and a storable value,
                // span_location_auto_prioritySpecified decides whether an element is written.
                this.span_location_auto_priorityField = value;
                this.RaisePropertyChanged("span_location_auto_priority");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=193)]
        public double span_length {
            get {
                return this.span_lengthField;
            }
            set {
                // Length is not derived from the start and end: with a start of 0.2 and an end of
                // 0.7 set, span_length stays at whatever was last assigned, 0.0 by default.
                this.span_lengthField = value;
                this.RaisePropertyChanged("span_length");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=194)]
        public additional_offset_type additional_offset_type {
            get {
                return this.additional_offset_typeField;
            }
            set {
                // Choosing an offset type does not enable the matching offset values.
                // additional_offset_circle, the four side offsets and additional_horizontal_offset
                // are written only according to their own flags.
                this.additional_offset_typeField = value;
                this.RaisePropertyChanged("additional_offset_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=195)]
        public additional_offset_type_single_line_type additional_offset_type_single_line_type {
            get {
                return this.additional_offset_type_single_line_typeField;
            }
            set {
                // Stored alongside additional_offset_type with no check that the two selections
                // are compatible.
                this.additional_offset_type_single_line_typeField = value;
                this.RaisePropertyChanged("additional_offset_type_single_line_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=196)]
        public double additional_offset_circle {
            get {
                return this.additional_offset_circleField;
            }
            set {
                // The circle offset is written whenever its flag is true, even if the selected
                // offset type would not use it.
                this.additional_offset_circleField = value;
                this.RaisePropertyChanged("additional_offset_circle");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=197)]
        public double additional_offset_top_side {
            get {
                return this.additional_offset_top_sideField;
            }
            set {
                // The top offset is independent of additional_offset_bottom_side; giving one a
                // value leaves the other at its previous value, 0.0 by default.
                this.additional_offset_top_sideField = value;
                this.RaisePropertyChanged("additional_offset_top_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=198)]
        public double additional_offset_bottom_side {
            get {
                return this.additional_offset_bottom_sideField;
            }
            set {
                // The bottom offset is stored as given; no symmetry with the top offset is
                // enforced.
                this.additional_offset_bottom_sideField = value;
                this.RaisePropertyChanged("additional_offset_bottom_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=199)]
        public double additional_offset_left_side {
            get {
                return this.additional_offset_left_sideField;
            }
            set {
                // The left offset is replaced outright on each assignment, with no clamping or
                // sign check.
                this.additional_offset_left_sideField = value;
                this.RaisePropertyChanged("additional_offset_left_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=200)]
        public double additional_offset_right_side {
            get {
                return this.additional_offset_right_sideField;
            }
            set {
                // The right offset is kept separate from the left one; setting only one leaves the
                // other unwritten unless its flag is true.
                this.additional_offset_right_sideField = value;
                this.RaisePropertyChanged("additional_offset_right_side");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=201)]
        public additional_offset_reference_type additional_offset_reference_type {
            get {
                return this.additional_offset_reference_typeField;
            }
            set {
                // The offset reference selector is not consulted by any other member; the start
                // and end reference types below keep their own values.
                this.additional_offset_reference_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=202)]
        public additional_offset_reference_type_at_start_type additional_offset_reference_type_at_start_type {
            get {
                return this.additional_offset_reference_type_at_start_typeField;
            }
            set {
                // The start reference type is stored independently of
                // additional_offset_reference_type and is written under its own flag.
                this.additional_offset_reference_type_at_start_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_start_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=203)]
        public additional_offset_reference_type_at_end_type additional_offset_reference_type_at_end_type {
            get {
                return this.additional_offset_reference_type_at_end_typeField;
            }
            set {
                // The end reference type is independent of the start reference type, so the two
                // ends may differ.
                this.additional_offset_reference_type_at_end_typeField = value;
                this.RaisePropertyChanged("additional_offset_reference_type_at_end_type");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=204)]
        public double additional_horizontal_offset {
            get {
                return this.additional_horizontal_offsetField;
            }
            set {
                // Final value setter: it stores, then notifies under
                // "additional_horizontal_offset". The element is written last, at Order 204, when
                // its flag is true.
                this.additional_horizontal_offsetField = value;
                this.RaisePropertyChanged("additional_horizontal_offset");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offsetSpecified {
            get {
                return this.additional_horizontal_offsetFieldSpecified;
            }
            set {
                // Raises the flag's own notification under
                // "additional_horizontal_offsetSpecified", separate from the value's notification.
                this.additional_horizontal_offsetFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offsetSpecified");
            }
        }
    }
}
