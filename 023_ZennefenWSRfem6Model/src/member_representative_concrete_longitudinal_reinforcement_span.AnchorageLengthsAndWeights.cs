/*
 * Holds span data for representative concrete longitudinal reinforcement as XML-serializable
 * values that notify listeners when changed: horizontal and vertical offsets, start and end
 * anchorage settings, and per-rebar and total lengths and weights. Each value-typed member has a
 * companion XmlIgnore flag ending in "Specified". XmlSerializer reads that flag to decide whether
 * to write the element, and sets it when the element is present on input. Every setter stores the
 * new value first and then calls RaisePropertyChanged with the member's name. The Order values on
 * these members run 205 to 237, so their elements come after any lower-ordered elements of the
 * same class.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;

    public partial class member_representative_concrete_longitudinal_reinforcement_span : object, System.ComponentModel.INotifyPropertyChanged {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=205)]
        public double additional_horizontal_offset_at_start {
            // Returns the stored double unchanged. Before any assignment or deserialization it is
            // 0.0, which cannot be told apart from an explicit zero without checking
            // additional_horizontal_offset_at_startSpecified.
            get {
                // Nothing is computed on read, so a value set here comes back exactly as assigned,
                // including NaN or infinity.
                return this.additional_horizontal_offset_at_startField;
            }
            set {
                // Assigning the value does not set additional_horizontal_offset_at_startSpecified.
                // A caller that wants this element in the XML output must also set that flag to
                // true, or XmlSerializer leaves the element out.
                this.additional_horizontal_offset_at_startField = value;
                // The event fires after the field is stored, so a handler that reads the property
                // sees the new value. There is no equality check, so assigning the same value
                // again fires the event again.
                this.RaisePropertyChanged("additional_horizontal_offset_at_start");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_startSpecified {
            // XmlSerializer reads this flag when writing: with false, the Order 205 element is
            // omitted. After reading, it is true only if the element was present in the input.
            get {
                // The flag and the value are stored independently, so a true flag with a default
                // value serializes an explicit 0 element.
                return this.additional_horizontal_offset_at_startFieldSpecified;
            }
            set {
                // Setting the flag to false leaves the stored offset untouched. It only suppresses
                // output, and setting it back to true makes the earlier value reappear in the XML.
                this.additional_horizontal_offset_at_startFieldSpecified = value;
                // The name passed here carries the "Specified" suffix, so listeners can tell a
                // flag change from a value change. These string literals must be updated by hand
                // if a property is renamed.
                this.RaisePropertyChanged("additional_horizontal_offset_at_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=206)]
        public double additional_horizontal_offset_at_end {
            // The end offset mirrors the start offset. Its Order of 206 places its element
            // directly after the start element when both flags are true.
            get {
                return this.additional_horizontal_offset_at_endField;
            }
            set {
                // The start and end offsets are stored separately, so changing one never touches
                // the other or its flag.
                this.additional_horizontal_offset_at_endField = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_end");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_endSpecified {
            // Same pattern as the start flag: false keeps the Order 206 element out of the output
            // whatever additional_horizontal_offset_at_end holds.
            get {
                return this.additional_horizontal_offset_at_endFieldSpecified;
            }
            set {
                this.additional_horizontal_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=207)]
        public double additional_vertical_offset {
            // This single vertical offset is a separate element from the at_start and at_end
            // vertical values (Orders 208 and 209). Each of the three has its own flag and is
            // written only when that flag is true.
            get {
                return this.additional_vertical_offsetField;
            }
            set {
                // The setter writes no other vertical field, so a maintainer who needs these
                // values to agree must keep them in sync outside this class.
                this.additional_vertical_offsetField = value;
                this.RaisePropertyChanged("additional_vertical_offset");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offsetSpecified {
            get {
                return this.additional_vertical_offsetFieldSpecified;
            }
            set {
                this.additional_vertical_offsetFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offsetSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=208)]
        public double additional_vertical_offset_at_start {
            // Order 208 follows the plain vertical offset (207) and precedes the end value (209),
            // so input must list them in that order.
            get {
                return this.additional_vertical_offset_at_startField;
            }
            set {
                this.additional_vertical_offset_at_startField = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_start");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offset_at_startSpecified {
            get {
                return this.additional_vertical_offset_at_startFieldSpecified;
            }
            set {
                this.additional_vertical_offset_at_startFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=209)]
        public double additional_vertical_offset_at_end {
            // Last of the offset members. Orders 205 to 209 cover two horizontal and three
            // vertical offsets.
            get {
                return this.additional_vertical_offset_at_endField;
            }
            set {
                this.additional_vertical_offset_at_endField = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_end");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offset_at_endSpecified {
            get {
                return this.additional_vertical_offset_at_endFieldSpecified;
            }
            set {
                this.additional_vertical_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=210)]
        public anchorage_start_anchor_type anchorage_start_anchor_type {
            // Starts the start-side anchorage group (Orders 210 to 212): type, anchor length,
            // bending diameter. The end-side group (213 to 215) repeats the same three in the same
            // order.
            get {
                return this.anchorage_start_anchor_typeField;
            }
            set {
                // The value is stored as given, with no check against the anchor length or bending
                // diameter set beside it.
                this.anchorage_start_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_anchor_typeSpecified {
            // The type member is paired with a Specified flag like the doubles, so it is written
            // only when anchorage_start_anchor_typeSpecified is true.
            get {
                return this.anchorage_start_anchor_typeFieldSpecified;
            }
            set {
                this.anchorage_start_anchor_typeFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_anchor_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=211)]
        public double anchorage_start_anchor_length {
            // The anchor length is independent of the anchor type above. Setting the type does not
            // clear or mark this length, and each keeps its own flag.
            get {
                return this.anchorage_start_anchor_lengthField;
            }
            set {
                this.anchorage_start_anchor_lengthField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_anchor_lengthSpecified {
            get {
                return this.anchorage_start_anchor_lengthFieldSpecified;
            }
            set {
                this.anchorage_start_anchor_lengthFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_anchor_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=212)]
        public double anchorage_start_bending_diameter {
            // Bending diameter for the start anchorage, Order 212. Like every double here, it is
            // omitted from output until its Specified flag is set.
            get {
                return this.anchorage_start_bending_diameterField;
            }
            set {
                this.anchorage_start_bending_diameterField = value;
                this.RaisePropertyChanged("anchorage_start_bending_diameter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_bending_diameterSpecified {
            get {
                return this.anchorage_start_bending_diameterFieldSpecified;
            }
            set {
                this.anchorage_start_bending_diameterFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_bending_diameterSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=213)]
        public anchorage_end_anchor_type anchorage_end_anchor_type {
            // The end-side type uses Order 213. Swapping start and end members would also swap
            // their element positions in the XML, because position follows Order, not declaration.
            get {
                return this.anchorage_end_anchor_typeField;
            }
            set {
                this.anchorage_end_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_anchor_typeSpecified {
            get {
                return this.anchorage_end_anchor_typeFieldSpecified;
            }
            set {
                this.anchorage_end_anchor_typeFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_anchor_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=214)]
        public double anchorage_end_anchor_length {
            // End anchor length, Order 214. It is stored separately from
            // anchorage_start_anchor_length, so asymmetric anchorage at the two ends is kept as
            // given.
            get {
                return this.anchorage_end_anchor_lengthField;
            }
            set {
                this.anchorage_end_anchor_lengthField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_anchor_lengthSpecified {
            get {
                return this.anchorage_end_anchor_lengthFieldSpecified;
            }
            set {
                this.anchorage_end_anchor_lengthFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_anchor_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=215)]
        public double anchorage_end_bending_diameter {
            // Closes the anchorage members. The next member, one_rebar_length, begins the length
            // block at Order 216.
            get {
                return this.anchorage_end_bending_diameterField;
            }
            set {
                this.anchorage_end_bending_diameterField = value;
                this.RaisePropertyChanged("anchorage_end_bending_diameter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_bending_diameterSpecified {
            get {
                return this.anchorage_end_bending_diameterFieldSpecified;
            }
            set {
                this.anchorage_end_bending_diameterFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_bending_diameterSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=216)]
        public double one_rebar_length {
            // Begins the length block (Orders 216 to 226), which alternates a double with a
            // string: one_rebar, unsymmetrical at_side, top_side, bottom_side and corner, then the
            // single length value at 226.
            get {
                return this.one_rebar_lengthField;
            }
            set {
                this.one_rebar_lengthField = value;
                this.RaisePropertyChanged("one_rebar_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_lengthSpecified {
            get {
                return this.one_rebar_lengthFieldSpecified;
            }
            set {
                this.one_rebar_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=217)]
        public string one_rebar_minimal_and_maximal_length {
            // String members have no Specified companion. XmlSerializer omits the element when the
            // value is null, while an empty string still produces an empty element.
            get {
                return this.one_rebar_minimal_and_maximal_lengthField;
            }
            set {
                // The text is stored as given, with no parsing into a minimum and maximum. Any
                // format inside the string is left to whoever reads or writes it.
                this.one_rebar_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=218)]
        public double one_rebar_unsymmetrical_at_side_length {
            // Order 218 pairs with the string at 219. This double has its own flag, while the
            // string beside it relies on being non-null.
            get {
                return this.one_rebar_unsymmetrical_at_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_at_side_lengthSpecified {
            get {
                return this.one_rebar_unsymmetrical_at_side_lengthFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=219)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField;
            }
            set {
                // The setter accepts null, which removes this element from the next serialization.
                this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=220)]
        public double one_rebar_unsymmetrical_top_side_length {
            // Top-side value, Order 220. Its min/max string follows at 221.
            get {
                return this.one_rebar_unsymmetrical_top_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_top_side_lengthSpecified {
            get {
                return this.one_rebar_unsymmetrical_top_side_lengthFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=221)]
        public string one_rebar_unsymmetrical_top_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=222)]
        public double one_rebar_unsymmetrical_bottom_side_length {
            // Bottom-side value, Order 222, followed by its string at 223.
            get {
                return this.one_rebar_unsymmetrical_bottom_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_bottom_side_lengthSpecified {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_lengthFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=223)]
        public string one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=224)]
        public double one_rebar_corner_length {
            // Corner value, Order 224. With its string at 225, it ends the per-rebar length pairs
            // before the single length member.
            get {
                return this.one_rebar_corner_lengthField;
            }
            set {
                this.one_rebar_corner_lengthField = value;
                this.RaisePropertyChanged("one_rebar_corner_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_corner_lengthSpecified {
            get {
                return this.one_rebar_corner_lengthFieldSpecified;
            }
            set {
                this.one_rebar_corner_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_corner_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=225)]
        public string one_rebar_corner_minimal_and_maximal_length {
            get {
                return this.one_rebar_corner_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_corner_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_corner_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=226)]
        public double length {
            // Length sits at Order 226, between the corner pair and the weight block. Like the
            // other doubles, it reads 0.0 until assigned.
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
                this.RaisePropertyChanged("length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            // Same Specified rule: lengthSpecified must be true for Order 226 to appear in the
            // output.
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
                this.RaisePropertyChanged("lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=227)]
        public double one_rebar_weight {
            // Begins the weight block (Orders 227 to 237), which mirrors the length block member
            // for member. Each weight element's Order is the matching length Order plus 11, e.g.
            // one_rebar_length 216 maps to one_rebar_weight 227, and length 226 maps to weight
            // 237.
            get {
                return this.one_rebar_weightField;
            }
            set {
                this.one_rebar_weightField = value;
                this.RaisePropertyChanged("one_rebar_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_weightSpecified {
            get {
                return this.one_rebar_weightFieldSpecified;
            }
            set {
                this.one_rebar_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=228)]
        public string one_rebar_minimal_and_maximal_weight {
            // As with the length strings, this has no flag and is kept out of the output only by
            // being null.
            get {
                return this.one_rebar_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=229)]
        public double one_rebar_unsymmetrical_at_side_weight {
            // At-side weight, Order 229, the counterpart of the at-side length at 218.
            get {
                return this.one_rebar_unsymmetrical_at_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_at_side_weightSpecified {
            get {
                return this.one_rebar_unsymmetrical_at_side_weightFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=230)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_weight {
            get {
                return this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_minimal_and_maximal_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=231)]
        public double one_rebar_unsymmetrical_top_side_weight {
            // Top-side weight, Order 231, the counterpart of 220.
            get {
                return this.one_rebar_unsymmetrical_top_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_top_side_weightSpecified {
            get {
                return this.one_rebar_unsymmetrical_top_side_weightFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=232)]
        public string one_rebar_unsymmetrical_top_side_minimal_and_maximal_weight {
            get {
                return this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_minimal_and_maximal_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=233)]
        public double one_rebar_unsymmetrical_bottom_side_weight {
            // Bottom-side weight, Order 233, the counterpart of 222.
            get {
                return this.one_rebar_unsymmetrical_bottom_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_unsymmetrical_bottom_side_weightSpecified {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_weightFieldSpecified;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=234)]
        public string one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weight {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=235)]
        public double one_rebar_corner_weight {
            // Corner weight, Order 235, the counterpart of 224.
            get {
                return this.one_rebar_corner_weightField;
            }
            set {
                this.one_rebar_corner_weightField = value;
                this.RaisePropertyChanged("one_rebar_corner_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool one_rebar_corner_weightSpecified {
            get {
                return this.one_rebar_corner_weightFieldSpecified;
            }
            set {
                this.one_rebar_corner_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_corner_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=236)]
        public string one_rebar_corner_minimal_and_maximal_weight {
            get {
                return this.one_rebar_corner_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_corner_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_corner_minimal_and_maximal_weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=237)]
        public double weight {
            // Weight has the highest Order here (237), so its element is the last one these
            // members write.
            get {
                return this.weightField;
            }
            set {
                // Stored as given, with no link to one_rebar_weight or the side weights. Any
                // relation between them must be kept by the caller.
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
                this.RaisePropertyChanged("weightSpecified");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers, the method returns without allocating event arguments.
            if ((propertyChanged != null)) {
                // Handlers run synchronously with this object as sender. If one throws, the
                // exception leaves the setter after the field is already updated, so the new value
                // stays.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
