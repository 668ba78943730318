/*
 * Holds the offset, anchorage, single-bar length and weight values of one longitudinal
 * reinforcement item as XML-serializable properties. Each property reads and writes its own
 * backing field and does no validation or calculation. XmlSerializer writes and reads these values
 * as unqualified elements in ascending Order from 205 to 237. Numeric and anchor-type values are
 * paired with XmlIgnore'd Specified flags that decide whether their elements appear, while text
 * values signal absence through null. Every setter stores its value and then calls
 * RaisePropertyChanged, so PropertyChanged listeners see each change, including changes to the
 * flags.
 */
namespace Zennefen.WS.Rfem6.Model
{
    using System.Xml.Serialization;
    using Zennefen.WS.Rfem6;
    
    
    public partial class member_representative_concrete_longitudinal_reinforcement_items : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Order 205 fixes where this element is written and expected, because XmlSerializer emits
        /// elements in ascending Order after any lower-numbered members of the class. Unqualified
        /// form puts the element in no namespace rather than the type's namespace. Changing either
        /// value changes the XML sequence or element identity that a peer reading the schema
        /// expects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=205)]
        public double additional_horizontal_offset_at_start {
            // Returns the stored value as it is. When the element was absent on read, this is the
            // double default of 0.0.
            get {
                return this.additional_horizontal_offset_at_startField;
            }
            // The setter stores first and notifies second, so a handler that reads the property
            // back sees the new value. It notifies even when the value is unchanged, so setting
            // 2.5 twice raises two events.
            set {
                // Assigning the value leaves additional_horizontal_offset_at_startSpecified
                // untouched. For example, setting 0.3 while the flag is still false means
                // XmlSerializer leaves the element out of the output.
                this.additional_horizontal_offset_at_startField = value;
                // The literal must match the property name exactly, because listeners filter
                // notifications by name. If the property is renamed without this string, bindings
                // silently miss its updates.
                this.RaisePropertyChanged("additional_horizontal_offset_at_start");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer treats a public bool named
        /// after a member plus "Specified" as that member's presence switch: true writes the
        /// element and false omits it. On read, the serializer sets the flag to true when the
        /// element appears.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_startSpecified {
            // Only this flag separates the two cases. Reading an element that holds 0 gives a
            // value of 0.0 with the flag true, while XML without the element gives 0.0 with the
            // flag false.
            get {
                return this.additional_horizontal_offset_at_startFieldSpecified;
            }
            // Changing presence raises a notification under the flag's own name, distinct from the
            // value's name. A listener watching only the value is not told when only the presence
            // changes.
            set {
                this.additional_horizontal_offset_at_startFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_startSpecified");
            }
        }
        
        /// <summary>
        /// Order 206 places the end offset directly after the start offset, so the horizontal start
        /// and end pair is always written in that sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=206)]
        public double additional_horizontal_offset_at_end {
            get {
                return this.additional_horizontal_offset_at_endField;
            }
            set {
                this.additional_horizontal_offset_at_endField = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_end");
            }
        }
        
        /// <summary>
        /// The same presence rule applies here: a caller that sets the end offset must also set
        /// this flag to true for the value to be sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_horizontal_offset_at_endSpecified {
            get {
                return this.additional_horizontal_offset_at_endFieldSpecified;
            }
            set {
                this.additional_horizontal_offset_at_endFieldSpecified = value;
                this.RaisePropertyChanged("additional_horizontal_offset_at_endSpecified");
            }
        }
        
        /// <summary>
        /// At Order 207 this element sits between the horizontal pair and the vertical start and
        /// end pair. Nothing in this class relates it to the start and end values, so each of the
        /// three is set and serialized on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=207)]
        public double additional_vertical_offset {
            get {
                return this.additional_vertical_offsetField;
            }
            set {
                this.additional_vertical_offsetField = value;
                this.RaisePropertyChanged("additional_vertical_offset");
            }
        }
        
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
        
        /// <summary>
        /// Orders 208 and 209 give the vertical start and end offsets the same start-then-end
        /// sequence that the horizontal pair uses.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=208)]
        public double additional_vertical_offset_at_start {
            get {
                return this.additional_vertical_offset_at_startField;
            }
            set {
                this.additional_vertical_offset_at_startField = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_start");
            }
        }
        
