/*
 * Stores a group of numeric and text values as properties that XmlSerializer maps to XML elements
 * and back, and reports each assignment through RaisePropertyChanged for INotifyPropertyChanged
 * listeners. Most values are doubles paired with a bool ...Specified property. The serializer
 * writes a double's element only while its flag is true, and sets the flag when it reads that
 * element, so an absent value stays distinct from a real 0.0. Strings and the
 * time_dependent_properties array have no flag and are left out while null. The Order numbers, 102
 * to 158 here, fix the sequence in which elements are written.
 */
namespace Zennefen.WS.Rfem6.Model {
    public partial class cross_section : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// XmlIgnore keeps this flag itself out of the XML. XmlSerializer pairs it with
        /// emissions_members_length_emission only through the name pattern &lt;member&gt;Specified.
        /// The element is written only while the flag is true, and reading the element sets the
        /// flag to true. Renaming either member without the other breaks the pairing with no error,
        /// and the value element is then written unconditionally.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emissions_members_length_emissionSpecified {
            get {
                // Returns only the flag's own backing field and never looks at the paired number.
                // A flag of true with a stored 0.0 therefore still makes the serializer write a
                // zero-valued element.
                return this.emissions_members_length_emissionFieldSpecified;
            }
            set {
                // Only the flag changes here. Clearing it leaves the paired number in its own
                // field, so setting the flag true again later writes that earlier number, not
                // zero.
                this.emissions_members_length_emissionFieldSpecified = value;
                // The literal passed to RaisePropertyChanged has to equal the property name,
                // because INotifyPropertyChanged listeners such as bindings match on that string.
                // Renaming the property means updating the literal too. The event is raised on
                // every assignment, even when the value is unchanged, since no comparison comes
                // before it.
                this.RaisePropertyChanged("emissions_members_length_emissionSpecified");
            }
        }
        
        /// <summary>
        /// XmlSerializer writes elements by ascending Order, so this element follows every
        /// lower-numbered one and comes before Order 103. Once any member of a type uses Order,
        /// XmlSerializer demands it on every serialized member. A newly added element therefore
        /// needs its own number, or building a serializer for the type fails.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public double emissions_sum_emission {
            get {
                // A double cannot be null, so after reading XML that lacks this element the getter
                // yields the field's stored value, normally 0.0. Only
                // emissions_sum_emissionSpecified shows whether the number came from the document.
                return this.emissions_sum_emissionField;
            }
            set {
                // Storing the number leaves emissions_sum_emissionSpecified unchanged, so a caller
                // filling an object for output must set both. For example, assigning 3.2 while the
                // flag is still false writes no <emissions_sum_emission> element at all, even
                // though the getter returns 3.2.
                this.emissions_sum_emissionField = value;
                this.RaisePropertyChanged("emissions_sum_emission");
            }
        }
        
        /// <summary>
        /// XmlIgnore is needed on every flag in this class. Without it, XmlSerializer would try to
        /// write the public bool as an element of its own, and because Order is used on the other
        /// members, the missing Order on the flag would stop the serializer from being built.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emissions_sum_emissionSpecified {
            get {
                return this.emissions_sum_emissionFieldSpecified;
            }
            set {
                this.emissions_sum_emissionFieldSpecified = value;
                this.RaisePropertyChanged("emissions_sum_emissionSpecified");
            }
        }
        
        /// <summary>
        /// Form=Unqualified writes the element name without a namespace prefix, as plain
        /// &lt;emissions_emission_percentage&gt;, even when the enclosing element is
        /// namespace-qualified. A reader that expects a qualified name at this position will not
        /// match it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public double emissions_emission_percentage {
            get {
                return this.emissions_emission_percentageField;
            }
            set {
                // Any double is stored exactly as given, with no range check, so values below 0 or
                // above 100 pass straight through. XmlSerializer writes NaN and the infinities
                // through XmlConvert as NaN, INF and -INF.
                this.emissions_emission_percentageField = value;
                this.RaisePropertyChanged("emissions_emission_percentage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emissions_emission_percentageSpecified {
            get {
                return this.emissions_emission_percentageFieldSpecified;
            }
            set {
                // Like every flag here, this raises a notification separate from the value's own.
                // Marking a value present therefore costs two events, and a listener that reacts
                // to the value may still see the flag as false if the value is assigned first.
                this.emissions_emission_percentageFieldSpecified = value;
                this.RaisePropertyChanged("emissions_emission_percentageSpecified");
            }
        }
        
        /// <summary>
        /// Order 104 puts this element last of the emissions values, directly before the
        /// time_dependent_properties wrapper. The element name equals the property name because no
        /// ElementName is given, so renaming the C# property also renames the XML element that
        /// other readers see.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public double emissions_total_emission {
            get {
                return this.emissions_total_emissionField;
            }
            set {
                this.emissions_total_emissionField = value;
                this.RaisePropertyChanged("emissions_total_emission");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emissions_total_emissionSpecified {
            get {
                return this.emissions_total_emissionFieldSpecified;
            }
            set {
                this.emissions_total_emissionFieldSpecified = value;
                this.RaisePropertyChanged("emissions_total_emissionSpecified");
            }
        }
        
        /// <summary>
        /// XmlArray wraps all entries in one &lt;time_dependent_properties&gt; element, and
        /// XmlArrayItem names each entry &lt;item&gt;, also unqualified. With IsNullable=false on
        /// the items, a null entry is skipped when writing rather than written as an xsi:nil item,
        /// so the positions of later entries shift in the output.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public cross_section_time_dependent_properties_and_child_items[] time_dependent_properties {
            get {
                // Hands out the stored array itself, not a copy. Changing an entry through the
                // returned reference alters this object's state without raising any notification;
                // only assigning a whole array through the setter raises one.
                return this.time_dependent_propertiesField;
            }
            set {
                // The array has no Specified flag, so a null reference leaves the wrapper element
                // out when writing. The reference is stored directly, so later edits the caller
                // makes to that same array show up here.
                this.time_dependent_propertiesField = value;
                this.RaisePropertyChanged("time_dependent_properties");
            }
        }
        
        /// <summary>
        /// Worked case: with A = 12.5 and ASpecified = true, the serializer writes
        /// &lt;A&gt;12.5&lt;/A&gt; between the time_dependent_properties wrapper (Order 105) and
        /// A_c (Order 107). With ASpecified = false it writes nothing for A, although 12.5 stays
        /// stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public double A {
            get {
                return this.aField;
            }
            set {
                // The value is kept as given, with no rounding, unit conversion or range check, so
                // negative numbers and zero reach the XML unchanged.
                this.aField = value;
                this.RaisePropertyChanged("A");
            }
        }
        
        /// <summary>
        /// When XmlSerializer reads an &lt;A&gt; element, it assigns both A and this flag through
        /// their setters. Deserializing therefore raises notifications for both names, while a
        /// missing &lt;A&gt; causes neither setter to run.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified {
            get {
                return this.aFieldSpecified;
            }
            set {
                this.aFieldSpecified = value;
                this.RaisePropertyChanged("ASpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public double A_c {
            get {
                return this.a_cField;
            }
            set {
                this.a_cField = value;
                this.RaisePropertyChanged("A_c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_cSpecified {
            get {
                return this.a_cFieldSpecified;
            }
            set {
                this.a_cFieldSpecified = value;
                this.RaisePropertyChanged("A_cSpecified");
            }
        }
        
        /// <summary>
        /// Setting A_cellSpecified = true without ever assigning A_cell writes whatever the backing
        /// field holds. For a double left at its default, that produces
        /// &lt;A_cell&gt;0&lt;/A_cell&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public double A_cell {
            get {
                return this.a_cellField;
            }
            set {
                this.a_cellField = value;
                this.RaisePropertyChanged("A_cell");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_cellSpecified {
            get {
                return this.a_cellFieldSpecified;
            }
            set {
                this.a_cellFieldSpecified = value;
                this.RaisePropertyChanged("A_cellSpecified");
            }
        }
        
        /// <summary>
        /// On reading, the element text is parsed by XmlConvert rules, independent of the machine's
        /// culture. A comma decimal separator such as 1,5 is rejected, and writing always uses a
        /// period, as in 1.5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public double A_geom {
            get {
                return this.a_geomField;
            }
            set {
                this.a_geomField = value;
                this.RaisePropertyChanged("A_geom");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_geomSpecified {
            get {
                return this.a_geomFieldSpecified;
            }
            set {
                this.a_geomFieldSpecified = value;
                this.RaisePropertyChanged("A_geomSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public double A_m {
            get {
                return this.a_mField;
            }
            set {
                this.a_mField = value;
                this.RaisePropertyChanged("A_m");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_mSpecified {
            get {
                return this.a_mFieldSpecified;
            }
            set {
                this.a_mFieldSpecified = value;
                this.RaisePropertyChanged("A_mSpecified");
            }
        }
        
        /// <summary>
        /// XML element names are case-sensitive, so A_m_V and A_m are distinct elements. The
        /// capital V must be kept exactly when a document is produced by other means.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public double A_m_V {
            get {
                return this.a_m_VField;
            }
            set {
                this.a_m_VField = value;
                this.RaisePropertyChanged("A_m_V");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_m_VSpecified {
            get {
                return this.a_m_VFieldSpecified;
            }
            set {
                this.a_m_VFieldSpecified = value;
                this.RaisePropertyChanged("A_m_VSpecified");
            }
        }
        
        /// <summary>
        /// A_pl_u, A_pl_v, A_pl_y and A_pl_z take Orders 112 to 115 in that sequence. Each is
        /// stored and flagged on its own, and setting one neither reads nor updates the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public double A_pl_u {
            get {
                return this.a_pl_uField;
            }
            set {
                this.a_pl_uField = value;
                this.RaisePropertyChanged("A_pl_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_pl_uSpecified {
            get {
                return this.a_pl_uFieldSpecified;
            }
            set {
                this.a_pl_uFieldSpecified = value;
                this.RaisePropertyChanged("A_pl_uSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public double A_pl_v {
            get {
                return this.a_pl_vField;
            }
            set {
                this.a_pl_vField = value;
                this.RaisePropertyChanged("A_pl_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_pl_vSpecified {
            get {
                return this.a_pl_vFieldSpecified;
            }
            set {
                this.a_pl_vFieldSpecified = value;
                this.RaisePropertyChanged("A_pl_vSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public double A_pl_y {
            get {
                return this.a_pl_yField;
            }
            set {
                this.a_pl_yField = value;
                this.RaisePropertyChanged("A_pl_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_pl_ySpecified {
            get {
                return this.a_pl_yFieldSpecified;
            }
            set {
                this.a_pl_yFieldSpecified = value;
                this.RaisePropertyChanged("A_pl_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        public double A_pl_z {
            get {
                return this.a_pl_zField;
            }
            set {
                this.a_pl_zField = value;
                this.RaisePropertyChanged("A_pl_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_pl_zSpecified {
            get {
                return this.a_pl_zFieldSpecified;
            }
            set {
                this.a_pl_zFieldSpecified = value;
                this.RaisePropertyChanged("A_pl_zSpecified");
            }
        }
        
        /// <summary>
        /// A_u and A_v are stored apart from A_pl_u and A_pl_v above them. The u and v suffixes
        /// recur across groups, but no code here links one group to another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        public double A_u {
            get {
                return this.a_uField;
            }
            set {
                this.a_uField = value;
                this.RaisePropertyChanged("A_u");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_uSpecified {
            get {
                return this.a_uFieldSpecified;
            }
            set {
                this.a_uFieldSpecified = value;
                this.RaisePropertyChanged("A_uSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public double A_v {
            get {
                return this.a_vField;
            }
            set {
                this.a_vField = value;
                this.RaisePropertyChanged("A_v");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_vSpecified {
            get {
                return this.a_vFieldSpecified;
            }
            set {
                this.a_vFieldSpecified = value;
                this.RaisePropertyChanged("A_vSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public double A_v_y {
            get {
                return this.a_v_yField;
            }
            set {
                this.a_v_yField = value;
                this.RaisePropertyChanged("A_v_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_ySpecified {
            get {
                return this.a_v_yFieldSpecified;
            }
            set {
                this.a_v_yFieldSpecified = value;
                this.RaisePropertyChanged("A_v_ySpecified");
            }
        }
        
        /// <summary>
        /// The A_v_y variants that follow, with suffixes BS5950, CSAS16, EC9, IS800 and SIA263,
        /// plus A_v_yy_ADM, are independent stored values with their own flags. Nothing here
        /// derives one from A_v_y or from another, so each must be filled and flagged separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double A_v_y_BS5950 {
            get {
                return this.a_v_y_BS5950Field;
            }
            set {
                this.a_v_y_BS5950Field = value;
                this.RaisePropertyChanged("A_v_y_BS5950");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_y_BS5950Specified {
            get {
                return this.a_v_y_BS5950FieldSpecified;
            }
            set {
                this.a_v_y_BS5950FieldSpecified = value;
                this.RaisePropertyChanged("A_v_y_BS5950Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double A_v_y_CSAS16 {
            get {
                return this.a_v_y_CSAS16Field;
            }
            set {
                this.a_v_y_CSAS16Field = value;
                this.RaisePropertyChanged("A_v_y_CSAS16");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_y_CSAS16Specified {
            get {
                return this.a_v_y_CSAS16FieldSpecified;
            }
            set {
                this.a_v_y_CSAS16FieldSpecified = value;
                this.RaisePropertyChanged("A_v_y_CSAS16Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public double A_v_y_EC9 {
            get {
                return this.a_v_y_EC9Field;
            }
            set {
                this.a_v_y_EC9Field = value;
                this.RaisePropertyChanged("A_v_y_EC9");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_y_EC9Specified {
            get {
                return this.a_v_y_EC9FieldSpecified;
            }
            set {
                this.a_v_y_EC9FieldSpecified = value;
                this.RaisePropertyChanged("A_v_y_EC9Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public double A_v_y_IS800 {
            get {
                return this.a_v_y_IS800Field;
            }
            set {
                this.a_v_y_IS800Field = value;
                this.RaisePropertyChanged("A_v_y_IS800");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_y_IS800Specified {
            get {
                return this.a_v_y_IS800FieldSpecified;
            }
            set {
                this.a_v_y_IS800FieldSpecified = value;
                this.RaisePropertyChanged("A_v_y_IS800Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double A_v_y_SIA263 {
            get {
                return this.a_v_y_SIA263Field;
            }
            set {
                this.a_v_y_SIA263Field = value;
                this.RaisePropertyChanged("A_v_y_SIA263");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_y_SIA263Specified {
            get {
                return this.a_v_y_SIA263FieldSpecified;
            }
            set {
                this.a_v_y_SIA263FieldSpecified = value;
                this.RaisePropertyChanged("A_v_y_SIA263Specified");
            }
        }
        
        /// <summary>
        /// Note the doubled yy here and zz in A_v_zz_ADM: the element names use these spellings
        /// exactly. A document that writes A_v_y_ADM instead would not bind to this property, and
        /// XmlSerializer skips unknown elements on reading, so the value would be lost without an
        /// error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
        public double A_v_yy_ADM {
            get {
                return this.a_v_yy_ADMField;
            }
            set {
                this.a_v_yy_ADMField = value;
                this.RaisePropertyChanged("A_v_yy_ADM");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_yy_ADMSpecified {
            get {
                return this.a_v_yy_ADMFieldSpecified;
            }
            set {
                this.a_v_yy_ADMFieldSpecified = value;
                this.RaisePropertyChanged("A_v_yy_ADMSpecified");
            }
        }
        
        /// <summary>
        /// A_v_z and its suffixed variants repeat the A_v_y layout at Orders 125 to 131. The Orders
        /// in this class run consecutively, so inserting a variant in the middle means renumbering
        /// the members after it or using a number not yet taken.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public double A_v_z {
            get {
                return this.a_v_zField;
            }
            set {
                this.a_v_zField = value;
                this.RaisePropertyChanged("A_v_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_zSpecified {
            get {
                return this.a_v_zFieldSpecified;
            }
            set {
                this.a_v_zFieldSpecified = value;
                this.RaisePropertyChanged("A_v_zSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public double A_v_z_BS5950 {
            get {
                return this.a_v_z_BS5950Field;
            }
            set {
                this.a_v_z_BS5950Field = value;
                this.RaisePropertyChanged("A_v_z_BS5950");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_z_BS5950Specified {
            get {
                return this.a_v_z_BS5950FieldSpecified;
            }
            set {
                this.a_v_z_BS5950FieldSpecified = value;
                this.RaisePropertyChanged("A_v_z_BS5950Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public double A_v_z_CSAS16 {
            get {
                return this.a_v_z_CSAS16Field;
            }
            set {
                this.a_v_z_CSAS16Field = value;
                this.RaisePropertyChanged("A_v_z_CSAS16");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_z_CSAS16Specified {
            get {
                return this.a_v_z_CSAS16FieldSpecified;
            }
            set {
                this.a_v_z_CSAS16FieldSpecified = value;
                this.RaisePropertyChanged("A_v_z_CSAS16Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public double A_v_z_EC9 {
            get {
                return this.a_v_z_EC9Field;
            }
            set {
                this.a_v_z_EC9Field = value;
                this.RaisePropertyChanged("A_v_z_EC9");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_z_EC9Specified {
            get {
                return this.a_v_z_EC9FieldSpecified;
            }
            set {
                this.a_v_z_EC9FieldSpecified = value;
                this.RaisePropertyChanged("A_v_z_EC9Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public double A_v_z_IS800 {
            get {
                return this.a_v_z_IS800Field;
            }
            set {
                this.a_v_z_IS800Field = value;
                this.RaisePropertyChanged("A_v_z_IS800");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_z_IS800Specified {
            get {
                return this.a_v_z_IS800FieldSpecified;
            }
            set {
                this.a_v_z_IS800FieldSpecified = value;
                this.RaisePropertyChanged("A_v_z_IS800Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public double A_v_z_SIA263 {
            get {
                return this.a_v_z_SIA263Field;
            }
            set {
                this.a_v_z_SIA263Field = value;
                this.RaisePropertyChanged("A_v_z_SIA263");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_z_SIA263Specified {
            get {
                return this.a_v_z_SIA263FieldSpecified;
            }
            set {
                this.a_v_z_SIA263FieldSpecified = value;
                this.RaisePropertyChanged("A_v_z_SIA263Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public double A_v_zz_ADM {
            get {
                return this.a_v_zz_ADMField;
            }
            set {
                this.a_v_zz_ADMField = value;
                this.RaisePropertyChanged("A_v_zz_ADM");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_v_zz_ADMSpecified {
            get {
                return this.a_v_zz_ADMFieldSpecified;
            }
            set {
                this.a_v_zz_ADMFieldSpecified = value;
                this.RaisePropertyChanged("A_v_zz_ADMSpecified");
            }
        }
        
        /// <summary>
        /// A_w and its AISC, NBR8800 and AISI variants run through Orders 132 to 138. The y and z
        /// forms alternate with yy and zz spellings, and each spelling is its own element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
        public double A_w {
            get {
                return this.a_wField;
            }
            set {
                this.a_wField = value;
                this.RaisePropertyChanged("A_w");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_wSpecified {
            get {
                return this.a_wFieldSpecified;
            }
            set {
                this.a_wFieldSpecified = value;
                this.RaisePropertyChanged("A_wSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
        public double A_w_y_AISC {
            get {
                return this.a_w_y_AISCField;
            }
            set {
                this.a_w_y_AISCField = value;
                this.RaisePropertyChanged("A_w_y_AISC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_w_y_AISCSpecified {
            get {
                return this.a_w_y_AISCFieldSpecified;
            }
            set {
                this.a_w_y_AISCFieldSpecified = value;
                this.RaisePropertyChanged("A_w_y_AISCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
        public double A_w_y_NBR8800 {
            get {
                return this.a_w_y_NBR8800Field;
            }
            set {
                this.a_w_y_NBR8800Field = value;
                this.RaisePropertyChanged("A_w_y_NBR8800");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_w_y_NBR8800Specified {
            get {
                return this.a_w_y_NBR8800FieldSpecified;
            }
            set {
                this.a_w_y_NBR8800FieldSpecified = value;
                this.RaisePropertyChanged("A_w_y_NBR8800Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=135)]
        public double A_w_yy_AISI {
            get {
                return this.a_w_yy_AISIField;
            }
            set {
                this.a_w_yy_AISIField = value;
                this.RaisePropertyChanged("A_w_yy_AISI");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_w_yy_AISISpecified {
            get {
                return this.a_w_yy_AISIFieldSpecified;
            }
            set {
                this.a_w_yy_AISIFieldSpecified = value;
                this.RaisePropertyChanged("A_w_yy_AISISpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=136)]
        public double A_w_z_AISC {
            get {
                return this.a_w_z_AISCField;
            }
            set {
                this.a_w_z_AISCField = value;
                this.RaisePropertyChanged("A_w_z_AISC");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_w_z_AISCSpecified {
            get {
                return this.a_w_z_AISCFieldSpecified;
            }
            set {
                this.a_w_z_AISCFieldSpecified = value;
                this.RaisePropertyChanged("A_w_z_AISCSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
        public double A_w_z_NBR8800 {
            get {
                return this.a_w_z_NBR8800Field;
            }
            set {
                this.a_w_z_NBR8800Field = value;
                this.RaisePropertyChanged("A_w_z_NBR8800");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_w_z_NBR8800Specified {
            get {
                return this.a_w_z_NBR8800FieldSpecified;
            }
            set {
                this.a_w_z_NBR8800FieldSpecified = value;
                this.RaisePropertyChanged("A_w_z_NBR8800Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=138)]
        public double A_w_zz_AISI {
            get {
                return this.a_w_zz_AISIField;
            }
            set {
                this.a_w_zz_AISIField = value;
                this.RaisePropertyChanged("A_w_zz_AISI");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_w_zz_AISISpecified {
            get {
                return this.a_w_zz_AISIFieldSpecified;
            }
            set {
                this.a_w_zz_AISIFieldSpecified = value;
                this.RaisePropertyChanged("A_w_zz_AISISpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=139)]
        public double A_y {
            get {
                return this.a_yField;
            }
            set {
                this.a_yField = value;
                this.RaisePropertyChanged("A_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_ySpecified {
            get {
                return this.a_yFieldSpecified;
            }
            set {
                this.a_yFieldSpecified = value;
                this.RaisePropertyChanged("A_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        public double A_z {
            get {
                return this.a_zField;
            }
            set {
                this.a_zField = value;
                this.RaisePropertyChanged("A_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool A_zSpecified {
            get {
                return this.a_zFieldSpecified;
            }
            set {
                this.a_zFieldSpecified = value;
                this.RaisePropertyChanged("A_zSpecified");
            }
        }
        
        /// <summary>
        /// Ac_cp, at Order 141, closes the run of doubles whose names begin with A. Its element
        /// name begins with Ac, distinct from A_c at Order 107, and the two are stored and flagged
        /// independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=141)]
        public double Ac_cp {
            get {
                return this.ac_cpField;
            }
            set {
                this.ac_cpField = value;
                this.RaisePropertyChanged("Ac_cp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ac_cpSpecified {
            get {
                return this.ac_cpFieldSpecified;
            }
            set {
                this.ac_cpFieldSpecified = value;
                this.RaisePropertyChanged("Ac_cpSpecified");
            }
        }
        
        /// <summary>
        /// From here through BC_SIA263_z the values are strings with no Specified flag.
        /// XmlSerializer leaves an element out while its reference is null, but an empty string
        /// still produces an element. No check is made on the text stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=142)]
        public string BC_BS_y {
            get {
                return this.bC_BS_yField;
            }
            set {
                // Assigning null is how a caller removes this element from the output, since there
                // is no separate flag to clear. The notification still fires for the null
                // assignment.
                this.bC_BS_yField = value;
                this.RaisePropertyChanged("BC_BS_y");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=143)]
        public string BC_BS_z {
            get {
                return this.bC_BS_zField;
            }
            set {
                this.bC_BS_zField = value;
                this.RaisePropertyChanged("BC_BS_z");
            }
        }
        
        /// <summary>
        /// BC_EN_S460_y and BC_EN_S460_z (Orders 144 and 145) are written before BC_EN_y and
        /// BC_EN_z (146 and 147). The written sequence follows the Order numbers, not any grouping
        /// of the names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=144)]
        public string BC_EN_S460_y {
            get {
                return this.bC_EN_S460_yField;
            }
            set {
                this.bC_EN_S460_yField = value;
                this.RaisePropertyChanged("BC_EN_S460_y");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=145)]
        public string BC_EN_S460_z {
            get {
                return this.bC_EN_S460_zField;
            }
            set {
                this.bC_EN_S460_zField = value;
                this.RaisePropertyChanged("BC_EN_S460_z");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=146)]
        public string BC_EN_y {
            get {
                return this.bC_EN_yField;
            }
            set {
                this.bC_EN_yField = value;
                this.RaisePropertyChanged("BC_EN_y");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=147)]
        public string BC_EN_z {
            get {
                return this.bC_EN_zField;
            }
            set {
                this.bC_EN_zField = value;
                this.RaisePropertyChanged("BC_EN_z");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=148)]
        public string BC_IS800_y {
            get {
                return this.bC_IS800_yField;
            }
            set {
                this.bC_IS800_yField = value;
                this.RaisePropertyChanged("BC_IS800_y");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=149)]
        public string BC_IS800_z {
            get {
                return this.bC_IS800_zField;
            }
            set {
                this.bC_IS800_zField = value;
                this.RaisePropertyChanged("BC_IS800_z");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=150)]
        public string BC_SIA263_y {
            get {
                return this.bC_SIA263_yField;
            }
            set {
                this.bC_SIA263_yField = value;
                this.RaisePropertyChanged("BC_SIA263_y");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=151)]
        public string BC_SIA263_z {
            get {
                return this.bC_SIA263_zField;
            }
            set {
                this.bC_SIA263_zField = value;
                this.RaisePropertyChanged("BC_SIA263_z");
            }
        }
        
        /// <summary>
        /// BL returns to the double-plus-flag layout. Because string members sit among the doubles,
        /// code that walks the Specified flags to find present values must check the BC_ strings
        /// for null separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
        public double BL {
            get {
                return this.blField;
            }
            set {
                this.blField = value;
                this.RaisePropertyChanged("BL");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BLSpecified {
            get {
                return this.blFieldSpecified;
            }
            set {
                this.blFieldSpecified = value;
                this.RaisePropertyChanged("BLSpecified");
            }
        }
        
        /// <summary>
        /// Cr_b1 to Cr_b3 and Cr_f1 to Cr_f3 occupy Orders 153 to 158 in that sequence, so every b
        /// value is written before any f value. Assigning one never changes another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=153)]
        public double Cr_b1 {
            get {
                return this.cr_b1Field;
            }
            set {
                this.cr_b1Field = value;
                this.RaisePropertyChanged("Cr_b1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_b1Specified {
            get {
                return this.cr_b1FieldSpecified;
            }
            set {
                this.cr_b1FieldSpecified = value;
                this.RaisePropertyChanged("Cr_b1Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=154)]
        public double Cr_b2 {
            get {
                return this.cr_b2Field;
            }
            set {
                this.cr_b2Field = value;
                this.RaisePropertyChanged("Cr_b2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_b2Specified {
            get {
                return this.cr_b2FieldSpecified;
            }
            set {
                this.cr_b2FieldSpecified = value;
                this.RaisePropertyChanged("Cr_b2Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=155)]
        public double Cr_b3 {
            get {
                return this.cr_b3Field;
            }
            set {
                this.cr_b3Field = value;
                this.RaisePropertyChanged("Cr_b3");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_b3Specified {
            get {
                return this.cr_b3FieldSpecified;
            }
            set {
                this.cr_b3FieldSpecified = value;
                this.RaisePropertyChanged("Cr_b3Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=156)]
        public double Cr_f1 {
            get {
                return this.cr_f1Field;
            }
            set {
                this.cr_f1Field = value;
                this.RaisePropertyChanged("Cr_f1");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_f1Specified {
            get {
                return this.cr_f1FieldSpecified;
            }
            set {
                this.cr_f1FieldSpecified = value;
                this.RaisePropertyChanged("Cr_f1Specified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=157)]
        public double Cr_f2 {
            get {
                return this.cr_f2Field;
            }
            set {
                this.cr_f2Field = value;
                this.RaisePropertyChanged("Cr_f2");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cr_f2Specified {
            get {
                return this.cr_f2FieldSpecified;
            }
            set {
                this.cr_f2FieldSpecified = value;
                this.RaisePropertyChanged("Cr_f2Specified");
            }
        }
        
        /// <summary>
        /// Order 158 is the highest here, so Cr_f3 is written after every other element in this
        /// listing. A member added after it needs a number above 158 to keep that position.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=158)]
        public double Cr_f3 {
            get {
                return this.cr_f3Field;
            }
            set {
                this.cr_f3Field = value;
                this.RaisePropertyChanged("Cr_f3");
            }
        }
    }
}
