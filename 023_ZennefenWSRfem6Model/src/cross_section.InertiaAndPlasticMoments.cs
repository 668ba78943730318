#pragma warning disable 1591

namespace Zennefen.WS.Rfem6.Model {
    
    
    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// XmlSerializer pairs this flag with the Cr_f3 member purely through the Specified name
        /// suffix. XmlIgnore keeps the flag itself out of the XML. Renaming either half of the pair
        /// breaks that link without any compile error.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_f3Specified {
            get {
                return this.cr_f3FieldSpecified;
            }
            // No equality check comes before the notification, so assigning the same flag value
            // twice raises a Cr_f3Specified change twice. Listeners that react to changes must
            // tolerate repeats.
            set {
                this.cr_f3FieldSpecified = value;
                this.RaisePropertyChanged("Cr_f3Specified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
        public double Cr_h1 {
            // Cr_h1 has Order=159, the lowest in this run, so it is written before Cr_h2 (160) and
            // every later element here. Once one serialized element of a class uses Order,
            // XmlSerializer requires Order on all of them. Any element added to cross_section
            // therefore needs an Order value as well.
            get {
                return this.cr_h1Field;
            }
            // Storing the value leaves Cr_h1Specified unchanged. For example, assigning 2.5 here
            // while Cr_h1Specified is false keeps Cr_h1 out of the serialized XML entirely. The
            // flag must be set to true as a separate step.
            set {
                this.cr_h1Field = value;
                this.RaisePropertyChanged("Cr_h1");
            }
        }
        
        /// <summary>
        /// When XmlSerializer reads a Cr_h1 element, it sets this flag to true. After loading, a
        /// false flag therefore means the element was absent. A plain double cannot express that,
        /// since 0 is also a legal value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_h1Specified {
            get {
                return this.cr_h1FieldSpecified;
            }
            set {
                // The string passed to RaisePropertyChanged must equal the property name exactly.
                // The compiler does not check it, so a misspelling would still build, but
                // listeners bound to Cr_h1Specified would never hear the change.
                this.cr_h1FieldSpecified = value;
                this.RaisePropertyChanged("Cr_h1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public double Cr_h2 {
            // Cr_h2 is a non-nullable double and has no value of its own that means absent, so
            // Cr_h2Specified carries that instead. Reading Cr_h2 while the flag is false just
            // returns whatever the field holds.
            get {
                return this.cr_h2Field;
            }
            set {
                // The field is assigned before RaisePropertyChanged runs, so a handler that reads
                // Cr_h2 during the notification already sees the new value. Swapping these two
                // lines would hand listeners the old value.
                this.cr_h2Field = value;
                this.RaisePropertyChanged("Cr_h2");
            }
        }
        
        /// <summary>
        /// Every flag needs XmlIgnore. Without it, XmlSerializer would treat Cr_h2Specified as an
        /// element of its own, and because that element has no Order, the all-or-none Order rule
        /// would reject the class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_h2Specified {
            get {
                return this.cr_h2FieldSpecified;
            }
            set {
                this.cr_h2FieldSpecified = value;
                this.RaisePropertyChanged("Cr_h2Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public double Cr_h3 {
            // Order=161 places Cr_h3 between Cr_h2 (160) and Cr_k (162). Output order follows the
            // Order values, not where a property sits in the source text, though in this run the
            // two agree.
            get {
                return this.cr_h3Field;
            }
            set {
                this.cr_h3Field = value;
                this.RaisePropertyChanged("Cr_h3");
            }
        }
        
        /// <summary>
        /// If this flag is true while Cr_h3 was never assigned, XmlSerializer still writes a Cr_h3
        /// element holding whatever the field contains. Setting the flag alone therefore emits a
        /// value too.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_h3Specified {
            get {
                return this.cr_h3FieldSpecified;
            }
            set {
                this.cr_h3FieldSpecified = value;
                this.RaisePropertyChanged("Cr_h3Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=162)]
        public double Cr_k {
            // Cr_k has Order=162. Its flag differs from the value only by the Specified suffix,
            // and XmlSerializer finds the flag through that exact name, so the two must be renamed
            // together.
            get {
                return this.cr_kField;
            }
            set {
                this.cr_kField = value;
                this.RaisePropertyChanged("Cr_k");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_kSpecified {
            get {
                return this.cr_kFieldSpecified;
            }
            set {
                // The setter accepts true or false freely. Nothing ties the flag to whether Cr_k
                // holds a meaningful number, so keeping them consistent is left to callers.
                this.cr_kFieldSpecified = value;
                this.RaisePropertyChanged("Cr_kSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public double Cr_r1 {
            // Cr_r1 through Cr_r7 take Orders 163 to 169 with no gaps, and the run continues
            // without gaps up to 212. Inserting a new element between two of them therefore means
            // renumbering every later Order.
            get {
                return this.cr_r1Field;
            }
            set {
                this.cr_r1Field = value;
                this.RaisePropertyChanged("Cr_r1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r1Specified {
            get {
                return this.cr_r1FieldSpecified;
            }
            set {
                // This raises a notification for the flag only; the value's own notification comes
                // from the Cr_r1 setter. A caller that sets both value and flag produces two
                // separate notifications, one per property.
                this.cr_r1FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=164)]
        public double Cr_r2 {
            // Cr_r2 has Order=164. No ElementName is given in the attribute, so the element takes
            // the property name Cr_r2. Form=Unqualified means it is written without a namespace.
            get {
                return this.cr_r2Field;
            }
            set {
                this.cr_r2Field = value;
                this.RaisePropertyChanged("Cr_r2");
            }
        }
        
        /// <summary>
        /// Like the other flags, Cr_r2Specified affects only the serialized output. Code that reads
        /// Cr_r2 directly still gets the stored number, whatever the flag says.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r2Specified {
            get {
                return this.cr_r2FieldSpecified;
            }
            set {
                this.cr_r2FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r2Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=165)]
        public double Cr_r3 {
            // Order=165 puts Cr_r3 after Cr_r2 (164) and before Cr_r4 (166) in the written XML.
            get {
                return this.cr_r3Field;
            }
            set {
                this.cr_r3Field = value;
                this.RaisePropertyChanged("Cr_r3");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r3Specified {
            get {
                return this.cr_r3FieldSpecified;
            }
            set {
                this.cr_r3FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r3Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=166)]
        public double Cr_r4 {
            get {
                return this.cr_r4Field;
            }
            // Every value setter in this partial stores first and then notifies with its own name.
            // A new element can follow the same pattern as long as the field, the name string and
            // the Order are all changed together.
            set {
                this.cr_r4Field = value;
                this.RaisePropertyChanged("Cr_r4");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r4Specified {
            get {
                return this.cr_r4FieldSpecified;
            }
            set {
                this.cr_r4FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r4Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=167)]
        public double Cr_r5 {
            // Cr_r5 has Order=167. The flag, not the number, decides output: Cr_r5 = 3.0 with
            // Cr_r5Specified false writes no Cr_r5 element at all.
            get {
                return this.cr_r5Field;
            }
            set {
                this.cr_r5Field = value;
                this.RaisePropertyChanged("Cr_r5");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r5Specified {
            get {
                return this.cr_r5FieldSpecified;
            }
            set {
                this.cr_r5FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r5Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        public double Cr_r6 {
            // Cr_r6 has Order=168 and sits between Cr_r5 (167) and Cr_r7 (169).
            get {
                return this.cr_r6Field;
            }
            set {
                this.cr_r6Field = value;
                this.RaisePropertyChanged("Cr_r6");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r6Specified {
            get {
                return this.cr_r6FieldSpecified;
            }
            set {
                this.cr_r6FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r6Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=169)]
        public double Cr_r7 {
            // Order=169 makes Cr_r7 the last element whose name starts with Cr_ in this run; DEE
            // follows at 170.
            get {
                return this.cr_r7Field;
            }
            set {
                this.cr_r7Field = value;
                this.RaisePropertyChanged("Cr_r7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_r7Specified {
            get {
                return this.cr_r7FieldSpecified;
            }
            set {
                this.cr_r7FieldSpecified = value;
                this.RaisePropertyChanged("Cr_r7Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=170)]
        public double DEE {
            // DEE has Order=170. Its backing field is dEEField, with only the first letter
            // lowered, so searches for the field need that spelling.
            get {
                return this.dEEField;
            }
            set {
                this.dEEField = value;
                this.RaisePropertyChanged("DEE");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DEESpecified {
            get {
                return this.dEEFieldSpecified;
            }
            set {
                this.dEEFieldSpecified = value;
                this.RaisePropertyChanged("DEESpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=171)]
        public double DN {
            // DN (Order=171) and D_n (Order=172) are distinct elements with distinct fields and
            // flags. XML names match exactly, so a DN element in the input fills only DN and sets
            // only DNSpecified.
            get {
                return this.dnField;
            }
            set {
                this.dnField = value;
                this.RaisePropertyChanged("DN");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DNSpecified {
            get {
                return this.dnFieldSpecified;
            }
            set {
                this.dnFieldSpecified = value;
                this.RaisePropertyChanged("DNSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public double D_n {
            get {
                return this.d_nField;
            }
            set {
                // The notification string here keeps the underscore, D_n, matching this property
                // rather than DN. Listeners subscribed to one name hear nothing from the other.
                this.d_nField = value;
                this.RaisePropertyChanged("D_n");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_nSpecified {
            get {
                return this.d_nFieldSpecified;
            }
            set {
                this.d_nFieldSpecified = value;
                this.RaisePropertyChanged("D_nSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public double F_pk_1570 {
            // F_pk_1570 has Order=173. The digits are part of the element name and are written as
            // they stand. F_pk_1570 and F_pk_1770 (174) each have their own field and flag, and
            // nothing here links their values.
            get {
                return this.f_pk_1570Field;
            }
            set {
                this.f_pk_1570Field = value;
                this.RaisePropertyChanged("F_pk_1570");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool F_pk_1570Specified {
            get {
                return this.f_pk_1570FieldSpecified;
            }
            set {
                this.f_pk_1570FieldSpecified = value;
                this.RaisePropertyChanged("F_pk_1570Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=174)]
        public double F_pk_1770 {
            get {
                return this.f_pk_1770Field;
            }
            set {
                this.f_pk_1770Field = value;
                this.RaisePropertyChanged("F_pk_1770");
            }
        }
        
        /// <summary>
        /// Setting F_pk_1770Specified changes only whether F_pk_1770 is written. The neighbouring
        /// F_pk_1570 flag is separate state.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool F_pk_1770Specified {
            get {
                return this.f_pk_1770FieldSpecified;
            }
            set {
                this.f_pk_1770FieldSpecified = value;
                this.RaisePropertyChanged("F_pk_1770Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public double G {
            // G (175), G1 (176) and G_cat (177) are three independent elements. Code that matches
            // element names by the G prefix would mix them up, since nothing here relates their
            // values.
            get {
                return this.gField;
            }
            set {
                this.gField = value;
                this.RaisePropertyChanged("G");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GSpecified {
            get {
                return this.gFieldSpecified;
            }
            set {
                this.gFieldSpecified = value;
                this.RaisePropertyChanged("GSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=176)]
        public double G1 {
            get {
                return this.g1Field;
            }
            set {
                this.g1Field = value;
                this.RaisePropertyChanged("G1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool G1Specified {
            get {
                return this.g1FieldSpecified;
            }
            set {
                this.g1FieldSpecified = value;
                this.RaisePropertyChanged("G1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=177)]
        public double G_cat {
            get {
                return this.g_catField;
            }
            set {
                // XmlSerializer assigns public properties through their setters, so loading a
                // document fires this notification as well as the flag's. A load that fills many
                // elements therefore raises one notification per property set.
                this.g_catField = value;
                this.RaisePropertyChanged("G_cat");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool G_catSpecified {
            get {
                return this.g_catFieldSpecified;
            }
            set {
                this.g_catFieldSpecified = value;
                this.RaisePropertyChanged("G_catSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=178)]
        public double I_ef_minus {
            // I_ef_minus has Order=178 and I_ef_plus has Order=179. They are stored separately, so
            // one can be specified and written without the other.
            get {
                return this.i_ef_minusField;
            }
            set {
                this.i_ef_minusField = value;
                this.RaisePropertyChanged("I_ef_minus");
            }
        }
        
        /// <summary>
        /// Changing this flag does not affect I_ef_plusSpecified. Each element's presence is
        /// tracked on its own.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_ef_minusSpecified {
            get {
                return this.i_ef_minusFieldSpecified;
            }
            set {
                this.i_ef_minusFieldSpecified = value;
                this.RaisePropertyChanged("I_ef_minusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=179)]
        public double I_ef_plus {
            get {
                return this.i_ef_plusField;
            }
            set {
                this.i_ef_plusField = value;
                this.RaisePropertyChanged("I_ef_plus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_ef_plusSpecified {
            get {
                return this.i_ef_plusFieldSpecified;
            }
            set {
                this.i_ef_plusFieldSpecified = value;
                this.RaisePropertyChanged("I_ef_plusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=180)]
        public double I_omega_SC {
            // I_omega_SC (180) and I_omega_SC_eigen (181) are separate elements. The longer name
            // is not a variant of the shorter as far as serialization goes, and each needs its own
            // flag set to be written.
            get {
                return this.i_omega_SCField;
            }
            set {
                this.i_omega_SCField = value;
                this.RaisePropertyChanged("I_omega_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_omega_SCSpecified {
            get {
                return this.i_omega_SCFieldSpecified;
            }
            set {
                this.i_omega_SCFieldSpecified = value;
                this.RaisePropertyChanged("I_omega_SCSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=181)]
        public double I_omega_SC_eigen {
            get {
                return this.i_omega_SC_eigenField;
            }
            set {
                this.i_omega_SC_eigenField = value;
                this.RaisePropertyChanged("I_omega_SC_eigen");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_omega_SC_eigenSpecified {
            get {
                return this.i_omega_SC_eigenFieldSpecified;
            }
            set {
                this.i_omega_SC_eigenFieldSpecified = value;
                this.RaisePropertyChanged("I_omega_SC_eigenSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=182)]
        public double I_p {
            // I_p (182) is written before I_p_SC (183). The two share no state, so updating one
            // leaves the other and its flag unchanged.
            get {
                return this.i_pField;
            }
            set {
                this.i_pField = value;
                this.RaisePropertyChanged("I_p");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_pSpecified {
            get {
                return this.i_pFieldSpecified;
            }
            set {
                this.i_pFieldSpecified = value;
                this.RaisePropertyChanged("I_pSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=183)]
        public double I_p_SC {
            get {
                return this.i_p_SCField;
            }
            set {
                this.i_p_SCField = value;
                this.RaisePropertyChanged("I_p_SC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_p_SCSpecified {
            get {
                return this.i_p_SCFieldSpecified;
            }
            set {
                this.i_p_SCFieldSpecified = value;
                this.RaisePropertyChanged("I_p_SCSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=184)]
        public double I_t {
            // I_t, I_t1, I_t_Bredt, I_t_StVen and I_t_s take Orders 184 to 188. They are five
            // independent values, each with its own Specified flag.
            get {
                return this.i_tField;
            }
            set {
                this.i_tField = value;
                this.RaisePropertyChanged("I_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_tSpecified {
            get {
                return this.i_tFieldSpecified;
            }
            set {
                this.i_tFieldSpecified = value;
                this.RaisePropertyChanged("I_tSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=185)]
        public double I_t1 {
            get {
                return this.i_t1Field;
            }
            set {
                this.i_t1Field = value;
                this.RaisePropertyChanged("I_t1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_t1Specified {
            get {
                return this.i_t1FieldSpecified;
            }
            set {
                this.i_t1FieldSpecified = value;
                this.RaisePropertyChanged("I_t1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=186)]
        public double I_t_Bredt {
            // I_t_Bredt has Order=186. The name string passed to the notification must keep the
            // capital B exactly as in the property name, because the comparison is case-sensitive.
            get {
                return this.i_t_BredtField;
            }
            set {
                this.i_t_BredtField = value;
                this.RaisePropertyChanged("I_t_Bredt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_t_BredtSpecified {
            get {
                return this.i_t_BredtFieldSpecified;
            }
            set {
                this.i_t_BredtFieldSpecified = value;
                this.RaisePropertyChanged("I_t_BredtSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=187)]
        public double I_t_StVen {
            get {
                return this.i_t_StVenField;
            }
            set {
                this.i_t_StVenField = value;
                this.RaisePropertyChanged("I_t_StVen");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_t_StVenSpecified {
            get {
                return this.i_t_StVenFieldSpecified;
            }
            set {
                this.i_t_StVenFieldSpecified = value;
                this.RaisePropertyChanged("I_t_StVenSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=188)]
        public double I_t_s {
            get {
                return this.i_t_sField;
            }
            set {
                this.i_t_sField = value;
                this.RaisePropertyChanged("I_t_s");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_t_sSpecified {
            get {
                return this.i_t_sFieldSpecified;
            }
            set {
                this.i_t_sFieldSpecified = value;
                this.RaisePropertyChanged("I_t_sSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=189)]
        public double I_u {
            // I_u (189) and I_v (190) precede the I_y and I_z group (191 to 196) in the output,
            // following the Order values.
            get {
                return this.i_uField;
            }
            set {
                this.i_uField = value;
                this.RaisePropertyChanged("I_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_uSpecified {
            get {
                return this.i_uFieldSpecified;
            }
            set {
                this.i_uFieldSpecified = value;
                this.RaisePropertyChanged("I_uSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=190)]
        public double I_v {
            get {
                return this.i_vField;
            }
            set {
                this.i_vField = value;
                this.RaisePropertyChanged("I_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_vSpecified {
            get {
                return this.i_vFieldSpecified;
            }
            set {
                this.i_vFieldSpecified = value;
                this.RaisePropertyChanged("I_vSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=191)]
        public double I_y {
            get {
                return this.i_yField;
            }
            set {
                this.i_yField = value;
                this.RaisePropertyChanged("I_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_ySpecified {
            get {
                return this.i_yFieldSpecified;
            }
            set {
                this.i_yFieldSpecified = value;
                this.RaisePropertyChanged("I_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=192)]
        public double I_y1 {
            // I_y1 (192) and I_z_1 (196) use different underscore styles. The element names are
            // taken verbatim from the property names, so each must be spelled exactly that way in
            // XML input.
            get {
                return this.i_y1Field;
            }
            set {
                this.i_y1Field = value;
                this.RaisePropertyChanged("I_y1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_y1Specified {
            get {
                return this.i_y1FieldSpecified;
            }
            set {
                this.i_y1FieldSpecified = value;
                this.RaisePropertyChanged("I_y1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=193)]
        public double I_y_1_2_kruh {
            // I_y_1_2_kruh has Order=193. Its field and notification string repeat the full name,
            // so a rename has to touch the property, the field, both notification strings and the
            // flag.
            get {
                return this.i_y_1_2_kruhField;
            }
            set {
                this.i_y_1_2_kruhField = value;
                this.RaisePropertyChanged("I_y_1_2_kruh");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_y_1_2_kruhSpecified {
            get {
                return this.i_y_1_2_kruhFieldSpecified;
            }
            set {
                this.i_y_1_2_kruhFieldSpecified = value;
                this.RaisePropertyChanged("I_y_1_2_kruhSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=194)]
        public double I_yz {
            // I_yz has Order=194, between I_y_1_2_kruh (193) and I_z (195).
            get {
                return this.i_yzField;
            }
            set {
                this.i_yzField = value;
                this.RaisePropertyChanged("I_yz");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_yzSpecified {
            get {
                return this.i_yzFieldSpecified;
            }
            set {
                this.i_yzFieldSpecified = value;
                this.RaisePropertyChanged("I_yzSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=195)]
        public double I_z {
            get {
                return this.i_zField;
            }
            set {
                this.i_zField = value;
                this.RaisePropertyChanged("I_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_zSpecified {
            get {
                return this.i_zFieldSpecified;
            }
            set {
                this.i_zFieldSpecified = value;
                this.RaisePropertyChanged("I_zSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=196)]
        public double I_z_1 {
            get {
                return this.i_z_1Field;
            }
            set {
                this.i_z_1Field = value;
                this.RaisePropertyChanged("I_z_1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_z_1Specified {
            get {
                return this.i_z_1FieldSpecified;
            }
            set {
                this.i_z_1FieldSpecified = value;
                this.RaisePropertyChanged("I_z_1Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=197)]
        public double LL {
            // LL has Order=197, and its backing field is llField, in lower case. The flag
            // LLSpecified decides whether LL appears in the output.
            get {
                return this.llField;
            }
            set {
                this.llField = value;
                this.RaisePropertyChanged("LL");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LLSpecified {
            get {
                return this.llFieldSpecified;
            }
            set {
                this.llFieldSpecified = value;
                this.RaisePropertyChanged("LLSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=198)]
        public double M_pl_omega {
            // The M_pl elements run from Order 198 (M_pl_omega) to 209 (M_pl_z_S235). Each plain
            // name is followed directly by its S235 counterpart where one exists, for example
            // M_pl_y at 206 and M_pl_y_S235 at 207.
            get {
                return this.m_pl_omegaField;
            }
            set {
                this.m_pl_omegaField = value;
                this.RaisePropertyChanged("M_pl_omega");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_omegaSpecified {
            get {
                return this.m_pl_omegaFieldSpecified;
            }
            set {
                this.m_pl_omegaFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_omegaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=199)]
        public double M_pl_omega_S235 {
            get {
                return this.m_pl_omega_S235Field;
            }
            set {
                this.m_pl_omega_S235Field = value;
                this.RaisePropertyChanged("M_pl_omega_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_omega_S235Specified {
            get {
                return this.m_pl_omega_S235FieldSpecified;
            }
            set {
                this.m_pl_omega_S235FieldSpecified = value;
                this.RaisePropertyChanged("M_pl_omega_S235Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=200)]
        public double M_pl_u {
            // M_pl_u (200) and M_pl_v (201) have no S235 counterpart in this run, which is why
            // M_pl_xp follows directly at 202.
            get {
                return this.m_pl_uField;
            }
            set {
                this.m_pl_uField = value;
                this.RaisePropertyChanged("M_pl_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_uSpecified {
            get {
                return this.m_pl_uFieldSpecified;
            }
            set {
                this.m_pl_uFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_uSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=201)]
        public double M_pl_v {
            get {
                return this.m_pl_vField;
            }
            set {
                this.m_pl_vField = value;
                this.RaisePropertyChanged("M_pl_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_vSpecified {
            get {
                return this.m_pl_vFieldSpecified;
            }
            set {
                this.m_pl_vFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_vSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=202)]
        public double M_pl_xp {
            get {
                return this.m_pl_xpField;
            }
            set {
                this.m_pl_xpField = value;
                this.RaisePropertyChanged("M_pl_xp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_xpSpecified {
            get {
                return this.m_pl_xpFieldSpecified;
            }
            set {
                this.m_pl_xpFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_xpSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=203)]
        public double M_pl_xp_S235 {
            // M_pl_xp_S235 has Order=203. Writing M_pl_xp does not fill this value; the two are
            // independent fields with independent flags.
            get {
                return this.m_pl_xp_S235Field;
            }
            set {
                this.m_pl_xp_S235Field = value;
                this.RaisePropertyChanged("M_pl_xp_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_xp_S235Specified {
            get {
                return this.m_pl_xp_S235FieldSpecified;
            }
            set {
                this.m_pl_xp_S235FieldSpecified = value;
                this.RaisePropertyChanged("M_pl_xp_S235Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=204)]
        public double M_pl_xs {
            get {
                return this.m_pl_xsField;
            }
            set {
                this.m_pl_xsField = value;
                this.RaisePropertyChanged("M_pl_xs");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_xsSpecified {
            get {
                return this.m_pl_xsFieldSpecified;
            }
            set {
                this.m_pl_xsFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_xsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=205)]
        public double M_pl_xs_S235 {
            get {
                return this.m_pl_xs_S235Field;
            }
            set {
                this.m_pl_xs_S235Field = value;
                this.RaisePropertyChanged("M_pl_xs_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_xs_S235Specified {
            get {
                return this.m_pl_xs_S235FieldSpecified;
            }
            set {
                this.m_pl_xs_S235FieldSpecified = value;
                this.RaisePropertyChanged("M_pl_xs_S235Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=206)]
        public double M_pl_y {
            // M_pl_y has Order=206. Because every value setter raises a notification, setting
            // M_pl_y and M_pl_y_S235 together yields two change events, not one.
            get {
                return this.m_pl_yField;
            }
            set {
                this.m_pl_yField = value;
                this.RaisePropertyChanged("M_pl_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_ySpecified {
            get {
                return this.m_pl_yFieldSpecified;
            }
            set {
                this.m_pl_yFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_ySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=207)]
        public double M_pl_y_S235 {
            get {
                return this.m_pl_y_S235Field;
            }
            set {
                this.m_pl_y_S235Field = value;
                this.RaisePropertyChanged("M_pl_y_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_y_S235Specified {
            get {
                return this.m_pl_y_S235FieldSpecified;
            }
            set {
                this.m_pl_y_S235FieldSpecified = value;
                this.RaisePropertyChanged("M_pl_y_S235Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=208)]
        public double M_pl_z {
            get {
                return this.m_pl_zField;
            }
            set {
                this.m_pl_zField = value;
                this.RaisePropertyChanged("M_pl_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_zSpecified {
            get {
                return this.m_pl_zFieldSpecified;
            }
            set {
                this.m_pl_zFieldSpecified = value;
                this.RaisePropertyChanged("M_pl_zSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=209)]
        public double M_pl_z_S235 {
            get {
                return this.m_pl_z_S235Field;
            }
            set {
                this.m_pl_z_S235Field = value;
                this.RaisePropertyChanged("M_pl_z_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_pl_z_S235Specified {
            get {
                return this.m_pl_z_S235FieldSpecified;
            }
            set {
                this.m_pl_z_S235FieldSpecified = value;
                this.RaisePropertyChanged("M_pl_z_S235Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=210)]
        public double M_u_y_S235 {
            // M_u_y_S235 has Order=210 and is the only element here starting with M_u. It is
            // written after the last M_pl element (209) and before N_pl (211).
            get {
                return this.m_u_y_S235Field;
            }
            set {
                this.m_u_y_S235Field = value;
                this.RaisePropertyChanged("M_u_y_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_u_y_S235Specified {
            get {
                return this.m_u_y_S235FieldSpecified;
            }
            set {
                this.m_u_y_S235FieldSpecified = value;
                this.RaisePropertyChanged("M_u_y_S235Specified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=211)]
        public double N_pl {
            // N_pl has Order=211. As with the other values, a nonzero N_pl is written only while
            // N_plSpecified is true.
            get {
                return this.n_plField;
            }
            set {
                this.n_plField = value;
                this.RaisePropertyChanged("N_pl");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool N_plSpecified {
            get {
                return this.n_plFieldSpecified;
            }
            set {
                this.n_plFieldSpecified = value;
                this.RaisePropertyChanged("N_plSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=212)]
        public double N_pl_S235 {
            // N_pl_S235 has Order=212, the highest in this run, so it is the last of these
            // elements written. A following element would need Order 213 or higher to keep this
            // sequence.
            get {
                return this.n_pl_S235Field;
            }
            set {
                this.n_pl_S235Field = value;
                this.RaisePropertyChanged("N_pl_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool N_pl_S235Specified {
            // Returns the stored flag directly. XmlSerializer consults it when writing N_pl_S235
            // and sets it to true when that element is read.
            get {
                return this.n_pl_S235FieldSpecified;
            }
            set {
                this.n_pl_S235FieldSpecified = value;
                this.RaisePropertyChanged("N_pl_S235Specified");
            }
        }
    }
}

#pragma warning restore 1591