        /// <summary>
        /// If this stays false, a vertical start offset set by the caller is neither written nor
        /// distinguishable from an absent one on read.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=209)]
        public double additional_vertical_offset_at_end {
            get {
                return this.additional_vertical_offset_at_endField;
            }
            set {
                this.additional_vertical_offset_at_endField = value;
                this.RaisePropertyChanged("additional_vertical_offset_at_end");
            }
        }
        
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
        
        /// <summary>
        /// The property has the same name as its type. C# resolves this by context, treating the
        /// name as a type in declarations and as the property in member access. Because no
        /// ElementName is given, the XML element name comes from the property name, so renaming the
        /// property renames the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=210)]
        public anchorage_start_anchor_type anchorage_start_anchor_type {
            get {
                return this.anchorage_start_anchor_typeField;
            }
            set {
                this.anchorage_start_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_type");
            }
        }
        
        /// <summary>
        /// When this flag is false, the anchor type element is omitted even if a type value was
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anchorage_start_anchor_typeSpecified {
            get {
                return this.anchorage_start_anchor_typeFieldSpecified;
            }
            set {
                this.anchorage_start_anchor_typeFieldSpecified = value;
                this.RaisePropertyChanged("anchorage_start_anchor_typeSpecified");
            }
        }
        
        /// <summary>
        /// The anchor length at Order 211 is serialized independently of the anchor type. No code
        /// here checks that a length accompanies any particular type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=211)]
        public double anchorage_start_anchor_length {
            get {
                return this.anchorage_start_anchor_lengthField;
            }
            set {
                this.anchorage_start_anchor_lengthField = value;
                this.RaisePropertyChanged("anchorage_start_anchor_length");
            }
        }
        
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
        
        /// <summary>
        /// The bending diameter closes the start-anchorage group of Orders 210 to 212. It has its
        /// own flag, so it can be sent without the type or length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=212)]
        public double anchorage_start_bending_diameter {
            get {
                return this.anchorage_start_bending_diameterField;
            }
            set {
                this.anchorage_start_bending_diameterField = value;
                this.RaisePropertyChanged("anchorage_start_bending_diameter");
            }
        }
        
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
        
        /// <summary>
        /// Orders 213 to 215 repeat the start-anchorage sequence for the end: type, then length,
        /// then bending diameter, each with its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=213)]
        public anchorage_end_anchor_type anchorage_end_anchor_type {
            get {
                return this.anchorage_end_anchor_typeField;
            }
            set {
                this.anchorage_end_anchor_typeField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_type");
            }
        }
        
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
        
        /// <summary>
        /// The end anchor length has no link to the start anchor length. Setting one does not set
        /// or copy the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=214)]
        public double anchorage_end_anchor_length {
            get {
                return this.anchorage_end_anchor_lengthField;
            }
            set {
                this.anchorage_end_anchor_lengthField = value;
                this.RaisePropertyChanged("anchorage_end_anchor_length");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=215)]
        public double anchorage_end_bending_diameter {
            get {
                return this.anchorage_end_bending_diameterField;
            }
            set {
                this.anchorage_end_bending_diameterField = value;
                this.RaisePropertyChanged("anchorage_end_bending_diameter");
            }
        }
        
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
        
        /// <summary>
        /// Order 216 opens the length block, which runs to the total length at 226. Each double in
        /// the block is followed by a text partner at the next Order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=216)]
        public double one_rebar_length {
            get {
                return this.one_rebar_lengthField;
            }
            set {
                this.one_rebar_lengthField = value;
                this.RaisePropertyChanged("one_rebar_length");
            }
        }
        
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
        
        /// <summary>
        /// This string has no Specified companion because XmlSerializer omits a null string element
        /// when IsNullable is not set, so null itself marks absence. An empty string still writes
        /// an empty element. The text is kept as given and not parsed here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=217)]
        public string one_rebar_minimal_and_maximal_length {
            get {
                return this.one_rebar_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_length");
            }
        }
        
        /// <summary>
        /// The unsymmetrical side, top and bottom values and the corner value use pairs at Orders
        /// 218/219, 220/221, 222/223 and 224/225, each a double with its flag followed by its text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=218)]
        public double one_rebar_unsymmetrical_at_side_length {
            get {
                return this.one_rebar_unsymmetrical_at_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_length");
            }
        }
        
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
        
