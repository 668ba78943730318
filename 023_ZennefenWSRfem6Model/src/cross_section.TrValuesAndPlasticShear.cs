/*
 * Holds a block of numeric cross-section values as XML-serializable properties that also report
 * changes through INotifyPropertyChanged. Each double lives in a private field and is exposed
 * through a property whose setter stores the value and then calls RaisePropertyChanged with that
 * property's own name. Most values have a bool companion ending in Specified. XmlSerializer reads
 * that flag to decide whether to write the element, and sets it when it reads one. The value
 * setters never touch these flags, so callers must keep each pair in step. The XmlElement Order
 * numbers run from 213 to 264 in declaration order and fix the sequence of the elements in the
 * XML.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    
    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for N_u. Like every double field here it starts at 0.0 until a setter, or
        /// XmlSerializer through that setter, assigns it.
        /// </summary>
        private double n_uField;
        
        /// <summary>
        /// Starts false, so a freshly built instance writes no N_u element even though n_uField
        /// holds 0.0. It becomes true only through the N_uSpecified setter.
        /// </summary>
        private bool n_uFieldSpecified;
        
        /// <summary>
        /// Each value below repeats this layout: a double field followed directly by its bool flag
        /// field, both reached only through the matching pair of public properties.
        /// </summary>
        private double phiField;
        
        private bool phiFieldSpecified;
        
        /// <summary>
        /// Backing pair for S_omega_SC_max, the first of five S_..._max values whose flags are
        /// independent of one another.
        /// </summary>
        private double s_omega_SC_maxField;
        
        private bool s_omega_SC_maxFieldSpecified;
        
        private double s_u_maxField;
        
        private bool s_u_maxFieldSpecified;
        
        private double s_v_maxField;
        
        private bool s_v_maxFieldSpecified;
        
        private double s_y_maxField;
        
        private bool s_y_maxFieldSpecified;
        
        private double s_z_maxField;
        
        private bool s_z_maxFieldSpecified;
        
        /// <summary>
        /// The three Slope fields (slope, slope_f, slope_w) are separate values with separate
        /// flags; setting one never changes the others.
        /// </summary>
        private double slopeField;
        
        private bool slopeFieldSpecified;
        
        private double slope_fField;
        
        private bool slope_fFieldSpecified;
        
        private double slope_wField;
        
        private bool slope_wFieldSpecified;
        
        /// <summary>
        /// Start of the tr_ fields, which make up most of this block. Their properties take Order
        /// values 223 through 257.
        /// </summary>
        private double tr_A_efField;
        
        private bool tr_A_efFieldSpecified;
        
        private double tr_A_gField;
        
        private bool tr_A_gFieldSpecified;
        
        private double tr_I_ef_minusField;
        
        private bool tr_I_ef_minusFieldSpecified;
        
        private double tr_I_ef_plusField;
        
        private bool tr_I_ef_plusFieldSpecified;
        
        private double tr_K_1Field;
        
        private bool tr_K_1FieldSpecified;
        
        /// <summary>
        /// The _7 fields sit beside their base fields (tr_K_1 and tr_K_1_7, and so on) but are
        /// stored and flagged separately, so either may carry a value while the other is left
        /// unspecified.
        /// </summary>
        private double tr_K_1_7Field;
        
        private bool tr_K_1_7FieldSpecified;
        
        private double tr_K_2Field;
        
        private bool tr_K_2FieldSpecified;
        
        private double tr_K_2_7Field;
        
        private bool tr_K_2_7FieldSpecified;
        
        private double tr_K_3Field;
        
        private bool tr_K_3FieldSpecified;
        
        private double tr_K_3_7Field;
        
        private bool tr_K_3_7FieldSpecified;
        
        private double tr_L_GField;
        
        private bool tr_L_GFieldSpecified;
        
        private double tr_L_G_7Field;
        
        private bool tr_L_G_7FieldSpecified;
        
        private double tr_L_gr_multiField;
        
        private bool tr_L_gr_multiFieldSpecified;
        
        private double tr_L_gr_singleField;
        
        private bool tr_L_gr_singleFieldSpecified;
        
        private double tr_bField;
        
        private bool tr_bFieldSpecified;
        
        private double tr_b_RField;
        
        private bool tr_b_RFieldSpecified;
        
        private double tr_b_R_xField;
        
        private bool tr_b_R_xFieldSpecified;
        
        private double tr_b_bField;
        
        private bool tr_b_bFieldSpecified;
        
        private double tr_b_tField;
        
        private bool tr_b_tFieldSpecified;
        
        private double tr_hField;
        
        private bool tr_hFieldSpecified;
        
        private double tr_j_efField;
        
        private bool tr_j_efFieldSpecified;
        
        private double tr_j_gField;
        
        private bool tr_j_gFieldSpecified;
        
        private double tr_min_L_SField;
        
        private bool tr_min_L_SFieldSpecified;
        
        private double tr_min_L_S_7Field;
        
        private bool tr_min_L_S_7FieldSpecified;
        
        /// <summary>
        /// The four tr_perm_F_t fields differ only by the numeric parts of their names; each has
        /// its own value and its own flag.
        /// </summary>
        private double tr_perm_F_t_130Field;
        
        private bool tr_perm_F_t_130FieldSpecified;
        
        private double tr_perm_F_t_130_7Field;
        
        private bool tr_perm_F_t_130_7FieldSpecified;
        
        private double tr_perm_F_t_280Field;
        
        private bool tr_perm_F_t_280FieldSpecified;
        
        private double tr_perm_F_t_280_7Field;
        
        private bool tr_perm_F_t_280_7FieldSpecified;
        
        private double tr_perm_T_1Field;
        
        private bool tr_perm_T_1FieldSpecified;
        
        private double tr_perm_T_1_7Field;
        
        private bool tr_perm_T_1_7FieldSpecified;
        
        private double tr_perm_T_2Field;
        
        private bool tr_perm_T_2FieldSpecified;
        
        private double tr_perm_T_2_7Field;
        
        private bool tr_perm_T_2_7FieldSpecified;
        
        private double tr_t_NField;
        
        private bool tr_t_NFieldSpecified;
        
        private double tr_z_efField;
        
        private bool tr_z_efFieldSpecified;
        
        private double tr_z_gField;
        
        private bool tr_z_gFieldSpecified;
        
        /// <summary>
        /// Backing pair for Type_c_R. Although the name starts with Type, it is stored as a double
        /// like the rest, not as an enum.
        /// </summary>
        private double type_c_RField;
        
        private bool type_c_RFieldSpecified;
        
        private double vField;
        
        private bool vFieldSpecified;
        
        /// <summary>
        /// Start of the v_pl_ fields, whose properties take Order values 260 through 264.
        /// </summary>
        private double v_pl_uField;
        
        private bool v_pl_uFieldSpecified;
        
        private double v_pl_vField;
        
        private bool v_pl_vFieldSpecified;
        
        private double v_pl_yField;
        
        private bool v_pl_yFieldSpecified;
        
        private double v_pl_y_S235Field;
        
        private bool v_pl_y_S235FieldSpecified;
        
        /// <summary>
        /// Backing store for V_pl_z, the last value in this block. No bool partner field is
        /// declared next to it, unlike the fields above.
        /// </summary>
        private double v_pl_zField;
        
        
        /// <summary>
        /// Written as element N_u, because XmlElement uses the property name when no ElementName is
        /// given. Unqualified form writes it without a namespace prefix. Order=213 makes it the
        /// first of this run, which goes up by one per value property to V_pl_z at 264.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=213)]
        public double N_u {
            // Returns the stored field directly. When N_uSpecified is false the value can still be
            // read and is 0.0 if never assigned, so callers should check the flag before relying
            // on it.
            get {
                return this.n_uField;
            }
            // Assigns without comparing to the old value, so every assignment raises a
            // notification. That includes writing the same number again and each write
            // XmlSerializer makes while reading a document.
            set {
                this.n_uField = value;
                // The name is passed as a string literal, so renaming the property without also
                // editing this text would leave listeners receiving the old PropertyName.
                this.RaisePropertyChanged("N_u");
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag from being written as an element of its own. XmlSerializer
        /// links it to N_u by the Specified suffix: it writes N_u only when the flag is true and
        /// sets the flag to true when an N_u element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool N_uSpecified {
            get {
                return this.n_uFieldSpecified;
            }
            // Setting N_u does not set this flag. To have a new value written, assign N_u and then
            // set N_uSpecified to true. Setting the flag to false drops the element from the next
            // serialization but leaves the stored number as it was.
            set {
                this.n_uFieldSpecified = value;
                // Flag changes are raised under their own name, so a listener that watches only
                // N_u does not hear when the element is switched on or off.
                this.RaisePropertyChanged("N_uSpecified");
            }
        }
        
        /// <summary>
        /// Phi follows the N_u pattern with Order=214, so when both are specified it is written
        /// directly after N_u.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=214)]
        public double Phi {
            get {
                return this.phiField;
            }
            set {
                this.phiField = value;
                this.RaisePropertyChanged("Phi");
            }
        }
        
        /// <summary>
        /// Because a double cannot be null, this flag is the only way to tell an absent Phi from an
        /// explicit 0.0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhiSpecified {
            get {
                return this.phiFieldSpecified;
            }
            set {
                this.phiFieldSpecified = value;
                this.RaisePropertyChanged("PhiSpecified");
            }
        }
        
        /// <summary>
        /// S_omega_SC_max takes Order=215 and starts the S_..._max run, which ends with S_z_max at
        /// 219.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=215)]
        public double S_omega_SC_max {
            get {
                return this.s_omega_SC_maxField;
            }
            set {
                this.s_omega_SC_maxField = value;
                this.RaisePropertyChanged("S_omega_SC_max");
            }
        }
        
        /// <summary>
        /// Setting this to true while S_omega_SC_max still holds its default causes 0.0 to be
        /// written as a real value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool S_omega_SC_maxSpecified {
            get {
                return this.s_omega_SC_maxFieldSpecified;
            }
            set {
                this.s_omega_SC_maxFieldSpecified = value;
                this.RaisePropertyChanged("S_omega_SC_maxSpecified");
            }
        }
        
        /// <summary>
        /// S_u_max, Order=216. Its getter and setter work exactly like N_u's, and its flag below
        /// gates its element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=216)]
        public double S_u_max {
            get {
                return this.s_u_maxField;
            }
            set {
                this.s_u_maxField = value;
                this.RaisePropertyChanged("S_u_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool S_u_maxSpecified {
            get {
                return this.s_u_maxFieldSpecified;
            }
            set {
                this.s_u_maxFieldSpecified = value;
                this.RaisePropertyChanged("S_u_maxSpecified");
            }
        }
        
        /// <summary>
        /// S_v_max, Order=217, written between S_u_max and S_y_max when all three are specified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=217)]
        public double S_v_max {
            get {
                return this.s_v_maxField;
            }
            set {
                this.s_v_maxField = value;
                this.RaisePropertyChanged("S_v_max");
            }
        }
        
        /// <summary>
        /// This flag and the S_v_max value raise separate notifications, first for whichever of the
        /// two the caller sets first.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool S_v_maxSpecified {
            get {
                return this.s_v_maxFieldSpecified;
            }
            set {
                this.s_v_maxFieldSpecified = value;
                this.RaisePropertyChanged("S_v_maxSpecified");
            }
        }
        
        /// <summary>
        /// S_y_max, Order=218.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=218)]
        public double S_y_max {
            get {
                return this.s_y_maxField;
            }
            set {
                this.s_y_maxField = value;
                this.RaisePropertyChanged("S_y_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool S_y_maxSpecified {
            get {
                return this.s_y_maxFieldSpecified;
            }
            set {
                this.s_y_maxFieldSpecified = value;
                this.RaisePropertyChanged("S_y_maxSpecified");
            }
        }
        
        /// <summary>
        /// S_z_max, Order=219, closes the S_..._max run. The next element in sequence is Slope at
        /// 220.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=219)]
        public double S_z_max {
            get {
                return this.s_z_maxField;
            }
            set {
                this.s_z_maxField = value;
                this.RaisePropertyChanged("S_z_max");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool S_z_maxSpecified {
            get {
                return this.s_z_maxFieldSpecified;
            }
            set {
                this.s_z_maxFieldSpecified = value;
                this.RaisePropertyChanged("S_z_maxSpecified");
            }
        }
        
        /// <summary>
        /// Slope, Order=220. The Slope, Slope_f and Slope_w elements take 220, 221 and 222 in that
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=220)]
        public double Slope {
            get {
                return this.slopeField;
            }
            set {
                this.slopeField = value;
                this.RaisePropertyChanged("Slope");
            }
        }
        
        /// <summary>
        /// Each of the three Slope flags must be set on its own. Marking Slope as specified does
        /// not bring Slope_f or Slope_w into the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SlopeSpecified {
            get {
                return this.slopeFieldSpecified;
            }
            set {
                this.slopeFieldSpecified = value;
                this.RaisePropertyChanged("SlopeSpecified");
            }
        }
        
        /// <summary>
        /// Slope_f, Order=221.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=221)]
        public double Slope_f {
            get {
                return this.slope_fField;
            }
            set {
                this.slope_fField = value;
                this.RaisePropertyChanged("Slope_f");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Slope_fSpecified {
            get {
                return this.slope_fFieldSpecified;
            }
            set {
                this.slope_fFieldSpecified = value;
                this.RaisePropertyChanged("Slope_fSpecified");
            }
        }
        
        /// <summary>
        /// Slope_w, Order=222, the last value before the tr_ run begins at 223.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=222)]
        public double Slope_w {
            get {
                return this.slope_wField;
            }
            set {
                this.slope_wField = value;
                this.RaisePropertyChanged("Slope_w");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Slope_wSpecified {
            get {
                return this.slope_wFieldSpecified;
            }
            set {
                this.slope_wFieldSpecified = value;
                this.RaisePropertyChanged("Slope_wSpecified");
            }
        }
        
        /// <summary>
        /// Tr_A_ef, Order=223, opens the 35 Tr_ properties that run through Tr_z_g at 257.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=223)]
        public double Tr_A_ef {
            get {
                return this.tr_A_efField;
            }
            set {
                this.tr_A_efField = value;
                this.RaisePropertyChanged("Tr_A_ef");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_A_efSpecified {
            get {
                return this.tr_A_efFieldSpecified;
            }
            set {
                this.tr_A_efFieldSpecified = value;
                this.RaisePropertyChanged("Tr_A_efSpecified");
            }
        }
        
        /// <summary>
        /// Tr_A_g, Order=224. When specified, it is written right after Tr_A_ef.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=224)]
        public double Tr_A_g {
            get {
                return this.tr_A_gField;
            }
            set {
                this.tr_A_gField = value;
                this.RaisePropertyChanged("Tr_A_g");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_A_gSpecified {
            get {
                return this.tr_A_gFieldSpecified;
            }
            set {
                this.tr_A_gFieldSpecified = value;
                this.RaisePropertyChanged("Tr_A_gSpecified");
            }
        }
        
        /// <summary>
        /// Tr_I_ef_minus (225) and Tr_I_ef_plus (226) are separate elements with separate flags.
        /// Setting one leaves the other's value and flag unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=225)]
        public double Tr_I_ef_minus {
            get {
                return this.tr_I_ef_minusField;
            }
            set {
                this.tr_I_ef_minusField = value;
                this.RaisePropertyChanged("Tr_I_ef_minus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_I_ef_minusSpecified {
            get {
                return this.tr_I_ef_minusFieldSpecified;
            }
            set {
                this.tr_I_ef_minusFieldSpecified = value;
                this.RaisePropertyChanged("Tr_I_ef_minusSpecified");
            }
        }
        
        /// <summary>
        /// Tr_I_ef_plus, Order=226.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=226)]
        public double Tr_I_ef_plus {
            get {
                return this.tr_I_ef_plusField;
            }
            set {
                this.tr_I_ef_plusField = value;
                this.RaisePropertyChanged("Tr_I_ef_plus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_I_ef_plusSpecified {
            get {
                return this.tr_I_ef_plusFieldSpecified;
            }
            set {
                this.tr_I_ef_plusFieldSpecified = value;
                this.RaisePropertyChanged("Tr_I_ef_plusSpecified");
            }
        }
        
        /// <summary>
        /// Tr_K_1, Order=227. Each K value is followed by its _7 variant, giving 227 to 232 for
        /// Tr_K_1, Tr_K_1_7, Tr_K_2, Tr_K_2_7, Tr_K_3 and Tr_K_3_7.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=227)]
        public double Tr_K_1 {
            get {
                return this.tr_K_1Field;
            }
            set {
                this.tr_K_1Field = value;
                this.RaisePropertyChanged("Tr_K_1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_K_1Specified {
            get {
                return this.tr_K_1FieldSpecified;
            }
            set {
                this.tr_K_1FieldSpecified = value;
                this.RaisePropertyChanged("Tr_K_1Specified");
            }
        }
        
        /// <summary>
        /// Tr_K_1_7, Order=228. It has its own flag, so a document may hold Tr_K_1 without Tr_K_1_7
        /// or the reverse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=228)]
        public double Tr_K_1_7 {
            get {
                return this.tr_K_1_7Field;
            }
            set {
                this.tr_K_1_7Field = value;
                this.RaisePropertyChanged("Tr_K_1_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_K_1_7Specified {
            get {
                return this.tr_K_1_7FieldSpecified;
            }
            set {
                this.tr_K_1_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_K_1_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_K_2, Order=229.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=229)]
        public double Tr_K_2 {
            get {
                return this.tr_K_2Field;
            }
            set {
                this.tr_K_2Field = value;
                this.RaisePropertyChanged("Tr_K_2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_K_2Specified {
            get {
                return this.tr_K_2FieldSpecified;
            }
            set {
                this.tr_K_2FieldSpecified = value;
                this.RaisePropertyChanged("Tr_K_2Specified");
            }
        }
        
        /// <summary>
        /// Tr_K_2_7, Order=230.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=230)]
        public double Tr_K_2_7 {
            get {
                return this.tr_K_2_7Field;
            }
            set {
                this.tr_K_2_7Field = value;
                this.RaisePropertyChanged("Tr_K_2_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_K_2_7Specified {
            get {
                return this.tr_K_2_7FieldSpecified;
            }
            set {
                this.tr_K_2_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_K_2_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_K_3, Order=231.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=231)]
        public double Tr_K_3 {
            get {
                return this.tr_K_3Field;
            }
            set {
                this.tr_K_3Field = value;
                this.RaisePropertyChanged("Tr_K_3");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_K_3Specified {
            get {
                return this.tr_K_3FieldSpecified;
            }
            set {
                this.tr_K_3FieldSpecified = value;
                this.RaisePropertyChanged("Tr_K_3Specified");
            }
        }
        
        /// <summary>
        /// Tr_K_3_7, Order=232, the last of the K values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=232)]
        public double Tr_K_3_7 {
            get {
                return this.tr_K_3_7Field;
            }
            set {
                this.tr_K_3_7Field = value;
                this.RaisePropertyChanged("Tr_K_3_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_K_3_7Specified {
            get {
                return this.tr_K_3_7FieldSpecified;
            }
            set {
                this.tr_K_3_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_K_3_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_L_G (233) and Tr_L_G_7 (234) follow the same base-then-_7 ordering as the K values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=233)]
        public double Tr_L_G {
            get {
                return this.tr_L_GField;
            }
            set {
                this.tr_L_GField = value;
                this.RaisePropertyChanged("Tr_L_G");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_L_GSpecified {
            get {
                return this.tr_L_GFieldSpecified;
            }
            set {
                this.tr_L_GFieldSpecified = value;
                this.RaisePropertyChanged("Tr_L_GSpecified");
            }
        }
        
        /// <summary>
        /// Tr_L_G_7, Order=234.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=234)]
        public double Tr_L_G_7 {
            get {
                return this.tr_L_G_7Field;
            }
            set {
                this.tr_L_G_7Field = value;
                this.RaisePropertyChanged("Tr_L_G_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_L_G_7Specified {
            get {
                return this.tr_L_G_7FieldSpecified;
            }
            set {
                this.tr_L_G_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_L_G_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_L_gr_multi (235) comes before Tr_L_gr_single (236) here. The order follows the
        /// declaration sequence and does not depend on what the values mean.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=235)]
        public double Tr_L_gr_multi {
            get {
                return this.tr_L_gr_multiField;
            }
            set {
                this.tr_L_gr_multiField = value;
                this.RaisePropertyChanged("Tr_L_gr_multi");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_L_gr_multiSpecified {
            get {
                return this.tr_L_gr_multiFieldSpecified;
            }
            set {
                this.tr_L_gr_multiFieldSpecified = value;
                this.RaisePropertyChanged("Tr_L_gr_multiSpecified");
            }
        }
        
        /// <summary>
        /// Tr_L_gr_single, Order=236.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=236)]
        public double Tr_L_gr_single {
            get {
                return this.tr_L_gr_singleField;
            }
            set {
                this.tr_L_gr_singleField = value;
                this.RaisePropertyChanged("Tr_L_gr_single");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_L_gr_singleSpecified {
            get {
                return this.tr_L_gr_singleFieldSpecified;
            }
            set {
                this.tr_L_gr_singleFieldSpecified = value;
                this.RaisePropertyChanged("Tr_L_gr_singleSpecified");
            }
        }
        
        /// <summary>
        /// Tr_b, Order=237. A new property inserted between Tr_b and Tr_b_R would need an Order
        /// between 237 and 238. No integer fits there, so every later number would have to shift.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=237)]
        public double Tr_b {
            get {
                return this.tr_bField;
            }
            set {
                this.tr_bField = value;
                this.RaisePropertyChanged("Tr_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_bSpecified {
            get {
                return this.tr_bFieldSpecified;
            }
            set {
                this.tr_bFieldSpecified = value;
                this.RaisePropertyChanged("Tr_bSpecified");
            }
        }
        
        /// <summary>
        /// Tr_b_R, Order=238.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=238)]
        public double Tr_b_R {
            get {
                return this.tr_b_RField;
            }
            set {
                this.tr_b_RField = value;
                this.RaisePropertyChanged("Tr_b_R");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_b_RSpecified {
            get {
                return this.tr_b_RFieldSpecified;
            }
            set {
                this.tr_b_RFieldSpecified = value;
                this.RaisePropertyChanged("Tr_b_RSpecified");
            }
        }
        
        /// <summary>
        /// Tr_b_R_x, Order=239.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=239)]
        public double Tr_b_R_x {
            get {
                return this.tr_b_R_xField;
            }
            set {
                this.tr_b_R_xField = value;
                this.RaisePropertyChanged("Tr_b_R_x");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_b_R_xSpecified {
            get {
                return this.tr_b_R_xFieldSpecified;
            }
            set {
                this.tr_b_R_xFieldSpecified = value;
                this.RaisePropertyChanged("Tr_b_R_xSpecified");
            }
        }
        
        /// <summary>
        /// Tr_b_b, Order=240.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=240)]
        public double Tr_b_b {
            get {
                return this.tr_b_bField;
            }
            set {
                this.tr_b_bField = value;
                this.RaisePropertyChanged("Tr_b_b");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_b_bSpecified {
            get {
                return this.tr_b_bFieldSpecified;
            }
            set {
                this.tr_b_bFieldSpecified = value;
                this.RaisePropertyChanged("Tr_b_bSpecified");
            }
        }
        
        /// <summary>
        /// Tr_b_t, Order=241, the last of the Tr_b values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=241)]
        public double Tr_b_t {
            get {
                return this.tr_b_tField;
            }
            set {
                this.tr_b_tField = value;
                this.RaisePropertyChanged("Tr_b_t");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_b_tSpecified {
            get {
                return this.tr_b_tFieldSpecified;
            }
            set {
                this.tr_b_tFieldSpecified = value;
                this.RaisePropertyChanged("Tr_b_tSpecified");
            }
        }
        
        /// <summary>
        /// Tr_h, Order=242.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=242)]
        public double Tr_h {
            get {
                return this.tr_hField;
            }
            set {
                this.tr_hField = value;
                this.RaisePropertyChanged("Tr_h");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_hSpecified {
            get {
                return this.tr_hFieldSpecified;
            }
            set {
                this.tr_hFieldSpecified = value;
                this.RaisePropertyChanged("Tr_hSpecified");
            }
        }
        
        /// <summary>
        /// Tr_j_ef (243) and Tr_j_g (244) are paired by name, but each is read, written and flagged
        /// on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=243)]
        public double Tr_j_ef {
            get {
                return this.tr_j_efField;
            }
            set {
                this.tr_j_efField = value;
                this.RaisePropertyChanged("Tr_j_ef");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_j_efSpecified {
            get {
                return this.tr_j_efFieldSpecified;
            }
            set {
                this.tr_j_efFieldSpecified = value;
                this.RaisePropertyChanged("Tr_j_efSpecified");
            }
        }
        
        /// <summary>
        /// Tr_j_g, Order=244.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=244)]
        public double Tr_j_g {
            get {
                return this.tr_j_gField;
            }
            set {
                this.tr_j_gField = value;
                this.RaisePropertyChanged("Tr_j_g");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_j_gSpecified {
            get {
                return this.tr_j_gFieldSpecified;
            }
            set {
                this.tr_j_gFieldSpecified = value;
                this.RaisePropertyChanged("Tr_j_gSpecified");
            }
        }
        
        /// <summary>
        /// Tr_min_L_S (245) and its _7 variant (246) keep the base-then-_7 pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=245)]
        public double Tr_min_L_S {
            get {
                return this.tr_min_L_SField;
            }
            set {
                this.tr_min_L_SField = value;
                this.RaisePropertyChanged("Tr_min_L_S");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_min_L_SSpecified {
            get {
                return this.tr_min_L_SFieldSpecified;
            }
            set {
                this.tr_min_L_SFieldSpecified = value;
                this.RaisePropertyChanged("Tr_min_L_SSpecified");
            }
        }
        
        /// <summary>
        /// Tr_min_L_S_7, Order=246.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=246)]
        public double Tr_min_L_S_7 {
            get {
                return this.tr_min_L_S_7Field;
            }
            set {
                this.tr_min_L_S_7Field = value;
                this.RaisePropertyChanged("Tr_min_L_S_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_min_L_S_7Specified {
            get {
                return this.tr_min_L_S_7FieldSpecified;
            }
            set {
                this.tr_min_L_S_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_min_L_S_7Specified");
            }
        }
        
        /// <summary>
        /// The four Tr_perm_F_t properties take 247 to 250: Tr_perm_F_t_130, its _7 variant,
        /// Tr_perm_F_t_280, then its _7 variant.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=247)]
        public double Tr_perm_F_t_130 {
            get {
                return this.tr_perm_F_t_130Field;
            }
            set {
                this.tr_perm_F_t_130Field = value;
                this.RaisePropertyChanged("Tr_perm_F_t_130");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_F_t_130Specified {
            get {
                return this.tr_perm_F_t_130FieldSpecified;
            }
            set {
                this.tr_perm_F_t_130FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_F_t_130Specified");
            }
        }
        
        /// <summary>
        /// Tr_perm_F_t_130_7, Order=248.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=248)]
        public double Tr_perm_F_t_130_7 {
            get {
                return this.tr_perm_F_t_130_7Field;
            }
            set {
                this.tr_perm_F_t_130_7Field = value;
                this.RaisePropertyChanged("Tr_perm_F_t_130_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_F_t_130_7Specified {
            get {
                return this.tr_perm_F_t_130_7FieldSpecified;
            }
            set {
                this.tr_perm_F_t_130_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_F_t_130_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_perm_F_t_280, Order=249.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=249)]
        public double Tr_perm_F_t_280 {
            get {
                return this.tr_perm_F_t_280Field;
            }
            set {
                this.tr_perm_F_t_280Field = value;
                this.RaisePropertyChanged("Tr_perm_F_t_280");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_F_t_280Specified {
            get {
                return this.tr_perm_F_t_280FieldSpecified;
            }
            set {
                this.tr_perm_F_t_280FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_F_t_280Specified");
            }
        }
        
        /// <summary>
        /// Tr_perm_F_t_280_7, Order=250.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=250)]
        public double Tr_perm_F_t_280_7 {
            get {
                return this.tr_perm_F_t_280_7Field;
            }
            set {
                this.tr_perm_F_t_280_7Field = value;
                this.RaisePropertyChanged("Tr_perm_F_t_280_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_F_t_280_7Specified {
            get {
                return this.tr_perm_F_t_280_7FieldSpecified;
            }
            set {
                this.tr_perm_F_t_280_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_F_t_280_7Specified");
            }
        }
        
        /// <summary>
        /// The Tr_perm_T values take 251 to 254 in the same base-then-_7 pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=251)]
        public double Tr_perm_T_1 {
            get {
                return this.tr_perm_T_1Field;
            }
            set {
                this.tr_perm_T_1Field = value;
                this.RaisePropertyChanged("Tr_perm_T_1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_T_1Specified {
            get {
                return this.tr_perm_T_1FieldSpecified;
            }
            set {
                this.tr_perm_T_1FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_T_1Specified");
            }
        }
        
        /// <summary>
        /// Tr_perm_T_1_7, Order=252.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=252)]
        public double Tr_perm_T_1_7 {
            get {
                return this.tr_perm_T_1_7Field;
            }
            set {
                this.tr_perm_T_1_7Field = value;
                this.RaisePropertyChanged("Tr_perm_T_1_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_T_1_7Specified {
            get {
                return this.tr_perm_T_1_7FieldSpecified;
            }
            set {
                this.tr_perm_T_1_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_T_1_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_perm_T_2, Order=253.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=253)]
        public double Tr_perm_T_2 {
            get {
                return this.tr_perm_T_2Field;
            }
            set {
                this.tr_perm_T_2Field = value;
                this.RaisePropertyChanged("Tr_perm_T_2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_T_2Specified {
            get {
                return this.tr_perm_T_2FieldSpecified;
            }
            set {
                this.tr_perm_T_2FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_T_2Specified");
            }
        }
        
        /// <summary>
        /// Tr_perm_T_2_7, Order=254.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=254)]
        public double Tr_perm_T_2_7 {
            get {
                return this.tr_perm_T_2_7Field;
            }
            set {
                this.tr_perm_T_2_7Field = value;
                this.RaisePropertyChanged("Tr_perm_T_2_7");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_perm_T_2_7Specified {
            get {
                return this.tr_perm_T_2_7FieldSpecified;
            }
            set {
                this.tr_perm_T_2_7FieldSpecified = value;
                this.RaisePropertyChanged("Tr_perm_T_2_7Specified");
            }
        }
        
        /// <summary>
        /// Tr_t_N, Order=255.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=255)]
        public double Tr_t_N {
            get {
                return this.tr_t_NField;
            }
            set {
                this.tr_t_NField = value;
                this.RaisePropertyChanged("Tr_t_N");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_t_NSpecified {
            get {
                return this.tr_t_NFieldSpecified;
            }
            set {
                this.tr_t_NFieldSpecified = value;
                this.RaisePropertyChanged("Tr_t_NSpecified");
            }
        }
        
        /// <summary>
        /// Tr_z_ef (256) and Tr_z_g (257) close the Tr_ run. The next element is Type_c_R at 258.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=256)]
        public double Tr_z_ef {
            get {
                return this.tr_z_efField;
            }
            set {
                this.tr_z_efField = value;
                this.RaisePropertyChanged("Tr_z_ef");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_z_efSpecified {
            get {
                return this.tr_z_efFieldSpecified;
            }
            set {
                this.tr_z_efFieldSpecified = value;
                this.RaisePropertyChanged("Tr_z_efSpecified");
            }
        }
        
        /// <summary>
        /// Tr_z_g, Order=257.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=257)]
        public double Tr_z_g {
            get {
                return this.tr_z_gField;
            }
            set {
                this.tr_z_gField = value;
                this.RaisePropertyChanged("Tr_z_g");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Tr_z_gSpecified {
            get {
                return this.tr_z_gFieldSpecified;
            }
            set {
                this.tr_z_gFieldSpecified = value;
                this.RaisePropertyChanged("Tr_z_gSpecified");
            }
        }
        
        /// <summary>
        /// Type_c_R, Order=258. Its setter accepts any double, with no range or whole-number check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=258)]
        public double Type_c_R {
            get {
                return this.type_c_RField;
            }
            set {
                this.type_c_RField = value;
                this.RaisePropertyChanged("Type_c_R");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Type_c_RSpecified {
            get {
                return this.type_c_RFieldSpecified;
            }
            set {
                this.type_c_RFieldSpecified = value;
                this.RaisePropertyChanged("Type_c_RSpecified");
            }
        }
        
        /// <summary>
        /// V, Order=259. It is written as a one-letter element name because that is the property
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=259)]
        public double V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
                this.RaisePropertyChanged("V");
            }
        }
        
        /// <summary>
        /// VSpecified gates V. Setting V on its own, for example V = 0.0, writes nothing until this
        /// flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VSpecified {
            get {
                return this.vFieldSpecified;
            }
            set {
                this.vFieldSpecified = value;
                this.RaisePropertyChanged("VSpecified");
            }
        }
        
        /// <summary>
        /// V_pl_u, Order=260, starts the v_pl_ run, which ends with V_pl_z at 264.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=260)]
        public double V_pl_u {
            get {
                return this.v_pl_uField;
            }
            set {
                this.v_pl_uField = value;
                this.RaisePropertyChanged("V_pl_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V_pl_uSpecified {
            get {
                return this.v_pl_uFieldSpecified;
            }
            set {
                this.v_pl_uFieldSpecified = value;
                this.RaisePropertyChanged("V_pl_uSpecified");
            }
        }
        
        /// <summary>
        /// V_pl_v, Order=261.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=261)]
        public double V_pl_v {
            get {
                return this.v_pl_vField;
            }
            set {
                this.v_pl_vField = value;
                this.RaisePropertyChanged("V_pl_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V_pl_vSpecified {
            get {
                return this.v_pl_vFieldSpecified;
            }
            set {
                this.v_pl_vFieldSpecified = value;
                this.RaisePropertyChanged("V_pl_vSpecified");
            }
        }
        
        /// <summary>
        /// V_pl_y, Order=262.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=262)]
        public double V_pl_y {
            get {
                return this.v_pl_yField;
            }
            set {
                this.v_pl_yField = value;
                this.RaisePropertyChanged("V_pl_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V_pl_ySpecified {
            get {
                return this.v_pl_yFieldSpecified;
            }
            set {
                this.v_pl_yFieldSpecified = value;
                this.RaisePropertyChanged("V_pl_ySpecified");
            }
        }
        
        /// <summary>
        /// V_pl_y_S235, Order=263, is a separate element from V_pl_y with its own value and flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=263)]
        public double V_pl_y_S235 {
            get {
                return this.v_pl_y_S235Field;
            }
            set {
                this.v_pl_y_S235Field = value;
                this.RaisePropertyChanged("V_pl_y_S235");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V_pl_y_S235Specified {
            get {
                return this.v_pl_y_S235FieldSpecified;
            }
            set {
                this.v_pl_y_S235FieldSpecified = value;
                this.RaisePropertyChanged("V_pl_y_S235Specified");
            }
        }
        
        /// <summary>
        /// V_pl_z, Order=264, is the last value here. No V_pl_zSpecified property is declared
        /// alongside it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=264)]
        public double V_pl_z {
            get {
                return this.v_pl_zField;
            }
            // Like every other setter here, it stores the value and then raises the notification,
            // so listeners read the new value.
            set {
                this.v_pl_zField = value;
                this.RaisePropertyChanged("V_pl_z");
            }
        }
    }
}
