/*
 * Stores reinforcement areas, span start and end positions, automatic-location settings and
 * additional offsets as properties that XmlSerializer maps to unqualified child elements. Each
 * property is backed by a private field and paired with a bool flag ending in Specified. Every
 * setter, whether for a value or a flag, writes its field first and then calls
 * RaisePropertyChanged with the property's name. When writing XML, the serializer emits an element
 * only if its flag is true, in ascending Order from 160 to 204. When reading, it assigns each
 * element it finds through the setter and marks that element's flag true. No setter checks ranges,
 * recomputes a related value or touches another property, so callers must keep the values
 * consistent themselves.
 */
namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class member_set_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// Form=Unqualified writes this element with no namespace of its own, and Order=160 makes
        /// it the earliest element in this block. Once Order appears on any member, XmlSerializer
        /// requires it on every serialized member of the type and throws InvalidOperationException
        /// otherwise.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public double reinforcement_area_unsymmetrical_bottom_side {
            get {
                // Returns the stored number unchanged, with no unit conversion or rounding, so
                // whatever was assigned or read from XML comes back exactly.
                return this.reinforcement_area_unsymmetrical_bottom_sideField;
            }
            set {
                // The field is written before the notification below so that a PropertyChanged
                // handler reading this property sees the new value rather than the old one.
                this.reinforcement_area_unsymmetrical_bottom_sideField = value;
                // Fires on every assignment, including one that repeats the current value. The
                // string must match the property name exactly, so renaming the property without
                // editing this literal leaves listeners watching a name that is never raised.
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_side");
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag from becoming an element itself. XmlSerializer instead finds
        /// it through the name-plus-Specified convention and consults it to decide whether the
        /// element above is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_unsymmetrical_bottom_sideSpecified {
            get {
                return this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified;
            }
            set {
                // The value setter above never changes this flag. Setting
                // reinforcement_area_unsymmetrical_bottom_side to 0.002 alone yields XML with no
                // such element; only after this flag is set true does the output contain it with
                // text 0.002.
                this.reinforcement_area_unsymmetrical_bottom_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_unsymmetrical_bottom_sideSpecified");
            }
        }

        /// <summary>
        /// Order=161 places this element directly after the unsymmetrical bottom-side area. The
        /// numbers must stay distinct, and swapping two of them changes both the sequence written
        /// and the sequence the reader expects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public double reinforcement_area_top_side {
            get {
                return this.reinforcement_area_top_sideField;
            }
            set {
                // Any double is accepted, including negative values, NaN and infinities.
                // XmlConvert then writes NaN as NaN and positive infinity as INF in the element
                // text.
                this.reinforcement_area_top_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_top_side");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reinforcement_area_top_sideSpecified {
            get {
                // Reads the flag only. A true result means the element will be written on the next
                // serialization, or that it was present in the last XML read into this object.
                return this.reinforcement_area_top_sideFieldSpecified;
            }
            set {
                // Clearing the flag after a value was read keeps the number in the field and in
                // the getter, but drops the element from the next XML written, so the flag alone
                // decides what is sent.
                this.reinforcement_area_top_sideFieldSpecified = value;
                this.RaisePropertyChanged("reinforcement_area_top_sideSpecified");
            }
        }

        /// <summary>
        /// Order=162 follows the top-side area. The bottom-side and top-side areas are separate
        /// fields, and setting one leaves the other and both flags untouched.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=162)]
        public double reinforcement_area_bottom_side {
            get {
                return this.reinforcement_area_bottom_sideField;
            }
            set {
                // When XmlSerializer reads this element it assigns through this setter, so
                // PropertyChanged also fires during deserialization, once per element found.
                this.reinforcement_area_bottom_sideField = value;
                this.RaisePropertyChanged("reinforcement_area_bottom_side");
            }
        }

        /// <summary>
        /// If the element is absent from the XML being read, this flag stays false and the value
        /// keeps whatever the field held before reading.
        /// </summary>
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
        /// Order=163. Element text that is not a valid xs:double, such as an empty element or a
        /// comma used as the decimal separator, makes deserialization throw
        /// InvalidOperationException instead of storing a value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public double reinforcement_area_uniformly_surrounding {
            get {
                return this.reinforcement_area_uniformly_surroundingField;
            }
            set {
                // XmlSerializer formats doubles with XmlConvert, which ignores the current
                // culture, so 0.5 is written as 0.5 under any thread culture.
                this.reinforcement_area_uniformly_surroundingField = value;
                this.RaisePropertyChanged("reinforcement_area_uniformly_surrounding");
            }
        }

        /// <summary>
        /// Setting this flag true while the value was never assigned writes whatever the field
        /// currently holds. The flag does not check that a value was ever set.
        /// </summary>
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
        /// Order=164. Like every element in this block, it is serialized only when its flag is
        /// true, so an object with all flags false produces none of the elements from Order 160 to
        /// 204.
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

        /// <summary>
        /// Each flag setter raises a notification named after the flag, separate from the value's.
        /// Setting a value and then its flag fires two PropertyChanged events, in the order the
        /// assignments occur.
        /// </summary>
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

        /// <summary>
        /// Order=165. The single area is stored independently of the line and corner areas around
        /// it, and no setter links them.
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

        /// <summary>
        /// Flags are independent per property. Marking this one true says nothing about
        /// reinforcement_area_line or reinforcement_area_corner, each of which needs its own flag
        /// set to be written.
        /// </summary>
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

        /// <summary>
        /// Order=166. The setter accepts negative areas and they are written as given; for example,
        /// -0.001 appears as -0.001 in the element text.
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
        /// Order=167. This total is a stored value, not computed from the side, line, single or
        /// corner areas. Setting top to 0.001 and bottom to 0.002 leaves it unchanged rather than
        /// making it 0.003; it changes only when assigned.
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

        /// <summary>
        /// Because the total has its own flag, XML can carry the total alone, the parts alone, or
        /// both, depending on which flags are true.
        /// </summary>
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
        /// Order=168. The enum value is written as the text XmlSerializer maps for that member, and
        /// on read, text matching no member makes deserialization throw InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        public member_set_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type span_position_reference_type {
            get {
                // Before any assignment, this returns whatever the field holds, which for an enum
                // field left at its default is numeric 0. The flag, not the value, tells whether a
                // choice was made.
                return this.span_position_reference_typeField;
            }
            set {
                this.span_position_reference_typeField = value;
                this.RaisePropertyChanged("span_position_reference_type");
            }
        }

        /// <summary>
        /// A false flag keeps an unchosen default from being written as if it were a selected
        /// reference type.
        /// </summary>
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
        /// Order=169. The int is written as xs:int text. On read, a number outside the Int32 range
        /// or with a fractional part makes deserialization throw rather than truncate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=169)]
        public int span_position_reference_internal_node {
            get {
                return this.span_position_reference_internal_nodeField;
            }
            set {
                // Any int, including 0 and negatives, is stored without a lookup or existence
                // check against other objects.
                this.span_position_reference_internal_nodeField = value;
                this.RaisePropertyChanged("span_position_reference_internal_node");
            }
        }

        /// <summary>
        /// The node number is sent only when this flag is true. An assigned number with the flag
        /// false produces no element.
        /// </summary>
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
        /// Order=170. This relative location and the absolute one that follows are separate fields,
        /// and neither setter recomputes the other.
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

        /// <summary>
        /// The relative and absolute location flags may both be true, in which case both elements
        /// are written; nothing here chooses between them.
        /// </summary>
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
        /// Order=171. An absolute location read from XML is stored as given, with no check against
        /// span_length or any other property.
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
        /// Order=172. This format enum is stored independently of the relative and absolute values,
        /// so changing it neither clears nor converts span_start_relative, span_start_absolute or
        /// their end counterparts.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public member_set_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type span_position_definition_format_type {
            get {
                return this.span_position_definition_format_typeField;
            }
            set {
                this.span_position_definition_format_typeField = value;
                this.RaisePropertyChanged("span_position_definition_format_type");
            }
        }

        /// <summary>
        /// If this flag stays false, the format element is omitted. The position values may still
        /// be written if their own flags are true.
        /// </summary>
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
        /// Order=173 starts the span start group, which runs through Order 181 before the span end
        /// group begins at 182.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public double span_start_relative {
            get {
                return this.span_start_relativeField;
            }
            set {
                // Stored as assigned. The setter does not compare the start with
                // span_end_relative, so a start beyond the end is kept and written.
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

        /// <summary>
        /// Order=174. The absolute start is a separate field from the relative start above, and XML
        /// can carry either or both depending on their flags.
        /// </summary>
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
        /// Order=175. A bool is written as true or false. On read, XmlConvert also accepts 1 and 0,
        /// while any other text makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public bool span_start_auto_enabled {
            get {
                return this.span_start_auto_enabledField;
            }
            set {
                // This switch does not gate any other setter here. span_start_relative and
                // span_start_absolute can still be assigned and written whether it is true or
                // false.
                this.span_start_auto_enabledField = value;
                this.RaisePropertyChanged("span_start_auto_enabled");
            }
        }

        /// <summary>
        /// Since false is the bool default, a false value and an unset one look the same in code;
        /// this flag is what tells them apart in the XML.
        /// </summary>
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
        /// Order=176. This calculated value is a plain stored field with a public setter, so if its
        /// flag is true it is written back with whatever value it holds.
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
        /// Order=177. The minimum is stored without comparison to the calculated value or to the
        /// maximum, so a minimum of 0.6 with a maximum of 0.4 is accepted and written as given.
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

        /// <summary>
        /// Order=178. The setter does not clamp span_start_relative_auto_calculated into the range
        /// formed by this maximum and the minimum above.
        /// </summary>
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

        /// <summary>
        /// The minimum and maximum have separate flags, so one bound can be sent without the other.
        /// </summary>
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
        /// Order=179 begins the absolute counterparts of the three relative automatic values. The
        /// two sets are not linked, so changing a relative value leaves the absolute one as it was.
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

        /// <summary>
        /// Order=180. Like the relative minimum, this value is accepted whatever its sign or size.
        /// </summary>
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

        /// <summary>
        /// Order=181 closes the span start group. The next element, Order 182, opens the span end
        /// group with the same layout.
        /// </summary>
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
        /// Order=182. The end group repeats the start group's pattern one for one: Order numbers
        /// 182 to 190 match start numbers 173 to 181 shifted by nine.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=182)]
        public double span_end_relative {
            get {
                return this.span_end_relativeField;
            }
            set {
                // Stored without comparison to span_start_relative or span_length; for example, an
                // end of 0.2 with a start of 0.8 stays as assigned.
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

        /// <summary>
        /// Order=183. As on the start side, this absolute end is independent of the relative end
        /// above.
        /// </summary>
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
        /// Order=184. This switch is separate from span_start_auto_enabled, so the two ends can
        /// hold different settings, and it does not block assignments to the end values.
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

        /// <summary>
        /// The flag setter notifies under the name span_end_auto_enabledSpecified, so a handler
        /// filtering on span_end_auto_enabled does not see flag changes.
        /// </summary>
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
        /// Order=185. Stored like any input value, so reading and then writing the object preserves
        /// whatever number the XML carried.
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
        /// Order=186. No check ties this minimum to span_end_relative_auto_maximum or to the
        /// calculated value.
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

        /// <summary>
        /// Order=187. As with the other bounds, the maximum is written only when its flag is true.
        /// </summary>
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
        /// Order=188. The absolute end values mirror the relative ones above, each with its own
        /// field, flag and notification.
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

        /// <summary>
        /// Order=189. Accepted as assigned, including values larger than
        /// span_end_absolute_auto_maximum.
        /// </summary>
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

        /// <summary>
        /// Order=190 ends the span end group. The elements from Order 191 onward belong to neither
        /// end's group.
        /// </summary>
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
        /// Order=191. The setter does no validation, so a zero or negative increment is stored and
        /// written as given.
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
        /// Order=192. The priority is an int written as xs:int text, and nothing here compares it
        /// with any other value.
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
        /// Order=193. The length is a stored number, not derived from the start and end values; for
        /// example, an absolute start of 1.0 and end of 4.0 do not make it 3.0 unless it is
        /// assigned.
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

        /// <summary>
        /// Clearing this flag omits the length from the XML, while the start and end elements may
        /// still be written.
        /// </summary>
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
        /// Order=194 starts the additional offset group. The property and its type share a name,
        /// which C# allows, and the enum is written by member name.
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

        /// <summary>
        /// Order=195. This second enum is stored separately from additional_offset_type, so
        /// changing the latter does not reset it.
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
        /// Order=196. The circle offset and the four side offsets after it are independent doubles,
        /// and none of them is read or cleared when additional_offset_type changes.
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
        /// Order=197. The top, bottom, left and right offsets occupy Order 197 to 200 in that
        /// sequence, which is the order they are written.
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

        /// <summary>
        /// Order=198. Like the top offset, this value is accepted whatever its sign.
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

        /// <summary>
        /// Order=199. Each side offset can be sent alone because each has its own flag.
        /// </summary>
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

        /// <summary>
        /// Order=200. The right-side offset is the last of the four side offsets written.
        /// </summary>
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
        /// Order=201. This reference enum and the start and end variants after it are three
        /// separate fields, and no setter copies one into another.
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
        /// Order=202. The start and end reference choices are independent, so they can differ.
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
        /// Order=203. As with every enum element here, text on read that matches no member of this
        /// enum makes deserialization throw.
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
        /// Order=204 is the highest Order in this block, so this element is written last among
        /// them.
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
        /// As for every property in this block, the offset appears in the XML only when this flag
        /// is true, whether the value is zero or not.
        /// </summary>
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