        /// <summary>
        /// On read, an absent element leaves this string null rather than empty, so callers should
        /// test for null before using it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=219)]
        public string one_rebar_unsymmetrical_at_side_minimal_and_maximal_length {
            get {
                return this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_minimal_and_maximal_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_minimal_and_maximal_length");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=220)]
        public double one_rebar_unsymmetrical_top_side_length {
            get {
                return this.one_rebar_unsymmetrical_top_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_length");
            }
        }
        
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
        
        /// <summary>
        /// The top-side text at Order 221 follows its length at 220. If the two are swapped in the
        /// XML, they no longer match the declared sequence.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=222)]
        public double one_rebar_unsymmetrical_bottom_side_length {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_lengthField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_lengthField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_length");
            }
        }
        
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
        
        /// <summary>
        /// The corner length at Order 224 is the last per-bar length before the total. Its flag
        /// works like the others, and its text partner follows at 225.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=224)]
        public double one_rebar_corner_length {
            get {
                return this.one_rebar_corner_lengthField;
            }
            set {
                this.one_rebar_corner_lengthField = value;
                this.RaisePropertyChanged("one_rebar_corner_length");
            }
        }
        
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
        
        /// <summary>
        /// The total length at Order 226 is a separate stored element. This class does not derive
        /// it from the per-bar values, so changing those leaves it as it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=226)]
        public double length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
                this.RaisePropertyChanged("length");
            }
        }
        
        /// <summary>
        /// The total length needs this flag set to true to be written. A freshly constructed object
        /// leaves it false, so the element is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
                this.RaisePropertyChanged("lengthSpecified");
            }
        }
        
        /// <summary>
        /// Orders 227 to 237 mirror the length block from 216 to 226 one-for-one: per-bar value
        /// with its flag, matching text, the same side, top, bottom and corner pairs, and the total
        /// last.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=227)]
        public double one_rebar_weight {
            get {
                return this.one_rebar_weightField;
            }
            set {
                this.one_rebar_weightField = value;
                this.RaisePropertyChanged("one_rebar_weight");
            }
        }
        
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
        
        /// <summary>
        /// As with the length texts, null omits this weight text element, and it is stored
        /// unparsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=228)]
        public string one_rebar_minimal_and_maximal_weight {
            get {
                return this.one_rebar_minimal_and_maximal_weightField;
            }
            set {
                this.one_rebar_minimal_and_maximal_weightField = value;
                this.RaisePropertyChanged("one_rebar_minimal_and_maximal_weight");
            }
        }
        
        /// <summary>
        /// The at-side weight at Order 229 is independent of the at-side length at 218. No
        /// conversion between length and weight happens here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=229)]
        public double one_rebar_unsymmetrical_at_side_weight {
            get {
                return this.one_rebar_unsymmetrical_at_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_at_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_at_side_weight");
            }
        }
        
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
        
        /// <summary>
        /// The top-side weight pairs with its text at 232 in the same double-then-string pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=231)]
        public double one_rebar_unsymmetrical_top_side_weight {
            get {
                return this.one_rebar_unsymmetrical_top_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_top_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_top_side_weight");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=233)]
        public double one_rebar_unsymmetrical_bottom_side_weight {
            get {
                return this.one_rebar_unsymmetrical_bottom_side_weightField;
            }
            set {
                this.one_rebar_unsymmetrical_bottom_side_weightField = value;
                this.RaisePropertyChanged("one_rebar_unsymmetrical_bottom_side_weight");
            }
        }
        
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
        
        /// <summary>
        /// The corner weight at Order 235 and its text at 236 come just before the total weight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=235)]
        public double one_rebar_corner_weight {
            get {
                return this.one_rebar_corner_weightField;
            }
            set {
                this.one_rebar_corner_weightField = value;
                this.RaisePropertyChanged("one_rebar_corner_weight");
            }
        }
        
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
        
        /// <summary>
        /// The total weight at Order 237 is the last element of the class. It is stored as given
        /// and not summed from the per-bar weights.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=237)]
        public double weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        /// <summary>
        /// This flag decides whether the final weight element is written. Like every flag here, it
        /// is never set by the value's setter.
        /// </summary>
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
        
        /// <summary>
        /// Subscribers receive this object as the sender along with the changed property's name.
        /// The event fires for value properties and Specified flags alike.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This is the only notification path used by every setter in the class. It is protected,
        /// so a derived class can raise the same notifications.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first, so if the last subscriber detaches on
            // another thread between the null check and the call, the call still uses a non-null
            // delegate.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers, no event arguments are allocated, and the setter simply stores
            // its value.
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread. If a handler throws, the
                // exception leaves the setter after the field has already changed.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
