/*
 * Holds the offset, anchorage, per-bar length and weight values of a longitudinal reinforcement
 * item as properties that XmlSerializer reads and writes as unqualified child elements, in the
 * fixed sequence set by Order numbers 205 to 237. Each double or enum value has a bool companion
 * ending in Specified and marked XmlIgnore. The serializer writes the value element only while
 * that flag is true, and sets the flag when it reads the element. The string minimal/maximal
 * properties have no flag and are written whenever they are not null. Every setter stores its
 * backing field, then calls RaisePropertyChanged with the property's own name.
 */
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    public partial class member_set_representative_member_model_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=205)]
        public double additional_horizontal_offset_at_start {
            // A double backing field reads as 0 until something assigns it, so a genuine zero
            // offset and an absent one look the same here; only
            // additional_horizontal_offset_at_startSpecified tells them apart.
            get {
                return this.additional_horizontal_offset_at_startField;
            }
            set {
                // The field is stored before the event is raised, so a handler that reads the
                // property back inside PropertyChanged already sees the new value.
                this.additional_horizontal_offset_at_startField = value;
                // The literal must match the property name exactly, because binding listeners
                // compare it to the member name; renaming the property without this string
                // silently stops updates. The event fires even when the assigned value equals the
                // old one, since no comparison is made.
                this.RaisePropertyChanged("additional_horizontal_offset_at_start");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_startSpecified {
            // XmlIgnore keeps this flag out of the XML itself. XmlSerializer pairs it with
            // additional_horizontal_offset_at_start by the Specified suffix and uses it to decide
            // whether that element is emitted.
            get {
                return this.additional_horizontal_offset_at_startFieldSpecified;
            }
            set {
                // Assigning the offset does not touch this flag. For example, after setting
                // additional_horizontal_offset_at_start = 0.05 with this flag left false, the
                // serialized item has no additional_horizontal_offset_at_start element at all.
                this.additional_horizontal_offset_at_startFieldSpecified = value;
                // The flag raises its own notification under the Specified name, separate from the
                // value's notification, so listeners can track presence and value independently.
                this.RaisePropertyChanged("additional_horizontal_offset_at_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=206)]
        public double additional_horizontal_offset_at_end {
            // Order 206 places the end offset directly after the start offset (205) in the element
            // sequence, and a reader that expects schema order needs that sequence.
            get {
                return this.additional_horizontal_offset_at_endField;
            }
            set {
                // Same store-then-notify sequence as the start offset; no validation or range
                // check is applied to the incoming double, so negative or NaN values pass through
                // unchanged.
                this.additional_horizontal_offset_at_endField = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_end");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_endSpecified {
            // Companion flag for the end offset; while false, the end value is left out of the
            // output even if it is non-zero.
            get {
                return this.additional_horizontal_offset_at_endFieldSpecified;
            }
            set {
                // Deserialization sets this flag to true when an
                // additional_horizontal_offset_at_end element is present, so after a read it tells
                // whether the incoming document carried the value.
                this.additional_horizontal_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=207)]
        public double additional_vertical_offset {
            // A single vertical offset at Order 207 sits before the separate start and end
            // vertical offsets at 208 and 209. All three are stored independently, and none is
            // derived from the others here.
            get {
                return this.additional_vertical_offsetField;
            }
            set {
                // Setting this value does not change additional_vertical_offset_at_start or
                // additional_vertical_offset_at_end, so callers that mean a uniform offset must
                // decide themselves which of the three to fill.
                this.additional_vertical_offsetField = value;
                this.RaisePropertyChanged("additional_vertical_offset");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_vertical_offsetSpecified {
            // Controls whether additional_vertical_offset appears in the XML; its default false
            // keeps an untouched value out of the output.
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
            // Vertical offset at the start, Order 208, serialized only when its Specified flag is
            // true.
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
                // Presence flag for the start vertical offset; it is set by the serializer on read
                // and has to be set by hand before a write.
                this.additional_vertical_offset_at_startFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=209)]
        public double additional_vertical_offset_at_end {
            // Vertical offset at the end, Order 209, the last of the offset group before the
            // anchorage values begin.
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
                // Presence flag for the end vertical offset; like the others, it is independent of
                // the value setter and must be managed separately.
                this.additional_vertical_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=210)]
        public anchorage_start_anchor_type anchorage_start_anchor_type
        {
            // The property shares its name with its enum type, which C# permits. Because an enum
            // is a value type, an unassigned start anchor type reads as the enum's zero value, so
            // the Specified flag below is what shows whether a type was actually given.
            get {
                return this.anchorage_start_anchor_typeField;
            }
            set {
                // Stores the chosen start anchor kind. The related length and bending diameter are
                // separate properties and are not adjusted when the type changes.
                this.anchorage_start_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_anchor_typeSpecified {
            // Without this flag set, the start anchor type element is omitted, and a reader would
            // fall back to whatever default it applies.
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
            // Start anchor length at Order 211, following the anchor type at 210; it is kept as a
            // plain double with no unit conversion in this code.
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
                // Presence flag for the start anchor length; set it together with the value when
                // building a request by hand.
                this.anchorage_start_anchor_lengthFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_anchor_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=212)]
        public double anchorage_start_bending_diameter {
            // Bending diameter for the start anchorage, Order 212, completing the three
            // start-anchorage elements.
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
                // Presence flag for the start bending diameter, following the same
                // write-only-when-true rule as the other flags.
                this.anchorage_start_bending_diameterFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_bending_diameterSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=213)]
        public anchorage_end_anchor_type anchorage_end_anchor_type
        {
            // The end anchorage repeats the start group with its own enum type at Order 213, so
            // start and end anchors can differ.
            get {
                return this.anchorage_end_anchor_typeField;
            }
            set {
                // Stores the end anchor kind without checking it against the start anchor kind,
                // which leaves any pairing rules to the consumer.
                this.anchorage_end_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_end_anchor_typeSpecified {
            // Same value-type default rule as the start anchor type: without this flag the end
            // type is indistinguishable from the enum's zero value.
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
            // End anchor length, Order 214.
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
                // Presence flag for the end anchor length.
                this.anchorage_end_anchor_lengthFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_anchor_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=215)]
        public double anchorage_end_bending_diameter {
            // End bending diameter, Order 215, closing the anchorage elements before the per-bar
            // lengths start at 216.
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
                // Presence flag for the end bending diameter.
                this.anchorage_end_bending_diameterFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_end_bending_diameterSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=216)]
        public double one_rebar_length {
            // Length of a single bar at Order 216, paired with a free-text minimal and maximal
            // range at 217.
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
                // Presence flag for one_rebar_length; the paired range string below has no such
                // flag.
                this.one_rebar_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=217)]
        public string one_rebar_minimal_and_maximal_length {
            // This string has no Specified companion: XmlSerializer omits the element while the
            // reference is null and writes it for any non-null value, including an empty string.
            // Its contents are passed through as text, and no parsing into numbers happens here.
            get {
                return this.one_rebar_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=218)]
        public double one_rebar_unsymmetrical_at_side_length {
            // The unsymmetrical at-side, top-side and bottom-side bar lengths follow the same
            // pattern, each with a double, a flag and a range string, at Orders 218 to 223.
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
                // Presence flag for the at-side length.
                this.one_rebar_unsymmetrical_at_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=219)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_length {
            // Range text for the at-side bar; set it to null to leave the element out.
            get {
                return this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_minimal_and_maximal_length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=220)]
        public double one_rebar_unsymmetrical_top_side_length {
            // Top-side bar length, Order 220.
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
                // Presence flag for the top-side length.
                this.one_rebar_unsymmetrical_top_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=221)]
        public string one_rebar_unsymmetrical_top_side_minimal_and_maximal_length {
            // Range text for the top-side bar, written whenever non-null.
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
            // Bottom-side bar length, Order 222.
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
                // Presence flag for the bottom-side length.
                this.one_rebar_unsymmetrical_bottom_side_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=223)]
        public string one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_length {
            // Range text for the bottom-side bar, written whenever non-null.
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
            // Corner bar length, Order 224, the last per-bar length variant.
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
                // Presence flag for the corner length.
                this.one_rebar_corner_lengthFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_corner_lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=225)]
        public string one_rebar_corner_minimal_and_maximal_length {
            // Range text for the corner bar, written whenever non-null.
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
            // Overall length at Order 226. It is stored as given and is not computed from the
            // per-bar lengths above, so keeping it consistent with them is up to whoever sets it.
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
            get {
                return this.lengthFieldSpecified;
            }
            set {
                // Presence flag for the overall length.
                this.lengthFieldSpecified = value;
                this.RaisePropertyChanged("lengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=227)]
        public double one_rebar_weight {
            // Weight of one bar at Order 227. The weight group from here to 237 mirrors the length
            // group, each variant having a double, a flag and a range string.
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
                // Presence flag for the single-bar weight.
                this.one_rebar_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=228)]
        public string one_rebar_minimal_and_maximal_weight {
            // Weight range text, with the same null-means-omitted rule as the length ranges.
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
            // At-side bar weight, Order 229.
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
                // Presence flag for the at-side weight.
                this.one_rebar_unsymmetrical_at_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=230)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_weight {
            // Range text for the at-side weight.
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
            // Top-side bar weight, Order 231.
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
                // Presence flag for the top-side weight.
                this.one_rebar_unsymmetrical_top_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=232)]
        public string one_rebar_unsymmetrical_top_side_minimal_and_maximal_weight {
            // Range text for the top-side weight.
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
            // Bottom-side bar weight, Order 233.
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
                // Presence flag for the bottom-side weight.
                this.one_rebar_unsymmetrical_bottom_side_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=234)]
        public string one_rebar_unsymmetrical_bottom_side_minimal_and_maximal_weight {
            // Range text for the bottom-side weight.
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
            // Corner bar weight, Order 235.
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
                // Presence flag for the corner weight.
                this.one_rebar_corner_weightFieldSpecified = value;
                this.RaisePropertyChanged("one_rebar_corner_weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=236)]
        public string one_rebar_corner_minimal_and_maximal_weight {
            // Range text for the corner weight.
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
            // Overall weight at Order 237, the highest sequence number here. It is not summed from
            // the per-bar weights; the stored value is whatever was assigned or read.
            get {
                return this.weightField;
            }
            set {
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
                // Presence flag for the overall weight; for example, weight = 120.0 with this flag
                // false produces no weight element.
                this.weightFieldSpecified = value;
                this.RaisePropertyChanged("weightSpecified");
            }
        }
        
        /// <summary>
        /// The event through which the class fulfils INotifyPropertyChanged; every setter above
        /// reports through it by way of RaisePropertyChanged.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected rather than private, so derived types can raise notifications with the same
        /// shared handler.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate into a local means that a handler removed by another thread
            // between the null check and the call cannot leave a null reference to invoke.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the delegate is null and the call does nothing, so setters stay
            // usable during deserialization before anyone has subscribed.
            if ((propertyChanged != null)) {
                // The instance is the sender, and fresh event args carry the name, so listeners
                // can tell which property changed, including the Specified flags, which use their
                // own names.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
