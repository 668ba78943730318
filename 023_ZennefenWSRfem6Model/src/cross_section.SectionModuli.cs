/*
 * Holds a consecutive run of double values of cross_section as XML element properties, most of
 * them paired with a bool property ending in Specified that XmlSerializer consults to decide
 * whether the element is written. Every setter stores into its backing field and then calls
 * RaisePropertyChanged with the property's own name, so listeners see each assignment, including
 * those the serializer makes while reading. A value and its flag are independent: assigning a
 * value never turns its flag on, so callers must set both for the element to appear in output. The
 * Order arguments run without gaps from 265 to 319 and fix the element sequence in the written
 * XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class cross_section : System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Output switch for the V_pl_z element under XmlSerializer's Specified naming convention.
        /// XmlIgnore keeps the flag itself out of the XML, and the serializer sets it to true when
        /// it reads that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V_pl_zSpecified {
            get {
                return this.v_pl_zFieldSpecified;
            }
            set {
                this.v_pl_zFieldSpecified = value;
                // The notification names this flag, not the value it guards. A listener that
                // watches only "V_pl_z" is therefore not told when the element's output switch
                // changes.
                this.RaisePropertyChanged("V_pl_zSpecified");
            }
        }

        /// <summary>
        /// Unqualified form writes the element name without a namespace prefix, even when the
        /// enclosing document declares a target namespace. Order 265 places it directly before WAF
        /// (266) in the element sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=265)]
        public double V_pl_z_S235 {
            get {
                return this.v_pl_z_S235Field;
            }
            set {
                // The store comes before the notification, so a handler that reads V_pl_z_S235
                // during the event already sees the new value. There is no equality check:
                // assigning 1.5 over a stored 1.5 still raises the event.
                this.v_pl_z_S235Field = value;
                this.RaisePropertyChanged("V_pl_z_S235");
            }
        }

        /// <summary>
        /// Gates output of V_pl_z_S235. With the flag false the serializer skips the element even
        /// if the double holds 235.0; with it true the element is written even when the value is 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V_pl_z_S235Specified {
            get {
                return this.v_pl_z_S235FieldSpecified;
            }
            set {
                // When the element is present, XmlSerializer assigns true through this setter
                // during deserialization. Each element read therefore produces two notifications:
                // one for "V_pl_z_S235" and one for "V_pl_z_S235Specified".
                this.v_pl_z_S235FieldSpecified = value;
                this.RaisePropertyChanged("V_pl_z_S235Specified");
            }
        }

        /// <summary>
        /// Order values in this block follow an ordinal sort of the element names. WAF (266) and
        /// WLL (267) precede W_omega_SC (268) because 'A' (65) and 'L' (76) sort below '_' (95).
        /// Position comes from the Order number alone, so a rename keeps the element at 266.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=266)]
        public double WAF {
            get {
                return this.wAFField;
            }
            set {
                // Doubles are written through XmlConvert, so a NaN stored here serializes as "NaN"
                // and positive infinity as "INF", rather than failing.
                this.wAFField = value;
                this.RaisePropertyChanged("WAF");
            }
        }

        /// <summary>
        /// If WAF is assigned 4.2 while this flag is false, 4.2 is held in memory but no WAF
        /// element is produced. Reading a document that lacks WAF never calls this setter, so the
        /// flag keeps whatever it held before the read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WAFSpecified {
            get {
                return this.wAFFieldSpecified;
            }
            set {
                this.wAFFieldSpecified = value;
                this.RaisePropertyChanged("WAFSpecified");
            }
        }

        /// <summary>
        /// Any double, including zero and negatives, is stored unchanged: the setter neither
        /// validates nor rounds. Any range rule for WLL has to be kept by the callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=267)]
        public double WLL {
            get {
                return this.wLLField;
            }
            set {
                this.wLLField = value;
                // This literal must match the property name exactly. A rename that misses it
                // leaves listeners waiting on "WLL" without ever receiving an update.
                this.RaisePropertyChanged("WLL");
            }
        }

        /// <summary>
        /// Because it carries XmlIgnore, this flag never appears as an element or attribute of its
        /// own. Its only effect on the XML is whether WLL is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WLLSpecified {
            get {
                return this.wLLFieldSpecified;
            }
            set {
                this.wLLFieldSpecified = value;
                this.RaisePropertyChanged("WLLSpecified");
            }
        }

        /// <summary>
        /// XmlSerializer requires that, once any member of a type uses Order, every serialized
        /// element member does too. A property added to cross_section without an Order argument
        /// makes building the serializer for the type throw InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=268)]
        public double W_omega_SC {
            get {
                return this.w_omega_SCField;
            }
            set {
                this.w_omega_SCField = value;
                this.RaisePropertyChanged("W_omega_SC");
            }
        }

        /// <summary>
        /// Setting this to false removes W_omega_SC from output while leaving the stored double
        /// untouched. Setting it back to true makes the next write emit the same value again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_omega_SCSpecified {
            get {
                return this.w_omega_SCFieldSpecified;
            }
            set {
                this.w_omega_SCFieldSpecified = value;
                this.RaisePropertyChanged("W_omega_SCSpecified");
            }
        }

        /// <summary>
        /// Stored separately from W_omega_SC. Nothing in either setter keeps the two values
        /// consistent with each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=269)]
        public double W_pl_omega_SC {
            get {
                // The getter returns the backing field with no computation, so reading it raises
                // no notification and has no side effects.
                return this.w_pl_omega_SCField;
            }
            set {
                this.w_pl_omega_SCField = value;
                this.RaisePropertyChanged("W_pl_omega_SC");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_omega_SCSpecified {
            get {
                return this.w_pl_omega_SCFieldSpecified;
            }
            set {
                this.w_pl_omega_SCFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_omega_SCSpecified");
            }
        }

        /// <summary>
        /// Worked case: set W_pl_u to 12.5 while W_pl_uSpecified is false. The setter stores 12.5
        /// and raises "W_pl_u", but serialization omits the element. Setting the flag to true
        /// afterwards raises "W_pl_uSpecified", and the next write includes the W_pl_u element with
        /// 12.5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=270)]
        public double W_pl_u {
            get {
                return this.w_pl_uField;
            }
            set {
                this.w_pl_uField = value;
                this.RaisePropertyChanged("W_pl_u");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_uSpecified {
            get {
                return this.w_pl_uFieldSpecified;
            }
            set {
                this.w_pl_uFieldSpecified = value;
                // The flag notification fires even if the flag already held the same value,
                // because the setter does no comparison.
                this.RaisePropertyChanged("W_pl_uSpecified");
            }
        }

        /// <summary>
        /// Kept apart from W_pl_u with its own flag, so either can be emitted without the other.
        /// Order 271 places it right after W_pl_u (270), since W_pl_u is a prefix of this name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=271)]
        public double W_pl_u_pure {
            get {
                return this.w_pl_u_pureField;
            }
            set {
                this.w_pl_u_pureField = value;
                this.RaisePropertyChanged("W_pl_u_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_u_pureSpecified {
            get {
                return this.w_pl_u_pureFieldSpecified;
            }
            set {
                this.w_pl_u_pureFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_u_pureSpecified");
            }
        }

        /// <summary>
        /// The type is a plain double rather than a nullable one, so the value alone cannot express
        /// absence. The paired Specified flag carries that information instead: a W_pl_v of 0 with
        /// the flag true is an explicit zero, while with the flag false no element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=272)]
        public double W_pl_v {
            get {
                return this.w_pl_vField;
            }
            set {
                this.w_pl_vField = value;
                this.RaisePropertyChanged("W_pl_v");
            }
        }

        /// <summary>
        /// W_pl_v and W_pl_vSpecified are assigned independently. A caller that sets only the flag
        /// emits whatever double is currently stored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_vSpecified {
            get {
                return this.w_pl_vFieldSpecified;
            }
            set {
                this.w_pl_vFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_vSpecified");
            }
        }

        /// <summary>
        /// Order 273 follows W_pl_v (272). Inserting a new element between them requires changing
        /// the Order numbers of later members, because the numbers here are consecutive.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=273)]
        public double W_pl_v_pure {
            get {
                return this.w_pl_v_pureField;
            }
            set {
                this.w_pl_v_pureField = value;
                this.RaisePropertyChanged("W_pl_v_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_v_pureSpecified {
            get {
                return this.w_pl_v_pureFieldSpecified;
            }
            set {
                this.w_pl_v_pureFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_v_pureSpecified");
            }
        }

        /// <summary>
        /// The XmlElement attribute gives no element name, so the element is named after the
        /// property. Renaming W_pl_y would rename the element too, and data written under the old
        /// name would no longer be read into it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=274)]
        public double W_pl_y {
            get {
                return this.w_pl_yField;
            }
            set {
                this.w_pl_yField = value;
                this.RaisePropertyChanged("W_pl_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_ySpecified {
            get {
                return this.w_pl_yFieldSpecified;
            }
            set {
                // As with every flag here, assigning true does not validate or touch W_pl_y; it
                // only changes whether the element is written.
                this.w_pl_yFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=275)]
        public double W_pl_y_pure {
            get {
                return this.w_pl_y_pureField;
            }
            set {
                this.w_pl_y_pureField = value;
                this.RaisePropertyChanged("W_pl_y_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_y_pureSpecified {
            get {
                return this.w_pl_y_pureFieldSpecified;
            }
            set {
                this.w_pl_y_pureFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_y_pureSpecified");
            }
        }

        /// <summary>
        /// Order 276 places W_pl_z after W_pl_y_pure (275), following the ordinal name sequence in
        /// which 'z' sorts after 'y'.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=276)]
        public double W_pl_z {
            get {
                return this.w_pl_zField;
            }
            set {
                this.w_pl_zField = value;
                this.RaisePropertyChanged("W_pl_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_zSpecified {
            get {
                return this.w_pl_zFieldSpecified;
            }
            set {
                this.w_pl_zFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_zSpecified");
            }
        }

        /// <summary>
        /// The value property and its flag each raise their own event, so a listener that wants
        /// both changes must handle two property names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=277)]
        public double W_pl_z_pure {
            get {
                return this.w_pl_z_pureField;
            }
            set {
                this.w_pl_z_pureField = value;
                this.RaisePropertyChanged("W_pl_z_pure");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_pl_z_pureSpecified {
            get {
                return this.w_pl_z_pureFieldSpecified;
            }
            set {
                this.w_pl_z_pureFieldSpecified = value;
                this.RaisePropertyChanged("W_pl_z_pureSpecified");
            }
        }

        /// <summary>
        /// The setter takes no lock. If two threads assign W_t at once, the field ends with
        /// whichever store ran last, while each thread still raises its own notification.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=278)]
        public double W_t {
            get {
                return this.w_tField;
            }
            set {
                this.w_tField = value;
                this.RaisePropertyChanged("W_t");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_tSpecified {
            get {
                return this.w_tFieldSpecified;
            }
            set {
                this.w_tFieldSpecified = value;
                this.RaisePropertyChanged("W_tSpecified");
            }
        }

        /// <summary>
        /// W_u, W_u_max and W_u_min (279 to 281) are ordered by ordinal name comparison, so the
        /// shorter name W_u comes first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=279)]
        public double W_u {
            get {
                return this.w_uField;
            }
            set {
                this.w_uField = value;
                this.RaisePropertyChanged("W_u");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_uSpecified {
            get {
                return this.w_uFieldSpecified;
            }
            set {
                this.w_uFieldSpecified = value;
                this.RaisePropertyChanged("W_uSpecified");
            }
        }

        /// <summary>
        /// Nothing links W_u_max to W_u_min. A stored maximum of 3.0 with a minimum of 5.0 is
        /// accepted by both setters and serialized as is.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=280)]
        public double W_u_max {
            get {
                return this.w_u_maxField;
            }
            set {
                this.w_u_maxField = value;
                this.RaisePropertyChanged("W_u_max");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_u_maxSpecified {
            get {
                return this.w_u_maxFieldSpecified;
            }
            set {
                this.w_u_maxFieldSpecified = value;
                this.RaisePropertyChanged("W_u_maxSpecified");
            }
        }

        /// <summary>
        /// The minimum is written after the maximum (281 after 280) because "max" sorts before
        /// "min", not because of any dependency between the values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=281)]
        public double W_u_min {
            get {
                return this.w_u_minField;
            }
            set {
                this.w_u_minField = value;
                this.RaisePropertyChanged("W_u_min");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_u_minSpecified {
            get {
                return this.w_u_minFieldSpecified;
            }
            set {
                this.w_u_minFieldSpecified = value;
                this.RaisePropertyChanged("W_u_minSpecified");
            }
        }

        /// <summary>
        /// Same pattern as W_u: W_v (282), then W_v_max (283) and W_v_min (284). Each has its own
        /// flag and none is computed from another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=282)]
        public double W_v {
            get {
                return this.w_vField;
            }
            set {
                this.w_vField = value;
                this.RaisePropertyChanged("W_v");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_vSpecified {
            get {
                return this.w_vFieldSpecified;
            }
            set {
                this.w_vFieldSpecified = value;
                this.RaisePropertyChanged("W_vSpecified");
            }
        }

        /// <summary>
        /// The setter accepts any double, so a W_v_max below W_v_min is neither corrected nor
        /// rejected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=283)]
        public double W_v_max {
            get {
                return this.w_v_maxField;
            }
            set {
                this.w_v_maxField = value;
                this.RaisePropertyChanged("W_v_max");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_v_maxSpecified {
            get {
                return this.w_v_maxFieldSpecified;
            }
            set {
                this.w_v_maxFieldSpecified = value;
                this.RaisePropertyChanged("W_v_maxSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=284)]
        public double W_v_min {
            get {
                return this.w_v_minField;
            }
            set {
                this.w_v_minField = value;
                this.RaisePropertyChanged("W_v_min");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_v_minSpecified {
            get {
                return this.w_v_minFieldSpecified;
            }
            set {
                this.w_v_minFieldSpecified = value;
                this.RaisePropertyChanged("W_v_minSpecified");
            }
        }

        /// <summary>
        /// Assignment order matters to listeners. If a handler for "W_y" reads W_ySpecified, it
        /// sees the old flag when the flag is assigned after the value, so setting the flag first
        /// gives handlers a consistent pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=285)]
        public double W_y {
            get {
                return this.w_yField;
            }
            set {
                this.w_yField = value;
                this.RaisePropertyChanged("W_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_ySpecified {
            get {
                return this.w_yFieldSpecified;
            }
            set {
                this.w_yFieldSpecified = value;
                this.RaisePropertyChanged("W_ySpecified");
            }
        }

        /// <summary>
        /// W_y1 (286) sorts ahead of W_y_cat (287) because '1' (49) is below '_' (95) in ordinal
        /// comparison.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=286)]
        public double W_y1 {
            get {
                return this.w_y1Field;
            }
            set {
                this.w_y1Field = value;
                this.RaisePropertyChanged("W_y1");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_y1Specified {
            get {
                return this.w_y1FieldSpecified;
            }
            set {
                this.w_y1FieldSpecified = value;
                this.RaisePropertyChanged("W_y1Specified");
            }
        }

        /// <summary>
        /// Serialized independently of W_y. Reading a document that contains W_y_cat but not W_y
        /// sets only this value and W_y_catSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=287)]
        public double W_y_cat {
            get {
                return this.w_y_catField;
            }
            set {
                this.w_y_catField = value;
                this.RaisePropertyChanged("W_y_cat");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_y_catSpecified {
            get {
                return this.w_y_catFieldSpecified;
            }
            set {
                this.w_y_catFieldSpecified = value;
                this.RaisePropertyChanged("W_y_catSpecified");
            }
        }

        /// <summary>
        /// W_y_max (288) precedes W_y_max_cat (289) because its name is a prefix of the longer one,
        /// and both come before W_y_min (290).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=288)]
        public double W_y_max {
            get {
                return this.w_y_maxField;
            }
            set {
                this.w_y_maxField = value;
                this.RaisePropertyChanged("W_y_max");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_y_maxSpecified {
            get {
                return this.w_y_maxFieldSpecified;
            }
            set {
                this.w_y_maxFieldSpecified = value;
                this.RaisePropertyChanged("W_y_maxSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=289)]
        public double W_y_max_cat {
            get {
                return this.w_y_max_catField;
            }
            set {
                this.w_y_max_catField = value;
                this.RaisePropertyChanged("W_y_max_cat");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_y_max_catSpecified {
            get {
                return this.w_y_max_catFieldSpecified;
            }
            set {
                this.w_y_max_catFieldSpecified = value;
                this.RaisePropertyChanged("W_y_max_catSpecified");
            }
        }

        /// <summary>
        /// As with the W_u and W_v pairs, neither setter compares this minimum against W_y_max.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=290)]
        public double W_y_min {
            get {
                return this.w_y_minField;
            }
            set {
                this.w_y_minField = value;
                this.RaisePropertyChanged("W_y_min");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_y_minSpecified {
            get {
                return this.w_y_minFieldSpecified;
            }
            set {
                this.w_y_minFieldSpecified = value;
                this.RaisePropertyChanged("W_y_minSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=291)]
        public double W_y_min_cat {
            get {
                return this.w_y_min_catField;
            }
            set {
                this.w_y_min_catField = value;
                this.RaisePropertyChanged("W_y_min_cat");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_y_min_catSpecified {
            get {
                return this.w_y_min_catFieldSpecified;
            }
            set {
                this.w_y_min_catFieldSpecified = value;
                this.RaisePropertyChanged("W_y_min_catSpecified");
            }
        }

        /// <summary>
        /// The W_z group (292 to 297) mirrors the W_y group's sequence, apart from a W_z1 entry:
        /// base, cat, max, max_cat, min, min_cat.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=292)]
        public double W_z {
            get {
                return this.w_zField;
            }
            set {
                this.w_zField = value;
                this.RaisePropertyChanged("W_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_zSpecified {
            get {
                return this.w_zFieldSpecified;
            }
            set {
                this.w_zFieldSpecified = value;
                this.RaisePropertyChanged("W_zSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=293)]
        public double W_z_cat {
            get {
                return this.w_z_catField;
            }
            set {
                this.w_z_catField = value;
                this.RaisePropertyChanged("W_z_cat");
            }
        }

        /// <summary>
        /// Like every flag in this block, it starts at whatever its backing field holds. Only the
        /// serializer's read path or an explicit assignment changes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_z_catSpecified {
            get {
                return this.w_z_catFieldSpecified;
            }
            set {
                this.w_z_catFieldSpecified = value;
                this.RaisePropertyChanged("W_z_catSpecified");
            }
        }

        /// <summary>
        /// A value that is never set and never flagged stays out of the written XML. The serializer
        /// cannot tell an unused W_z_max from one holding a real 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=294)]
        public double W_z_max {
            get {
                return this.w_z_maxField;
            }
            set {
                this.w_z_maxField = value;
                this.RaisePropertyChanged("W_z_max");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_z_maxSpecified {
            get {
                return this.w_z_maxFieldSpecified;
            }
            set {
                this.w_z_maxFieldSpecified = value;
                this.RaisePropertyChanged("W_z_maxSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=295)]
        public double W_z_max_cat {
            get {
                return this.w_z_max_catField;
            }
            set {
                this.w_z_max_catField = value;
                this.RaisePropertyChanged("W_z_max_cat");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_z_max_catSpecified {
            get {
                return this.w_z_max_catFieldSpecified;
            }
            set {
                this.w_z_max_catFieldSpecified = value;
                this.RaisePropertyChanged("W_z_max_catSpecified");
            }
        }

        /// <summary>
        /// Each of the six W_z properties raises its notification under its own name. No setter
        /// here raises an event for a sibling property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=296)]
        public double W_z_min {
            get {
                return this.w_z_minField;
            }
            set {
                this.w_z_minField = value;
                this.RaisePropertyChanged("W_z_min");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_z_minSpecified {
            get {
                return this.w_z_minFieldSpecified;
            }
            set {
                this.w_z_minFieldSpecified = value;
                this.RaisePropertyChanged("W_z_minSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=297)]
        public double W_z_min_cat {
            get {
                return this.w_z_min_catField;
            }
            set {
                this.w_z_min_catField = value;
                this.RaisePropertyChanged("W_z_min_cat");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W_z_min_catSpecified {
            get {
                return this.w_z_min_catFieldSpecified;
            }
            set {
                this.w_z_min_catFieldSpecified = value;
                this.RaisePropertyChanged("W_z_min_catSpecified");
            }
        }

        /// <summary>
        /// Z_b_k (298), Z_min (299) and Z_r_d (300) follow the ordinal sequence: 'b' &lt; 'm' &lt;
        /// 'r' after the shared "Z_" prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=298)]
        public double Z_b_k {
            get {
                return this.z_b_kField;
            }
            set {
                this.z_b_kField = value;
                this.RaisePropertyChanged("Z_b_k");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Z_b_kSpecified {
            get {
                return this.z_b_kFieldSpecified;
            }
            set {
                this.z_b_kFieldSpecified = value;
                this.RaisePropertyChanged("Z_b_kSpecified");
            }
        }

        /// <summary>
        /// Reading an element with text that XmlConvert cannot parse as a double makes
        /// deserialization fail instead of storing a default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=299)]
        public double Z_min {
            get {
                return this.z_minField;
            }
            set {
                this.z_minField = value;
                this.RaisePropertyChanged("Z_min");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Z_minSpecified {
            get {
                return this.z_minFieldSpecified;
            }
            set {
                this.z_minFieldSpecified = value;
                this.RaisePropertyChanged("Z_minSpecified");
            }
        }

        /// <summary>
        /// Z_r_d is the last uppercase-initial name in this run. The lowercase a_ names that follow
        /// sort after it because 'a' (97) is above 'Z' (90).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=300)]
        public double Z_r_d {
            get {
                return this.z_r_dField;
            }
            set {
                this.z_r_dField = value;
                this.RaisePropertyChanged("Z_r_d");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Z_r_dSpecified {
            get {
                return this.z_r_dFieldSpecified;
            }
            set {
                this.z_r_dFieldSpecified = value;
                this.RaisePropertyChanged("Z_r_dSpecified");
            }
        }

        /// <summary>
        /// a_1 takes Order 301 and precedes a_1_M, a_1_y and a_1_z because it is a prefix of each
        /// of them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=301)]
        public double a_1 {
            get {
                return this.a_1Field;
            }
            set {
                this.a_1Field = value;
                this.RaisePropertyChanged("a_1");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_1Specified {
            get {
                return this.a_1FieldSpecified;
            }
            set {
                this.a_1FieldSpecified = value;
                this.RaisePropertyChanged("a_1Specified");
            }
        }

        /// <summary>
        /// a_1_M (302) sits before a_1_y (303) because uppercase 'M' (77) sorts below lowercase 'y'
        /// (121).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=302)]
        public double a_1_M {
            get {
                return this.a_1_MField;
            }
            set {
                this.a_1_MField = value;
                this.RaisePropertyChanged("a_1_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_1_MSpecified {
            get {
                return this.a_1_MFieldSpecified;
            }
            set {
                this.a_1_MFieldSpecified = value;
                this.RaisePropertyChanged("a_1_MSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=303)]
        public double a_1_y {
            get {
                return this.a_1_yField;
            }
            set {
                this.a_1_yField = value;
                this.RaisePropertyChanged("a_1_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_1_ySpecified {
            get {
                return this.a_1_yFieldSpecified;
            }
            set {
                this.a_1_yFieldSpecified = value;
                this.RaisePropertyChanged("a_1_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=304)]
        public double a_1_z {
            get {
                return this.a_1_zField;
            }
            set {
                this.a_1_zField = value;
                this.RaisePropertyChanged("a_1_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_1_zSpecified {
            get {
                return this.a_1_zFieldSpecified;
            }
            set {
                this.a_1_zFieldSpecified = value;
                this.RaisePropertyChanged("a_1_zSpecified");
            }
        }

        /// <summary>
        /// The a_2 group spans Order 305 to 310 in the sequence a_2, a_2_M, a_2_b, a_2_h, a_2_y,
        /// a_2_z. 'M' comes first because uppercase letters precede lowercase ones.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=305)]
        public double a_2 {
            get {
                return this.a_2Field;
            }
            set {
                this.a_2Field = value;
                this.RaisePropertyChanged("a_2");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_2Specified {
            get {
                return this.a_2FieldSpecified;
            }
            set {
                this.a_2FieldSpecified = value;
                this.RaisePropertyChanged("a_2Specified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=306)]
        public double a_2_M {
            get {
                return this.a_2_MField;
            }
            set {
                this.a_2_MField = value;
                this.RaisePropertyChanged("a_2_M");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_2_MSpecified {
            get {
                return this.a_2_MFieldSpecified;
            }
            set {
                this.a_2_MFieldSpecified = value;
                this.RaisePropertyChanged("a_2_MSpecified");
            }
        }

        /// <summary>
        /// a_2_b and a_2_h are independent doubles with separate flags; setting one never notifies
        /// or changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=307)]
        public double a_2_b {
            get {
                return this.a_2_bField;
            }
            set {
                this.a_2_bField = value;
                this.RaisePropertyChanged("a_2_b");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_2_bSpecified {
            get {
                return this.a_2_bFieldSpecified;
            }
            set {
                this.a_2_bFieldSpecified = value;
                this.RaisePropertyChanged("a_2_bSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=308)]
        public double a_2_h {
            get {
                return this.a_2_hField;
            }
            set {
                this.a_2_hField = value;
                this.RaisePropertyChanged("a_2_h");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_2_hSpecified {
            get {
                return this.a_2_hFieldSpecified;
            }
            set {
                this.a_2_hFieldSpecified = value;
                this.RaisePropertyChanged("a_2_hSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=309)]
        public double a_2_y {
            get {
                return this.a_2_yField;
            }
            set {
                this.a_2_yField = value;
                this.RaisePropertyChanged("a_2_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_2_ySpecified {
            get {
                return this.a_2_yFieldSpecified;
            }
            set {
                this.a_2_yFieldSpecified = value;
                this.RaisePropertyChanged("a_2_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=310)]
        public double a_2_z {
            get {
                return this.a_2_zField;
            }
            set {
                this.a_2_zField = value;
                this.RaisePropertyChanged("a_2_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_2_zSpecified {
            get {
                return this.a_2_zFieldSpecified;
            }
            set {
                this.a_2_zFieldSpecified = value;
                this.RaisePropertyChanged("a_2_zSpecified");
            }
        }

        /// <summary>
        /// From a_3 through a_7, each index contributes a y entry and then a z entry, occupying
        /// consecutive Order numbers starting at 311.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=311)]
        public double a_3_y {
            get {
                return this.a_3_yField;
            }
            set {
                this.a_3_yField = value;
                this.RaisePropertyChanged("a_3_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_3_ySpecified {
            get {
                return this.a_3_yFieldSpecified;
            }
            set {
                this.a_3_yFieldSpecified = value;
                this.RaisePropertyChanged("a_3_ySpecified");
            }
        }

        /// <summary>
        /// Stored with no derived values. Nothing recalculates a_3_z when a_3_y changes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=312)]
        public double a_3_z {
            get {
                return this.a_3_zField;
            }
            set {
                this.a_3_zField = value;
                this.RaisePropertyChanged("a_3_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_3_zSpecified {
            get {
                return this.a_3_zFieldSpecified;
            }
            set {
                this.a_3_zFieldSpecified = value;
                this.RaisePropertyChanged("a_3_zSpecified");
            }
        }

        /// <summary>
        /// a_4_y (313) follows a_3_z (312) because '4' sorts above '3' before the suffix is
        /// compared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=313)]
        public double a_4_y {
            get {
                return this.a_4_yField;
            }
            set {
                this.a_4_yField = value;
                this.RaisePropertyChanged("a_4_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_4_ySpecified {
            get {
                return this.a_4_yFieldSpecified;
            }
            set {
                this.a_4_yFieldSpecified = value;
                this.RaisePropertyChanged("a_4_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=314)]
        public double a_4_z {
            get {
                return this.a_4_zField;
            }
            set {
                this.a_4_zField = value;
                this.RaisePropertyChanged("a_4_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_4_zSpecified {
            get {
                return this.a_4_zFieldSpecified;
            }
            set {
                this.a_4_zFieldSpecified = value;
                this.RaisePropertyChanged("a_4_zSpecified");
            }
        }

        /// <summary>
        /// The flag for a_5_y must be set true for the stored value to be written, just as for
        /// every other value in this run.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=315)]
        public double a_5_y {
            get {
                return this.a_5_yField;
            }
            set {
                this.a_5_yField = value;
                this.RaisePropertyChanged("a_5_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_5_ySpecified {
            get {
                return this.a_5_yFieldSpecified;
            }
            set {
                this.a_5_yFieldSpecified = value;
                this.RaisePropertyChanged("a_5_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=316)]
        public double a_5_z {
            get {
                return this.a_5_zField;
            }
            set {
                this.a_5_zField = value;
                this.RaisePropertyChanged("a_5_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_5_zSpecified {
            get {
                return this.a_5_zFieldSpecified;
            }
            set {
                this.a_5_zFieldSpecified = value;
                this.RaisePropertyChanged("a_5_zSpecified");
            }
        }

        /// <summary>
        /// a_6_y and a_6_z carry Order 317 and 318; their flags are XmlIgnore and take no Order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=317)]
        public double a_6_y {
            get {
                return this.a_6_yField;
            }
            set {
                this.a_6_yField = value;
                this.RaisePropertyChanged("a_6_y");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_6_ySpecified {
            get {
                return this.a_6_yFieldSpecified;
            }
            set {
                this.a_6_yFieldSpecified = value;
                this.RaisePropertyChanged("a_6_ySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=318)]
        public double a_6_z {
            get {
                return this.a_6_zField;
            }
            set {
                this.a_6_zField = value;
                this.RaisePropertyChanged("a_6_z");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a_6_zSpecified {
            get {
                return this.a_6_zFieldSpecified;
            }
            set {
                this.a_6_zFieldSpecified = value;
                this.RaisePropertyChanged("a_6_zSpecified");
            }
        }

        /// <summary>
        /// a_7_y holds the last Order value here, 319, so it is written after every other element
        /// declared in this block.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=319)]
        public double a_7_y {
            get {
                return this.a_7_yField;
            }
            set {
                // Like the other setters, this one raises its notification after the store with no
                // equality check. Deserializing a document that contains a_7_y therefore fires
                // "a_7_y" once per element read.
                this.a_7_yField = value;
                this.RaisePropertyChanged("a_7_y");
            }
        }
    }
}
