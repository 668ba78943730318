/*
 * Holds a run of numeric cross_section values for XmlSerializer and for change listeners. Each of
 * the 57 double properties becomes an unqualified child element placed by its Order value, from
 * 483 at h_i_M up to 539 at r_y. Each is paired by name with a bool ...Specified property, which
 * XmlSerializer reads to decide whether to write the element and sets to true when it reads one.
 * XmlIgnore keeps those flags out of the XML. Every setter stores into its backing field first and
 * then calls RaisePropertyChanged with its own name, so a value and its flag are two separate
 * writes a caller has to make together.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Paired with the h_i member only through the name suffix that XmlSerializer looks for.
        /// While this is false, h_i is not written, and reading an h_i element sets it to true.
        /// Renaming either side breaks the pairing without any compile error.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_iSpecified {
            get {
                return this.h_iFieldSpecified;
            }
            // No comparison with the old value is made, so assigning false when it is already
            // false still calls RaisePropertyChanged. Every setter in this block behaves the same
            // way.
            set {
                this.h_iFieldSpecified = value;
                this.RaisePropertyChanged("h_iSpecified");
            }
        }
        
        /// <summary>
        /// Storing a number here leaves h_i_MSpecified untouched. After h_i_M = 12.5 alone, the
        /// written XML still has no h_i_M element until the flag is also set to true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=483)]
        public double h_i_M {
            get {
                return this.h_i_MField;
            }
            set {
                // The field is assigned before RaisePropertyChanged runs, so a handler that reads
                // h_i_M back already sees the new value. If that call throws, the new value stays
                // stored even though the setter did not return normally.
                this.h_i_MField = value;
                // The name is a plain string literal, not derived from the property. A listener
                // filtering on "h_i_M" depends on it matching the property name exactly, so a
                // rename must change both.
                this.RaisePropertyChanged("h_i_M");
            }
        }
        
        /// <summary>
        /// Toggling this changes only whether the element is emitted. h_i_M keeps its stored
        /// number, so switching the flag off and back on writes the same value as before.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_i_MSpecified {
            get {
                return this.h_i_MFieldSpecified;
            }
            set {
                this.h_i_MFieldSpecified = value;
                this.RaisePropertyChanged("h_i_MSpecified");
            }
        }
        
        /// <summary>
        /// With Order 484, the h_is element follows h_i_M in the output. Because Order is set on
        /// these members, XmlSerializer expects it on every element member of the class and rejects
        /// the type when building the serializer if one lacks it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=484)]
        public double h_is {
            get {
                return this.h_isField;
            }
            set {
                this.h_isField = value;
                this.RaisePropertyChanged("h_is");
            }
        }
        
        /// <summary>
        /// When this is false, the whole h_is element is skipped, not written as empty or as 0, so
        /// a reader of that XML sees no h_is entry at all.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_isSpecified {
            get {
                return this.h_isFieldSpecified;
            }
            set {
                this.h_isFieldSpecified = value;
                this.RaisePropertyChanged("h_isSpecified");
            }
        }
        
        /// <summary>
        /// XmlSerializer formats the double through XmlConvert, independent of the current culture.
        /// So 2.5 is written with a dot, and NaN, positive and negative infinity come out as NaN,
        /// INF and -INF.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=485)]
        public double h_l_M {
            get {
                return this.h_l_MField;
            }
            set {
                this.h_l_MField = value;
                this.RaisePropertyChanged("h_l_M");
            }
        }
        
        /// <summary>
        /// Its notification uses the name "h_l_MSpecified", separate from the one for h_l_M. A
        /// listener that watches only h_l_M is therefore not told when the element is switched on
        /// or off.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_l_MSpecified {
            get {
                return this.h_l_MFieldSpecified;
            }
            set {
                this.h_l_MFieldSpecified = value;
                this.RaisePropertyChanged("h_l_MSpecified");
            }
        }
        
        /// <summary>
        /// No range or finiteness check is made: negative numbers, zero, NaN and infinities are
        /// stored and reported as given. Any limits on h_nom must be enforced before the setter is
        /// called.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=486)]
        public double h_nom {
            get {
                return this.h_nomField;
            }
            set {
                this.h_nomField = value;
                this.RaisePropertyChanged("h_nom");
            }
        }
        
        /// <summary>
        /// Example: h_nom = 3 with this flag true writes &lt;h_nom&gt;3&lt;/h_nom&gt;. With the
        /// flag false nothing is written, even though h_nom still holds 3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_nomSpecified {
            get {
                return this.h_nomFieldSpecified;
            }
            set {
                this.h_nomFieldSpecified = value;
                this.RaisePropertyChanged("h_nomSpecified");
            }
        }
        
        /// <summary>
        /// Assigning 7.0 twice in a row calls RaisePropertyChanged twice with an unchanged value,
        /// so listeners on h_p_M should tolerate repeated notifications.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=487)]
        public double h_p_M {
            get {
                return this.h_p_MField;
            }
            set {
                this.h_p_MField = value;
                this.RaisePropertyChanged("h_p_M");
            }
        }
        
        /// <summary>
        /// During loading, XmlSerializer assigns this through the public setter. Reading a document
        /// that contains h_p_M therefore calls RaisePropertyChanged for both "h_p_M" and
        /// "h_p_MSpecified" on the new object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_p_MSpecified {
            get {
                return this.h_p_MFieldSpecified;
            }
            set {
                this.h_p_MFieldSpecified = value;
                this.RaisePropertyChanged("h_p_MSpecified");
            }
        }
        
        /// <summary>
        /// Form=Unqualified writes a bare h_r_M element with no namespace. On reading, only an
        /// h_r_M element without a namespace binds to this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=488)]
        public double h_r_M {
            get {
                return this.h_r_MField;
            }
            set {
                this.h_r_MField = value;
                this.RaisePropertyChanged("h_r_M");
            }
        }
        
        /// <summary>
        /// Setting this flag before or after h_r_M gives the same XML, because the serializer
        /// inspects both only when it runs. The two assignments can come in either order.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_r_MSpecified {
            get {
                return this.h_r_MFieldSpecified;
            }
            set {
                this.h_r_MFieldSpecified = value;
                this.RaisePropertyChanged("h_r_MSpecified");
            }
        }
        
        /// <summary>
        /// Orders 488, 489 and 490 are consecutive integers. Adding a new element between h_r_M and
        /// h_s_b means renumbering every member after it, since these numbers decide the sequence
        /// in which elements are written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=489)]
        public double h_s {
            get {
                return this.h_sField;
            }
            set {
                this.h_sField = value;
                this.RaisePropertyChanged("h_s");
            }
        }
        
        /// <summary>
        /// Only a caller or XmlSerializer reading an h_s element changes this. Assigning h_s in
        /// code does not, so such a value alone is not enough to get it written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_sSpecified {
            get {
                return this.h_sFieldSpecified;
            }
            set {
                this.h_sFieldSpecified = value;
                this.RaisePropertyChanged("h_sSpecified");
            }
        }
        
        /// <summary>
        /// Element names are matched case-sensitively, so on reading only the exact tag h_s_b binds
        /// here. h_s, h_s_b and h_s_t are three independent elements, each with its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=490)]
        public double h_s_b {
            get {
                return this.h_s_bField;
            }
            set {
                this.h_s_bField = value;
                this.RaisePropertyChanged("h_s_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_s_bSpecified {
            get {
                return this.h_s_bFieldSpecified;
            }
            set {
                this.h_s_bFieldSpecified = value;
                this.RaisePropertyChanged("h_s_bSpecified");
            }
        }
        
        /// <summary>
        /// Both a public get and a public set are needed here. XmlSerializer skips a non-collection
        /// property without a public setter, so making h_s_t read-only would silently drop it from
        /// the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=491)]
        public double h_s_t {
            get {
                return this.h_s_tField;
            }
            set {
                this.h_s_tField = value;
                this.RaisePropertyChanged("h_s_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_s_tSpecified {
            get {
                return this.h_s_tFieldSpecified;
            }
            set {
                this.h_s_tFieldSpecified = value;
                this.RaisePropertyChanged("h_s_tSpecified");
            }
        }
        
        /// <summary>
        /// Reading an empty h_ss element, or text that is not a number, fails the whole Deserialize
        /// call with an InvalidOperationException instead of leaving h_ssSpecified false. Leaving
        /// the element out is the only way a document marks h_ss as absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=492)]
        public double h_ss {
            get {
                return this.h_ssField;
            }
            set {
                this.h_ssField = value;
                this.RaisePropertyChanged("h_ss");
            }
        }
        
        /// <summary>
        /// Setting this to true without ever assigning h_ss writes whatever the field holds at that
        /// moment. It is written as an ordinary number, not as any marker of absence.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_ssSpecified {
            get {
                return this.h_ssFieldSpecified;
            }
            set {
                this.h_ssFieldSpecified = value;
                this.RaisePropertyChanged("h_ssSpecified");
            }
        }
        
        /// <summary>
        /// A handler that runs during the RaisePropertyChanged call and assigns h_t re-enters this
        /// setter. That happens because the call is made from inside set, after the field is
        /// already updated.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=493)]
        public double h_t {
            get {
                return this.h_tField;
            }
            set {
                this.h_tField = value;
                this.RaisePropertyChanged("h_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_tSpecified {
            get {
                return this.h_tFieldSpecified;
            }
            set {
                this.h_tFieldSpecified = value;
                this.RaisePropertyChanged("h_tSpecified");
            }
        }
        
        /// <summary>
        /// double.NaN is stored here and, with h_triSpecified true, written as the text NaN, which
        /// reads back as NaN. Because NaN never equals itself, a check such as h_tri == h_tri is
        /// false after such a load.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=494)]
        public double h_tri {
            get {
                return this.h_triField;
            }
            set {
                this.h_triField = value;
                this.RaisePropertyChanged("h_tri");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_triSpecified {
            get {
                return this.h_triFieldSpecified;
            }
            set {
                this.h_triFieldSpecified = value;
                this.RaisePropertyChanged("h_triSpecified");
            }
        }
        
        /// <summary>
        /// A view bound to both h_ts and h_tsSpecified receives two notifications when code sets
        /// the value and then the flag, one per property name, in the order of the assignments.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=495)]
        public double h_ts {
            get {
                return this.h_tsField;
            }
            set {
                this.h_tsField = value;
                this.RaisePropertyChanged("h_ts");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_tsSpecified {
            get {
                return this.h_tsFieldSpecified;
            }
            set {
                this.h_tsFieldSpecified = value;
                this.RaisePropertyChanged("h_tsSpecified");
            }
        }
        
        /// <summary>
        /// h_w, h_w_b and h_w_t (496 to 498) are written in that order. The suffixes belong to the
        /// element names and do not create nesting, so each one is a direct child of the
        /// cross_section element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=496)]
        public double h_w {
            get {
                return this.h_wField;
            }
            set {
                this.h_wField = value;
                this.RaisePropertyChanged("h_w");
            }
        }
        
        /// <summary>
        /// Clearing this after a load stops h_w from being written back out. The loaded number
        /// stays in h_w and can still be read in code.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_wSpecified {
            get {
                return this.h_wFieldSpecified;
            }
            set {
                this.h_wFieldSpecified = value;
                this.RaisePropertyChanged("h_wSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=497)]
        public double h_w_b {
            get {
                return this.h_w_bField;
            }
            set {
                this.h_w_bField = value;
                this.RaisePropertyChanged("h_w_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_w_bSpecified {
            get {
                return this.h_w_bFieldSpecified;
            }
            set {
                this.h_w_bFieldSpecified = value;
                this.RaisePropertyChanged("h_w_bSpecified");
            }
        }
        
        /// <summary>
        /// Change notifications for h_w_t come only from this setter. Code that writes the backing
        /// field directly changes the value without any RaisePropertyChanged call reaching
        /// listeners.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=498)]
        public double h_w_t {
            get {
                return this.h_w_tField;
            }
            set {
                this.h_w_tField = value;
                this.RaisePropertyChanged("h_w_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool h_w_tSpecified {
            get {
                return this.h_w_tFieldSpecified;
            }
            set {
                this.h_w_tFieldSpecified = value;
                this.RaisePropertyChanged("h_w_tSpecified");
            }
        }
        
        /// <summary>
        /// Order 499 starts the j_ names immediately after h_w_t at 498, so the groups sit back to
        /// back with no gap in the numbering.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=499)]
        public double j_f_z {
            get {
                return this.j_f_zField;
            }
            set {
                this.j_f_zField = value;
                this.RaisePropertyChanged("j_f_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_f_zSpecified {
            get {
                return this.j_f_zFieldSpecified;
            }
            set {
                this.j_f_zFieldSpecified = value;
                this.RaisePropertyChanged("j_f_zSpecified");
            }
        }
        
        /// <summary>
        /// No ElementName is given in the attribute, so the XML tag is exactly the C# name
        /// j_omega_SC, with its underscores and capitals kept as they are.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=500)]
        public double j_omega_SC {
            get {
                return this.j_omega_SCField;
            }
            set {
                this.j_omega_SCField = value;
                this.RaisePropertyChanged("j_omega_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_omega_SCSpecified {
            get {
                return this.j_omega_SCFieldSpecified;
            }
            set {
                this.j_omega_SCFieldSpecified = value;
                this.RaisePropertyChanged("j_omega_SCSpecified");
            }
        }
        
        /// <summary>
        /// j_p and j_p_SC are separate elements with separate flags. Writing j_p_SC does nothing to
        /// whether j_p is emitted, and the reverse holds too.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=501)]
        public double j_p {
            get {
                return this.j_pField;
            }
            set {
                this.j_pField = value;
                this.RaisePropertyChanged("j_p");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_pSpecified {
            get {
                return this.j_pFieldSpecified;
            }
            set {
                this.j_pFieldSpecified = value;
                this.RaisePropertyChanged("j_pSpecified");
            }
        }
        
        /// <summary>
        /// An element is written only when its own flag is true. With j_pSpecified false and
        /// j_p_SCSpecified true, the output has a j_p_SC element and no j_p element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=502)]
        public double j_p_SC {
            get {
                return this.j_p_SCField;
            }
            set {
                this.j_p_SCField = value;
                this.RaisePropertyChanged("j_p_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_p_SCSpecified {
            get {
                return this.j_p_SCFieldSpecified;
            }
            set {
                this.j_p_SCFieldSpecified = value;
                this.RaisePropertyChanged("j_p_SCSpecified");
            }
        }
        
        /// <summary>
        /// j_u (503) and j_v (504) are written one after the other. Each still needs its own flag
        /// set, so enabling one leaves the other absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=503)]
        public double j_u {
            get {
                return this.j_uField;
            }
            set {
                this.j_uField = value;
                this.RaisePropertyChanged("j_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_uSpecified {
            get {
                return this.j_uFieldSpecified;
            }
            set {
                this.j_uFieldSpecified = value;
                this.RaisePropertyChanged("j_uSpecified");
            }
        }
        
        /// <summary>
        /// Setting j_v on an object that later goes through XmlSerializer.Serialize writes the
        /// value current at that moment. Later assignments are not reflected in XML already
        /// produced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=504)]
        public double j_v {
            get {
                return this.j_vField;
            }
            set {
                this.j_vField = value;
                this.RaisePropertyChanged("j_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_vSpecified {
            get {
                return this.j_vFieldSpecified;
            }
            set {
                this.j_vFieldSpecified = value;
                this.RaisePropertyChanged("j_vSpecified");
            }
        }
        
        /// <summary>
        /// j_y, j_yz, j_z and j_z_g are four distinct elements, even where one name starts with
        /// another. On reading, each tag binds only to the property with that exact name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=505)]
        public double j_y {
            get {
                return this.j_yField;
            }
            set {
                this.j_yField = value;
                this.RaisePropertyChanged("j_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_ySpecified {
            get {
                return this.j_yFieldSpecified;
            }
            set {
                this.j_yFieldSpecified = value;
                this.RaisePropertyChanged("j_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=506)]
        public double j_yz {
            get {
                return this.j_yzField;
            }
            set {
                this.j_yzField = value;
                this.RaisePropertyChanged("j_yz");
            }
        }
        
        /// <summary>
        /// XmlSerializer sets this to true for a j_yz element it reads, whether the value is 0 or
        /// any other number, so a stored 0 can still be marked as present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_yzSpecified {
            get {
                return this.j_yzFieldSpecified;
            }
            set {
                this.j_yzFieldSpecified = value;
                this.RaisePropertyChanged("j_yzSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=507)]
        public double j_z {
            get {
                return this.j_zField;
            }
            set {
                this.j_zField = value;
                this.RaisePropertyChanged("j_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_zSpecified {
            get {
                return this.j_zFieldSpecified;
            }
            set {
                this.j_zFieldSpecified = value;
                this.RaisePropertyChanged("j_zSpecified");
            }
        }
        
        /// <summary>
        /// No DefaultValue attribute is applied, so a value of 0 is not suppressed. When
        /// j_z_gSpecified is true, 0 is written as &lt;j_z_g&gt;0&lt;/j_z_g&gt; like any other
        /// number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=508)]
        public double j_z_g {
            get {
                return this.j_z_gField;
            }
            set {
                this.j_z_gField = value;
                this.RaisePropertyChanged("j_z_g");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool j_z_gSpecified {
            get {
                return this.j_z_gFieldSpecified;
            }
            set {
                this.j_z_gFieldSpecified = value;
                this.RaisePropertyChanged("j_z_gSpecified");
            }
        }
        
        /// <summary>
        /// This one-letter member follows the same pattern as the rest: element name k, Order 509,
        /// flag kSpecified, and notification names "k" and "kSpecified".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=509)]
        public double k {
            get {
                return this.kField;
            }
            set {
                this.kField = value;
                this.RaisePropertyChanged("k");
            }
        }
        
        /// <summary>
        /// A document that contains &lt;k&gt;0&lt;/k&gt; sets this to true. One without any k
        /// element leaves the flag unchanged by the reader.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kSpecified {
            get {
                return this.kFieldSpecified;
            }
            set {
                this.kFieldSpecified = value;
                this.RaisePropertyChanged("kSpecified");
            }
        }
        
        /// <summary>
        /// k_1 (510) is written directly after k. The digit is part of the element name, so the tag
        /// is literally k_1.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=510)]
        public double k_1 {
            get {
                return this.k_1Field;
            }
            set {
                this.k_1Field = value;
                this.RaisePropertyChanged("k_1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool k_1Specified {
            get {
                return this.k_1FieldSpecified;
            }
            set {
                this.k_1FieldSpecified = value;
                this.RaisePropertyChanged("k_1Specified");
            }
        }
        
        /// <summary>
        /// k_des and k_det occupy Orders 511 and 512. They raise separate notifications, so a
        /// listener interested in both must match both names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=511)]
        public double k_des {
            get {
                return this.k_desField;
            }
            set {
                this.k_desField = value;
                this.RaisePropertyChanged("k_des");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool k_desSpecified {
            get {
                return this.k_desFieldSpecified;
            }
            set {
                this.k_desFieldSpecified = value;
                this.RaisePropertyChanged("k_desSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=512)]
        public double k_det {
            get {
                return this.k_detField;
            }
            set {
                this.k_detField = value;
                this.RaisePropertyChanged("k_det");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool k_detSpecified {
            get {
                return this.k_detFieldSpecified;
            }
            set {
                this.k_detFieldSpecified = value;
                this.RaisePropertyChanged("k_detSpecified");
            }
        }
        
        /// <summary>
        /// n and n_R differ only by a suffix. A listener comparing PropertyName must use an exact
        /// match with "n", because a prefix test would also fire for "n_R" and "nSpecified".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=513)]
        public double n {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
                this.RaisePropertyChanged("n");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nSpecified {
            get {
                return this.nFieldSpecified;
            }
            set {
                this.nFieldSpecified = value;
                this.RaisePropertyChanged("nSpecified");
            }
        }
        
        /// <summary>
        /// Assigning infinity here is accepted and, when n_RSpecified is true, written as INF.
        /// XmlSerializer accepts INF again when reading it back.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=514)]
        public double n_R {
            get {
                return this.n_RField;
            }
            set {
                this.n_RField = value;
                this.RaisePropertyChanged("n_R");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_RSpecified {
            get {
                return this.n_RFieldSpecified;
            }
            set {
                this.n_RFieldSpecified = value;
                this.RaisePropertyChanged("n_RSpecified");
            }
        }
        
        /// <summary>
        /// omega_SC_max (515) is written right before omega_SC_max_eigen (516). Moving either
        /// declaration in the source changes nothing in the XML, since the Order value, not the
        /// position in the file, sets the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=515)]
        public double omega_SC_max {
            get {
                return this.omega_SC_maxField;
            }
            set {
                this.omega_SC_maxField = value;
                this.RaisePropertyChanged("omega_SC_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool omega_SC_maxSpecified {
            get {
                return this.omega_SC_maxFieldSpecified;
            }
            set {
                this.omega_SC_maxFieldSpecified = value;
                this.RaisePropertyChanged("omega_SC_maxSpecified");
            }
        }
        
        /// <summary>
        /// The two omega_SC_max members are independent. Setting omega_SC_max_eigenSpecified true
        /// while omega_SC_maxSpecified is false writes only the _eigen element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=516)]
        public double omega_SC_max_eigen {
            get {
                return this.omega_SC_max_eigenField;
            }
            set {
                this.omega_SC_max_eigenField = value;
                this.RaisePropertyChanged("omega_SC_max_eigen");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool omega_SC_max_eigenSpecified {
            get {
                return this.omega_SC_max_eigenFieldSpecified;
            }
            set {
                this.omega_SC_max_eigenFieldSpecified = value;
                this.RaisePropertyChanged("omega_SC_max_eigenSpecified");
            }
        }
        
        /// <summary>
        /// The single-letter element r sits at Order 517 and has the flag rSpecified. Its
        /// notification strings "r" and "rSpecified" must stay exact, as with every member here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=517)]
        public double r {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
                this.RaisePropertyChanged("r");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rSpecified {
            get {
                return this.rFieldSpecified;
            }
            set {
                this.rFieldSpecified = value;
                this.RaisePropertyChanged("rSpecified");
            }
        }
        
        /// <summary>
        /// Order 518 puts r_toe before r_1 (519) in the output, although an ordinal sort of the
        /// names would place r_1 first. In this block that is the only spot where Order and a plain
        /// ordinal name sort disagree, so consumers must follow Order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=518)]
        public double r_toe {
            get {
                return this.r_toeField;
            }
            set {
                this.r_toeField = value;
                this.RaisePropertyChanged("r_toe");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_toeSpecified {
            get {
                return this.r_toeFieldSpecified;
            }
            set {
                this.r_toeFieldSpecified = value;
                this.RaisePropertyChanged("r_toeSpecified");
            }
        }
        
        /// <summary>
        /// r_1, r_1_b and r_1_t take Orders 519 to 521 in that sequence. Each is a separate element
        /// with its own flag and its own notification.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=519)]
        public double r_1 {
            get {
                return this.r_1Field;
            }
            set {
                this.r_1Field = value;
                this.RaisePropertyChanged("r_1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_1Specified {
            get {
                return this.r_1FieldSpecified;
            }
            set {
                this.r_1FieldSpecified = value;
                this.RaisePropertyChanged("r_1Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=520)]
        public double r_1_b {
            get {
                return this.r_1_bField;
            }
            set {
                this.r_1_bField = value;
                this.RaisePropertyChanged("r_1_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_1_bSpecified {
            get {
                return this.r_1_bFieldSpecified;
            }
            set {
                this.r_1_bFieldSpecified = value;
                this.RaisePropertyChanged("r_1_bSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=521)]
        public double r_1_t {
            get {
                return this.r_1_tField;
            }
            set {
                this.r_1_tField = value;
                this.RaisePropertyChanged("r_1_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_1_tSpecified {
            get {
                return this.r_1_tFieldSpecified;
            }
            set {
                this.r_1_tFieldSpecified = value;
                this.RaisePropertyChanged("r_1_tSpecified");
            }
        }
        
        /// <summary>
        /// r_2 (522) is followed by r_2_b and r_2_h. Setting r_2Specified says nothing about the
        /// two suffixed elements, which stay absent until their own flags are set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=522)]
        public double r_2 {
            get {
                return this.r_2Field;
            }
            set {
                this.r_2Field = value;
                this.RaisePropertyChanged("r_2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_2Specified {
            get {
                return this.r_2FieldSpecified;
            }
            set {
                this.r_2FieldSpecified = value;
                this.RaisePropertyChanged("r_2Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=523)]
        public double r_2_b {
            get {
                return this.r_2_bField;
            }
            set {
                this.r_2_bField = value;
                this.RaisePropertyChanged("r_2_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_2_bSpecified {
            get {
                return this.r_2_bFieldSpecified;
            }
            set {
                this.r_2_bFieldSpecified = value;
                this.RaisePropertyChanged("r_2_bSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=524)]
        public double r_2_h {
            get {
                return this.r_2_hField;
            }
            set {
                this.r_2_hField = value;
                this.RaisePropertyChanged("r_2_h");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_2_hSpecified {
            get {
                return this.r_2_hFieldSpecified;
            }
            set {
                this.r_2_hFieldSpecified = value;
                this.RaisePropertyChanged("r_2_hSpecified");
            }
        }
        
        /// <summary>
        /// r_3 and r_4 (525, 526) come after the r_2 group. Their setters, like the others, report
        /// the change even when the assigned number equals the stored one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=525)]
        public double r_3 {
            get {
                return this.r_3Field;
            }
            set {
                this.r_3Field = value;
                this.RaisePropertyChanged("r_3");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_3Specified {
            get {
                return this.r_3FieldSpecified;
            }
            set {
                this.r_3FieldSpecified = value;
                this.RaisePropertyChanged("r_3Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=526)]
        public double r_4 {
            get {
                return this.r_4Field;
            }
            set {
                this.r_4Field = value;
                this.RaisePropertyChanged("r_4");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_4Specified {
            get {
                return this.r_4FieldSpecified;
            }
            set {
                this.r_4FieldSpecified = value;
                this.RaisePropertyChanged("r_4Specified");
            }
        }
        
        /// <summary>
        /// r_i opens a run of four elements (527 to 530) with r_i_CHS placed before r_i_b. That
        /// follows ordinal order, where the capital C sorts before the lowercase b.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=527)]
        public double r_i {
            get {
                return this.r_iField;
            }
            set {
                this.r_iField = value;
                this.RaisePropertyChanged("r_i");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_iSpecified {
            get {
                return this.r_iFieldSpecified;
            }
            set {
                this.r_iFieldSpecified = value;
                this.RaisePropertyChanged("r_iSpecified");
            }
        }
        
        /// <summary>
        /// Writing r_i_CHS does not touch r_i, r_i_b or r_i_t. Each of the four is emitted only
        /// according to its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=528)]
        public double r_i_CHS {
            get {
                return this.r_i_CHSField;
            }
            set {
                this.r_i_CHSField = value;
                this.RaisePropertyChanged("r_i_CHS");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_i_CHSSpecified {
            get {
                return this.r_i_CHSFieldSpecified;
            }
            set {
                this.r_i_CHSFieldSpecified = value;
                this.RaisePropertyChanged("r_i_CHSSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=529)]
        public double r_i_b {
            get {
                return this.r_i_bField;
            }
            set {
                this.r_i_bField = value;
                this.RaisePropertyChanged("r_i_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_i_bSpecified {
            get {
                return this.r_i_bFieldSpecified;
            }
            set {
                this.r_i_bFieldSpecified = value;
                this.RaisePropertyChanged("r_i_bSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=530)]
        public double r_i_t {
            get {
                return this.r_i_tField;
            }
            set {
                this.r_i_tField = value;
                this.RaisePropertyChanged("r_i_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_i_tSpecified {
            get {
                return this.r_i_tFieldSpecified;
            }
            set {
                this.r_i_tFieldSpecified = value;
                this.RaisePropertyChanged("r_i_tSpecified");
            }
        }
        
        /// <summary>
        /// r_mid_CHS at Order 531 sits between the r_i group and r_o. Inserting a member here would
        /// mean renumbering from 531 onward.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=531)]
        public double r_mid_CHS {
            get {
                return this.r_mid_CHSField;
            }
            set {
                this.r_mid_CHSField = value;
                this.RaisePropertyChanged("r_mid_CHS");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_mid_CHSSpecified {
            get {
                return this.r_mid_CHSFieldSpecified;
            }
            set {
                this.r_mid_CHSFieldSpecified = value;
                this.RaisePropertyChanged("r_mid_CHSSpecified");
            }
        }
        
        /// <summary>
        /// r_o (532) and r_o_CHS (533) are independent elements. On reading, a document containing
        /// only r_o_CHS sets r_o_CHSSpecified and leaves r_oSpecified as the reader found it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=532)]
        public double r_o {
            get {
                return this.r_oField;
            }
            set {
                this.r_oField = value;
                this.RaisePropertyChanged("r_o");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_oSpecified {
            get {
                return this.r_oFieldSpecified;
            }
            set {
                this.r_oFieldSpecified = value;
                this.RaisePropertyChanged("r_oSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=533)]
        public double r_o_CHS {
            get {
                return this.r_o_CHSField;
            }
            set {
                this.r_o_CHSField = value;
                this.RaisePropertyChanged("r_o_CHS");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_o_CHSSpecified {
            get {
                return this.r_o_CHSFieldSpecified;
            }
            set {
                this.r_o_CHSFieldSpecified = value;
                this.RaisePropertyChanged("r_o_CHSSpecified");
            }
        }
        
        /// <summary>
        /// r_omega_SC follows r_o_CHS because, comparing the fourth character, the underscore sorts
        /// before m ordinally. The Order values 533 and 534 encode that sequence explicitly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=534)]
        public double r_omega_SC {
            get {
                return this.r_omega_SCField;
            }
            set {
                this.r_omega_SCField = value;
                this.RaisePropertyChanged("r_omega_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_omega_SCSpecified {
            get {
                return this.r_omega_SCFieldSpecified;
            }
            set {
                this.r_omega_SCFieldSpecified = value;
                this.RaisePropertyChanged("r_omega_SCSpecified");
            }
        }
        
        /// <summary>
        /// r_u, r_u_SC, r_v and r_v_SC alternate a plain name and its _SC companion across Orders
        /// 535 to 538. Each value still needs its own flag set to be written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=535)]
        public double r_u {
            get {
                return this.r_uField;
            }
            set {
                this.r_uField = value;
                this.RaisePropertyChanged("r_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_uSpecified {
            get {
                return this.r_uFieldSpecified;
            }
            set {
                this.r_uFieldSpecified = value;
                this.RaisePropertyChanged("r_uSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=536)]
        public double r_u_SC {
            get {
                return this.r_u_SCField;
            }
            set {
                this.r_u_SCField = value;
                this.RaisePropertyChanged("r_u_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_u_SCSpecified {
            get {
                return this.r_u_SCFieldSpecified;
            }
            set {
                this.r_u_SCFieldSpecified = value;
                this.RaisePropertyChanged("r_u_SCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=537)]
        public double r_v {
            get {
                return this.r_vField;
            }
            set {
                this.r_vField = value;
                this.RaisePropertyChanged("r_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_vSpecified {
            get {
                return this.r_vFieldSpecified;
            }
            set {
                this.r_vFieldSpecified = value;
                this.RaisePropertyChanged("r_vSpecified");
            }
        }
        
        /// <summary>
        /// Because the field is set before the notification, a listener reading r_v_SC and
        /// r_vSpecified together inside its handler sees the new r_v_SC alongside whatever flag
        /// value was already stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=538)]
        public double r_v_SC {
            get {
                return this.r_v_SCField;
            }
            set {
                this.r_v_SCField = value;
                this.RaisePropertyChanged("r_v_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_v_SCSpecified {
            get {
                return this.r_v_SCFieldSpecified;
            }
            set {
                this.r_v_SCFieldSpecified = value;
                this.RaisePropertyChanged("r_v_SCSpecified");
            }
        }
        
        /// <summary>
        /// r_y at Order 539 is the last element in this block. An element added after it needs a
        /// larger Order value to be written after it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=539)]
        public double r_y {
            get {
                return this.r_yField;
            }
            set {
                this.r_yField = value;
                this.RaisePropertyChanged("r_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r_ySpecified {
            get {
                return this.r_yFieldSpecified;
            }
            set {
                // As with the other flags, assigning false here only stops r_y from being written.
                // r_y keeps its number, and the change is reported under "r_ySpecified".
                this.r_yFieldSpecified = value;
                this.RaisePropertyChanged("r_ySpecified");
            }
        }
    }
}
