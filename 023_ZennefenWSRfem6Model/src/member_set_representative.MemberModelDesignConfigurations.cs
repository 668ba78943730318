/*
 * Carries member model settings of a member_set_representative as properties that XmlSerializer
 * reads and writes as unqualified child elements, ordered by the Order values 128 to 167. Apart
 * from one int array, each value is an int, double, bool or enum field paired with a bool flag,
 * exposed through a value property and an XmlIgnore'd ...Specified property. The serializer writes
 * an element only while its flag is true, and sets the flag when it reads the element. The int
 * array reaches XML only through a string property that joins its numbers with spaces and parses
 * them back. Each setter stores its value, then passes a property name to RaisePropertyChanged.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;

    public partial class member_set_representative : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Numbers behind both cover_min_right properties; null until a setter runs. Unlike the
        /// other fields it has no Specified flag. The string property's getter never returns null,
        /// so XmlSerializer writes this element even when the array is null or empty, as an empty
        /// element.
        /// </summary>
        private int[] member_model_concrete_cover_min_rightField;
        
        /// <summary>
        /// Defaults to 0, so on its own a 0 here cannot be told apart from a value that was never
        /// set or never read. The flag in the next field makes that distinction for the serializer.
        /// </summary>
        private int member_model_concrete_durabilityField;

        /// <summary>
        /// False by default, which keeps the durability element out of written XML until something
        /// sets member_model_concrete_durabilitySpecified to true. XmlSerializer sets it to true
        /// when it reads the element.
        /// </summary>
        private bool member_model_concrete_durabilityFieldSpecified;

        /// <summary>
        /// The top, bottom, left and right durability ints below each carry their own flag. No code
        /// in this class links them to the overall durability value above or to each other, so each
        /// must be set and flagged separately.
        /// </summary>
        private int member_model_concrete_durability_topField;

        private bool member_model_concrete_durability_topFieldSpecified;

        private int member_model_concrete_durability_bottomField;

        private bool member_model_concrete_durability_bottomFieldSpecified;

        private int member_model_concrete_durability_leftField;

        private bool member_model_concrete_durability_leftFieldSpecified;

        private int member_model_concrete_durability_rightField;

        private bool member_model_concrete_durability_rightFieldSpecified;

        /// <summary>
        /// Steel settings: three ints, each with a flag, serialized at Order 134 to 136.
        /// </summary>
        private int member_model_steel_boundary_conditionsField;

        private bool member_model_steel_boundary_conditionsFieldSpecified;

        private int member_model_steel_member_local_cross_section_reductionField;

        private bool member_model_steel_member_local_cross_section_reductionFieldSpecified;

        private int member_model_steel_member_transverse_weldField;

        private bool member_model_steel_member_transverse_weldFieldSpecified;

        /// <summary>
        /// Timber settings: four ints with flags at Order 137 to 140. Like every int here, their
        /// values are stored and written as given, with no range check.
        /// </summary>
        private int member_model_timber_service_classField;

        private bool member_model_timber_service_classFieldSpecified;

        private int member_model_timber_moisture_classField;

        private bool member_model_timber_moisture_classFieldSpecified;

        private int member_model_timber_service_conditionsField;

        private bool member_model_timber_service_conditionsFieldSpecified;

        private int member_model_timber_member_local_cross_section_reductionField;

        private bool member_model_timber_member_local_cross_section_reductionFieldSpecified;

        /// <summary>
        /// Aluminum settings mirror the steel trio of boundary conditions, local cross-section
        /// reduction and transverse weld at Order 141 to 143. They are stored apart from the steel
        /// ones.
        /// </summary>
        private int member_model_aluminum_boundary_conditionsField;

        private bool member_model_aluminum_boundary_conditionsFieldSpecified;

        private int member_model_aluminum_member_local_cross_section_reductionField;

        private bool member_model_aluminum_member_local_cross_section_reductionFieldSpecified;

        private int member_model_aluminum_member_transverse_weldField;

        private bool member_model_aluminum_member_transverse_weldFieldSpecified;

        /// <summary>
        /// A single int with its flag at Order 144, kept apart from the per-material design
        /// configurations that follow.
        /// </summary>
        private int member_model_stress_analysis_configurationField;

        private bool member_model_stress_analysis_configurationFieldSpecified;

        /// <summary>
        /// Twelve design configuration ints follow, each with its own flag: two for aluminum, four
        /// for concrete, three for steel and three for timber, at Order 145 to 156.
        /// </summary>
        private int member_model_member_aluminum_design_uls_configurationField;

        private bool member_model_member_aluminum_design_uls_configurationFieldSpecified;

        private int member_model_member_aluminum_design_sls_configurationField;

        private bool member_model_member_aluminum_design_sls_configurationFieldSpecified;

        private int member_model_member_concrete_design_uls_configurationField;

        private bool member_model_member_concrete_design_uls_configurationFieldSpecified;

        private int member_model_member_concrete_design_sls_configurationField;

        private bool member_model_member_concrete_design_sls_configurationFieldSpecified;

        private int member_model_member_concrete_design_fr_configurationField;

        private bool member_model_member_concrete_design_fr_configurationFieldSpecified;

        private int member_model_member_concrete_design_seismic_configurationField;

        private bool member_model_member_concrete_design_seismic_configurationFieldSpecified;

        private int member_model_member_steel_design_uls_configurationField;

        private bool member_model_member_steel_design_uls_configurationFieldSpecified;

        private int member_model_member_steel_design_sls_configurationField;

        private bool member_model_member_steel_design_sls_configurationFieldSpecified;

        private int member_model_member_steel_design_fr_configurationField;

        private bool member_model_member_steel_design_fr_configurationFieldSpecified;

        private int member_model_member_timber_design_uls_configurationField;

        private bool member_model_member_timber_design_uls_configurationFieldSpecified;

        private int member_model_member_timber_design_sls_configurationField;

        private bool member_model_member_timber_design_sls_configurationFieldSpecified;

        private int member_model_member_timber_design_fr_configurationField;

        private bool member_model_member_timber_design_fr_configurationFieldSpecified;

        /// <summary>
        /// Six doubles follow: an extension and slopes in y and z at each of the member start and
        /// end, at Order 157 to 162. They default to 0.0 and, like the ints, reach XML only while
        /// their flags are true.
        /// </summary>
        private double member_model_end_modifications_member_start_extensionField;

        private bool member_model_end_modifications_member_start_extensionFieldSpecified;

        private double member_model_end_modifications_member_start_slope_yField;

        private bool member_model_end_modifications_member_start_slope_yFieldSpecified;

        private double member_model_end_modifications_member_start_slope_zField;

        private bool member_model_end_modifications_member_start_slope_zFieldSpecified;

        private double member_model_end_modifications_member_end_extensionField;

        private bool member_model_end_modifications_member_end_extensionFieldSpecified;

        private double member_model_end_modifications_member_end_slope_yField;

        private bool member_model_end_modifications_member_end_slope_yFieldSpecified;

        private double member_model_end_modifications_member_end_slope_zField;

        private bool member_model_end_modifications_member_end_slope_zFieldSpecified;

        /// <summary>
        /// A bool with its own flag at Order 163. Nothing in this class computes it from the six
        /// end modification doubles, so setting those values leaves it unchanged, and it must be
        /// set on its own.
        /// </summary>
        private bool member_model_has_any_end_modificationsField;

        private bool member_model_has_any_end_modificationsFieldSpecified;

        /// <summary>
        /// Enum-typed field. Like any enum field it starts at the value whose underlying number is
        /// 0, so only its flag tells the serializer whether a direction was given.
        /// </summary>
        private member_set_representative_member_model_deflection_check_direction member_model_deflection_check_directionField;

        private bool member_model_deflection_check_directionFieldSpecified;

        /// <summary>
        /// Second enum field, with its own flag at Order 165, set independently of the direction
        /// above.
        /// </summary>
        private member_set_representative_member_model_deflection_check_displacement_reference member_model_deflection_check_displacement_referenceField;

        private bool member_model_deflection_check_displacement_referenceFieldSpecified;

        /// <summary>
        /// Two ints for the member start and end, at Order 166 and 167, the last elements in this
        /// block.
        /// </summary>
        private int member_model_design_support_on_member_startField;

        private bool member_model_design_support_on_member_startFieldSpecified;

        private int member_model_design_support_on_member_endField;

        private bool member_model_design_support_on_member_endFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("member_model_concrete_cover_min_right", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=128)]
        public string member_model_concrete_cover_min_right_string {
            // Produces the XML text of the array: its numbers joined by single spaces. For
            // example, {30, 40, 35} gives "30 40 35", while a null or empty array gives an empty
            // string.
            get {
                // Needed because the array is null until set; string.Join throws
                // ArgumentNullException on a null sequence.
                if ((this.member_model_concrete_cover_min_rightField != null)) {
                    // The Length check only splits off the empty case. Joining an empty array
                    // would also give an empty string, so both branches return the same text for
                    // it.
                    if ((this.member_model_concrete_cover_min_rightField.Length > 0)) {
                        // string.Join formats each int with the current culture, so a sign stays
                        // attached to its number. For example, {-5, 10} gives "-5 10", which the
                        // setter parses back to the same array.
                        return string.Join(" ", this.member_model_concrete_cover_min_rightField);
                    }
                    else {
                        return string.Empty;
                    }
                }
                // Null also ends here, so the serializer never gets null from this getter. A null
                // array therefore comes back from a write and a read as an empty array, not as
                // null.
                return string.Empty;
            }
            // XmlSerializer calls this with the element's text when reading, and code may call it
            // too. The text is split on single spaces, and every token that parses as an int is
            // kept in its original order.
            set {
                // Turns null into empty text so Split can run. That text yields one empty token,
                // which fails to parse, so the field ends as a zero-length array rather than null.
                if ((value == null)) {
                    value = string.Empty;
                }
                // A list collects the results because the number of tokens that will parse is not
                // known until the loop ends.
                System.Collections.Generic.List<int> listItems = new System.Collections.Generic.List<int>();
                // Only the space character separates tokens. For "30  x 40" the tokens are "30",
                // an empty one, "x" and "40"; the empty token and "x" fail to parse, giving {30,
                // 40}. Numbers separated by a tab or a line break stay in one token, which fails
                // as a whole and is dropped.
                foreach (string s in value.Split(' ')) {
                    int n;
                    // TryParse drops bad tokens without throwing. Letters, decimals such as "2.5"
                    // and numbers outside the int range such as "3000000000" are skipped, while a
                    // signed token such as "-5" is kept. Parsing follows the current culture's
                    // number format.
                    if (int.TryParse(s, out n)) {
                        // Duplicates are kept, so "5 5 3" gives {5, 5, 3}.
                        listItems.Add(n);
                    }
                }
                // Swaps in a new array. A caller still holding the previous array keeps it
                // unchanged.
                this.member_model_concrete_cover_min_rightField = listItems.ToArray();
                // Passes the name of the int array property, not of this string property, so
                // listeners get the same name from either setter.
                this.RaisePropertyChanged("member_model_concrete_cover_min_right");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_concrete_cover_min_right {
            // Hands back the stored array itself. Changing its elements therefore changes this
            // object without going through a setter and without a call to RaisePropertyChanged.
            get {
                return this.member_model_concrete_cover_min_rightField;
            }
            set {
                // Keeps the caller's array reference, null included. The string property then
                // writes its numbers, or an empty element for null.
                this.member_model_concrete_cover_min_rightField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_min_right");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=129)]
        public int member_model_concrete_durability {
            // Returns the stored int whether or not member_model_concrete_durabilitySpecified is
            // true. An unflagged value reads back as whatever was last set, or 0.
            get {
                return this.member_model_concrete_durabilityField;
            }
            set {
                // Storing a value does not touch the flag. For example, setting this to 2 while
                // the flag stays false means XmlSerializer writes no durability element, so
                // member_model_concrete_durabilitySpecified must be set to true as well.
                this.member_model_concrete_durabilityField = value;
                this.RaisePropertyChanged("member_model_concrete_durability");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_durabilitySpecified {
            // XmlIgnore keeps this flag out of the XML. XmlSerializer finds it by its name, the
            // value property's name plus Specified, a pattern every flag property in this class
            // follows.
            get {
                return this.member_model_concrete_durabilityFieldSpecified;
            }
            set {
                // Setting false while a value is stored keeps the value in memory but leaves its
                // element out of the next write.
                this.member_model_concrete_durabilityFieldSpecified = value;
                // Passes the flag's own name, ending in Specified, which differs from the name the
                // value setter passes.
                this.RaisePropertyChanged("member_model_concrete_durabilitySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=130)]
        public int member_model_concrete_durability_top {
            get {
                return this.member_model_concrete_durability_topField;
            }
            set {
                // Order 130 places this element right after the overall durability. The serializer
                // emits elements by these Order numbers, not by declaration order.
                this.member_model_concrete_durability_topField = value;
                this.RaisePropertyChanged("member_model_concrete_durability_top");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_durability_topSpecified {
            get {
                return this.member_model_concrete_durability_topFieldSpecified;
            }
            set {
                // Top flag only. The bottom, left and right sides each have their own flag, so
                // flagging one side writes just that side's element.
                this.member_model_concrete_durability_topFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_durability_topSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=131)]
        public int member_model_concrete_durability_bottom {
            get {
                return this.member_model_concrete_durability_bottomField;
            }
            set {
                // Bottom value. As with the other sides, no check ties it to the top or to the
                // overall durability.
                this.member_model_concrete_durability_bottomField = value;
                this.RaisePropertyChanged("member_model_concrete_durability_bottom");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_durability_bottomSpecified {
            get {
                return this.member_model_concrete_durability_bottomFieldSpecified;
            }
            set {
                // When XML holds a bottom element, reading it sets this flag to true. When the
                // element is absent, a new object keeps the flag false and the value 0.
                this.member_model_concrete_durability_bottomFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_durability_bottomSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=132)]
        public int member_model_concrete_durability_left {
            get {
                return this.member_model_concrete_durability_leftField;
            }
            set {
                // Left side value at Order 132; storing it does not flag it.
                this.member_model_concrete_durability_leftField = value;
                this.RaisePropertyChanged("member_model_concrete_durability_left");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_durability_leftSpecified {
            get {
                return this.member_model_concrete_durability_leftFieldSpecified;
            }
            set {
                // Left side flag; it controls only the Order 132 element.
                this.member_model_concrete_durability_leftFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_durability_leftSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=133)]
        public int member_model_concrete_durability_right {
            get {
                return this.member_model_concrete_durability_rightField;
            }
            set {
                // Right side value at Order 133, the last of the concrete durability elements.
                this.member_model_concrete_durability_rightField = value;
                this.RaisePropertyChanged("member_model_concrete_durability_right");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_durability_rightSpecified {
            get {
                return this.member_model_concrete_durability_rightFieldSpecified;
            }
            set {
                // Right side flag. With all four side flags false and the overall flag false, no
                // durability element is written at all.
                this.member_model_concrete_durability_rightFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_durability_rightSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=134)]
        public int member_model_steel_boundary_conditions {
            get {
                return this.member_model_steel_boundary_conditionsField;
            }
            set {
                // Steel boundary conditions value. It is stored as any int, with no lookup or
                // validation here.
                this.member_model_steel_boundary_conditionsField = value;
                this.RaisePropertyChanged("member_model_steel_boundary_conditions");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_steel_boundary_conditionsSpecified {
            get {
                return this.member_model_steel_boundary_conditionsFieldSpecified;
            }
            set {
                // Flag for the Order 134 element. XmlSerializer writes the value only while this
                // is true.
                this.member_model_steel_boundary_conditionsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_steel_boundary_conditionsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=135)]
        public int member_model_steel_member_local_cross_section_reduction {
            get {
                return this.member_model_steel_member_local_cross_section_reductionField;
            }
            set {
                // Steel local cross-section reduction. Its aluminum counterpart at Order 142 is a
                // separate field, so setting one leaves the other as it was.
                this.member_model_steel_member_local_cross_section_reductionField = value;
                this.RaisePropertyChanged("member_model_steel_member_local_cross_section_reduction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_steel_member_local_cross_section_reductionSpecified {
            get {
                return this.member_model_steel_member_local_cross_section_reductionFieldSpecified;
            }
            set {
                // The steel reduction flag is independent of the timber and aluminum reduction
                // flags.
                this.member_model_steel_member_local_cross_section_reductionFieldSpecified = value;
                this.RaisePropertyChanged("member_model_steel_member_local_cross_section_reductionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=136)]
        public int member_model_steel_member_transverse_weld {
            get {
                return this.member_model_steel_member_transverse_weldField;
            }
            set {
                // Steel transverse weld at Order 136. The aluminum transverse weld at Order 143 is
                // stored apart.
                this.member_model_steel_member_transverse_weldField = value;
                this.RaisePropertyChanged("member_model_steel_member_transverse_weld");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_steel_member_transverse_weldSpecified {
            get {
                return this.member_model_steel_member_transverse_weldFieldSpecified;
            }
            set {
                this.member_model_steel_member_transverse_weldFieldSpecified = value;
                this.RaisePropertyChanged("member_model_steel_member_transverse_weldSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=137)]
        public int member_model_timber_service_class {
            get {
                return this.member_model_timber_service_classField;
            }
            set {
                // Timber service class value, written at Order 137 when its flag is true.
                this.member_model_timber_service_classField = value;
                this.RaisePropertyChanged("member_model_timber_service_class");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_timber_service_classSpecified {
            get {
                return this.member_model_timber_service_classFieldSpecified;
            }
            set {
                // Reading a service class element sets this flag. A caller that builds the object
                // in code must set it for the value to be written.
                this.member_model_timber_service_classFieldSpecified = value;
                this.RaisePropertyChanged("member_model_timber_service_classSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=138)]
        public int member_model_timber_moisture_class {
            get {
                return this.member_model_timber_moisture_classField;
            }
            set {
                // Timber moisture class. It is kept separate from service class and service
                // conditions, with its own flag.
                this.member_model_timber_moisture_classField = value;
                this.RaisePropertyChanged("member_model_timber_moisture_class");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_timber_moisture_classSpecified {
            get {
                return this.member_model_timber_moisture_classFieldSpecified;
            }
            set {
                this.member_model_timber_moisture_classFieldSpecified = value;
                this.RaisePropertyChanged("member_model_timber_moisture_classSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=139)]
        public int member_model_timber_service_conditions {
            get {
                return this.member_model_timber_service_conditionsField;
            }
            set {
                // Timber service conditions at Order 139; no code here checks it against the
                // service or moisture class.
                this.member_model_timber_service_conditionsField = value;
                this.RaisePropertyChanged("member_model_timber_service_conditions");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_timber_service_conditionsSpecified {
            get {
                return this.member_model_timber_service_conditionsFieldSpecified;
            }
            set {
                this.member_model_timber_service_conditionsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_timber_service_conditionsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=140)]
        public int member_model_timber_member_local_cross_section_reduction {
            get {
                return this.member_model_timber_member_local_cross_section_reductionField;
            }
            set {
                // Timber local cross-section reduction at Order 140, alongside the steel and
                // aluminum reduction settings.
                this.member_model_timber_member_local_cross_section_reductionField = value;
                this.RaisePropertyChanged("member_model_timber_member_local_cross_section_reduction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_timber_member_local_cross_section_reductionSpecified {
            get {
                return this.member_model_timber_member_local_cross_section_reductionFieldSpecified;
            }
            set {
                this.member_model_timber_member_local_cross_section_reductionFieldSpecified = value;
                this.RaisePropertyChanged("member_model_timber_member_local_cross_section_reductionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=141)]
        public int member_model_aluminum_boundary_conditions {
            get {
                return this.member_model_aluminum_boundary_conditionsField;
            }
            set {
                // Aluminum boundary conditions at Order 141. The flag, not the value, decides
                // whether the element appears, so a stored 0 with the flag true is still written
                // as 0.
                this.member_model_aluminum_boundary_conditionsField = value;
                this.RaisePropertyChanged("member_model_aluminum_boundary_conditions");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_aluminum_boundary_conditionsSpecified {
            get {
                return this.member_model_aluminum_boundary_conditionsFieldSpecified;
            }
            set {
                this.member_model_aluminum_boundary_conditionsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_aluminum_boundary_conditionsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=142)]
        public int member_model_aluminum_member_local_cross_section_reduction {
            get {
                return this.member_model_aluminum_member_local_cross_section_reductionField;
            }
            set {
                // Aluminum local cross-section reduction at Order 142.
                this.member_model_aluminum_member_local_cross_section_reductionField = value;
                this.RaisePropertyChanged("member_model_aluminum_member_local_cross_section_reduction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_aluminum_member_local_cross_section_reductionSpecified {
            get {
                return this.member_model_aluminum_member_local_cross_section_reductionFieldSpecified;
            }
            set {
                this.member_model_aluminum_member_local_cross_section_reductionFieldSpecified = value;
                this.RaisePropertyChanged("member_model_aluminum_member_local_cross_section_reductionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=143)]
        public int member_model_aluminum_member_transverse_weld {
            get {
                return this.member_model_aluminum_member_transverse_weldField;
            }
            set {
                // Aluminum transverse weld at Order 143, the last aluminum member setting before
                // the configuration values.
                this.member_model_aluminum_member_transverse_weldField = value;
                this.RaisePropertyChanged("member_model_aluminum_member_transverse_weld");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_aluminum_member_transverse_weldSpecified {
            get {
                return this.member_model_aluminum_member_transverse_weldFieldSpecified;
            }
            set {
                this.member_model_aluminum_member_transverse_weldFieldSpecified = value;
                this.RaisePropertyChanged("member_model_aluminum_member_transverse_weldSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=144)]
        public int member_model_stress_analysis_configuration {
            get {
                return this.member_model_stress_analysis_configurationField;
            }
            set {
                // Stress analysis configuration at Order 144. A 0 is written only if its flag is
                // true.
                this.member_model_stress_analysis_configurationField = value;
                this.RaisePropertyChanged("member_model_stress_analysis_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_stress_analysis_configurationSpecified {
            get {
                return this.member_model_stress_analysis_configurationFieldSpecified;
            }
            set {
                // Flag for the stress analysis configuration. It does not affect any of the twelve
                // design configuration flags.
                this.member_model_stress_analysis_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_stress_analysis_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=145)]
        public int member_model_member_aluminum_design_uls_configuration {
            get {
                return this.member_model_member_aluminum_design_uls_configurationField;
            }
            set {
                // First of the twelve design configuration values. Each is written only while its
                // own flag is true, so flagging one configuration writes none of the others.
                this.member_model_member_aluminum_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_aluminum_design_uls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_aluminum_design_uls_configurationSpecified {
            get {
                return this.member_model_member_aluminum_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_aluminum_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_aluminum_design_uls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=146)]
        public int member_model_member_aluminum_design_sls_configuration {
            get {
                return this.member_model_member_aluminum_design_sls_configurationField;
            }
            set {
                // Aluminum sls configuration at Order 146, the second and last aluminum
                // configuration.
                this.member_model_member_aluminum_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_aluminum_design_sls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_aluminum_design_sls_configurationSpecified {
            get {
                return this.member_model_member_aluminum_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_aluminum_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_aluminum_design_sls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=147)]
        public int member_model_member_concrete_design_uls_configuration {
            get {
                return this.member_model_member_concrete_design_uls_configurationField;
            }
            set {
                // Concrete uls configuration at Order 147, the first of four concrete
                // configurations.
                this.member_model_member_concrete_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_uls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_concrete_design_uls_configurationSpecified {
            get {
                return this.member_model_member_concrete_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_concrete_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_uls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=148)]
        public int member_model_member_concrete_design_sls_configuration {
            get {
                return this.member_model_member_concrete_design_sls_configurationField;
            }
            set {
                // Concrete sls configuration at Order 148.
                this.member_model_member_concrete_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_sls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_concrete_design_sls_configurationSpecified {
            get {
                return this.member_model_member_concrete_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_concrete_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_sls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=149)]
        public int member_model_member_concrete_design_fr_configuration {
            get {
                return this.member_model_member_concrete_design_fr_configurationField;
            }
            set {
                // Concrete fr configuration at Order 149.
                this.member_model_member_concrete_design_fr_configurationField = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_fr_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_concrete_design_fr_configurationSpecified {
            get {
                return this.member_model_member_concrete_design_fr_configurationFieldSpecified;
            }
            set {
                this.member_model_member_concrete_design_fr_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_fr_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=150)]
        public int member_model_member_concrete_design_seismic_configuration {
            get {
                return this.member_model_member_concrete_design_seismic_configurationField;
            }
            set {
                // Concrete seismic configuration at Order 150. Steel and timber have no seismic
                // counterpart in this block.
                this.member_model_member_concrete_design_seismic_configurationField = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_seismic_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_concrete_design_seismic_configurationSpecified {
            get {
                return this.member_model_member_concrete_design_seismic_configurationFieldSpecified;
            }
            set {
                this.member_model_member_concrete_design_seismic_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_concrete_design_seismic_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=151)]
        public int member_model_member_steel_design_uls_configuration {
            get {
                return this.member_model_member_steel_design_uls_configurationField;
            }
            set {
                // Steel uls configuration at Order 151, the first of three steel configurations.
                this.member_model_member_steel_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_steel_design_uls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_steel_design_uls_configurationSpecified {
            get {
                return this.member_model_member_steel_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_steel_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_steel_design_uls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=152)]
        public int member_model_member_steel_design_sls_configuration {
            get {
                return this.member_model_member_steel_design_sls_configurationField;
            }
            set {
                // Steel sls configuration at Order 152.
                this.member_model_member_steel_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_steel_design_sls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_steel_design_sls_configurationSpecified {
            get {
                return this.member_model_member_steel_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_steel_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_steel_design_sls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=153)]
        public int member_model_member_steel_design_fr_configuration {
            get {
                return this.member_model_member_steel_design_fr_configurationField;
            }
            set {
                // Steel fr configuration at Order 153.
                this.member_model_member_steel_design_fr_configurationField = value;
                this.RaisePropertyChanged("member_model_member_steel_design_fr_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_steel_design_fr_configurationSpecified {
            get {
                return this.member_model_member_steel_design_fr_configurationFieldSpecified;
            }
            set {
                this.member_model_member_steel_design_fr_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_steel_design_fr_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=154)]
        public int member_model_member_timber_design_uls_configuration {
            get {
                return this.member_model_member_timber_design_uls_configurationField;
            }
            set {
                // Timber uls configuration at Order 154, the first of three timber configurations.
                this.member_model_member_timber_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_timber_design_uls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_timber_design_uls_configurationSpecified {
            get {
                return this.member_model_member_timber_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_timber_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_timber_design_uls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=155)]
        public int member_model_member_timber_design_sls_configuration {
            get {
                return this.member_model_member_timber_design_sls_configurationField;
            }
            set {
                // Timber sls configuration at Order 155.
                this.member_model_member_timber_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_model_member_timber_design_sls_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_timber_design_sls_configurationSpecified {
            get {
                return this.member_model_member_timber_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_model_member_timber_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_timber_design_sls_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=156)]
        public int member_model_member_timber_design_fr_configuration {
            get {
                return this.member_model_member_timber_design_fr_configurationField;
            }
            set {
                // Timber fr configuration at Order 156, the last of the twelve configurations.
                this.member_model_member_timber_design_fr_configurationField = value;
                this.RaisePropertyChanged("member_model_member_timber_design_fr_configuration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_timber_design_fr_configurationSpecified {
            get {
                return this.member_model_member_timber_design_fr_configurationFieldSpecified;
            }
            set {
                this.member_model_member_timber_design_fr_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_timber_design_fr_configurationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=157)]
        public double member_model_end_modifications_member_start_extension {
            // Returns the stored double. For a new object with its flag false this is 0.0, which
            // only the flag distinguishes from an explicit zero extension.
            get {
                return this.member_model_end_modifications_member_start_extensionField;
            }
            set {
                // Start extension. The double is stored exactly as given, including negative
                // values.
                this.member_model_end_modifications_member_start_extensionField = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_start_extension");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_end_modifications_member_start_extensionSpecified {
            get {
                return this.member_model_end_modifications_member_start_extensionFieldSpecified;
            }
            set {
                // Start extension flag. It is independent of
                // member_model_has_any_end_modificationsSpecified and of that bool's value.
                this.member_model_end_modifications_member_start_extensionFieldSpecified = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_start_extensionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=158)]
        public double member_model_end_modifications_member_start_slope_y {
            get {
                return this.member_model_end_modifications_member_start_slope_yField;
            }
            set {
                // Start slope in y at Order 158.
                this.member_model_end_modifications_member_start_slope_yField = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_start_slope_y");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_end_modifications_member_start_slope_ySpecified {
            get {
                return this.member_model_end_modifications_member_start_slope_yFieldSpecified;
            }
            set {
                this.member_model_end_modifications_member_start_slope_yFieldSpecified = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_start_slope_ySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=159)]
        public double member_model_end_modifications_member_start_slope_z {
            get {
                return this.member_model_end_modifications_member_start_slope_zField;
            }
            set {
                // Start slope in z at Order 159, the last start-end value.
                this.member_model_end_modifications_member_start_slope_zField = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_start_slope_z");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_end_modifications_member_start_slope_zSpecified {
            get {
                return this.member_model_end_modifications_member_start_slope_zFieldSpecified;
            }
            set {
                this.member_model_end_modifications_member_start_slope_zFieldSpecified = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_start_slope_zSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=160)]
        public double member_model_end_modifications_member_end_extension {
            get {
                return this.member_model_end_modifications_member_end_extensionField;
            }
            set {
                // End extension at Order 160, the counterpart of the start extension.
                this.member_model_end_modifications_member_end_extensionField = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_end_extension");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_end_modifications_member_end_extensionSpecified {
            get {
                return this.member_model_end_modifications_member_end_extensionFieldSpecified;
            }
            set {
                this.member_model_end_modifications_member_end_extensionFieldSpecified = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_end_extensionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=161)]
        public double member_model_end_modifications_member_end_slope_y {
            get {
                return this.member_model_end_modifications_member_end_slope_yField;
            }
            set {
                // End slope in y at Order 161.
                this.member_model_end_modifications_member_end_slope_yField = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_end_slope_y");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_end_modifications_member_end_slope_ySpecified {
            get {
                return this.member_model_end_modifications_member_end_slope_yFieldSpecified;
            }
            set {
                this.member_model_end_modifications_member_end_slope_yFieldSpecified = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_end_slope_ySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=162)]
        public double member_model_end_modifications_member_end_slope_z {
            get {
                return this.member_model_end_modifications_member_end_slope_zField;
            }
            set {
                // End slope in z at Order 162, the last of the six end modification doubles.
                this.member_model_end_modifications_member_end_slope_zField = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_end_slope_z");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_end_modifications_member_end_slope_zSpecified {
            get {
                return this.member_model_end_modifications_member_end_slope_zFieldSpecified;
            }
            set {
                // Flag for the end slope in z. As with every double here, clearing it keeps the
                // value in memory but omits the element.
                this.member_model_end_modifications_member_end_slope_zFieldSpecified = value;
                this.RaisePropertyChanged("member_model_end_modifications_member_end_slope_zSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=163)]
        public bool member_model_has_any_end_modifications {
            get {
                return this.member_model_has_any_end_modificationsField;
            }
            set {
                // Storing true here does not set any of the six end modification values or their
                // flags, and storing false does not clear them.
                this.member_model_has_any_end_modificationsField = value;
                this.RaisePropertyChanged("member_model_has_any_end_modifications");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_has_any_end_modificationsSpecified {
            get {
                return this.member_model_has_any_end_modificationsFieldSpecified;
            }
            set {
                // Because this is a bool flag for a bool value, a stored false is written as false
                // only while this flag is true. Otherwise the element is omitted.
                this.member_model_has_any_end_modificationsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_has_any_end_modificationsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=164)]
        public member_set_representative_member_model_deflection_check_direction member_model_deflection_check_direction {
            get {
                return this.member_model_deflection_check_directionField;
            }
            set {
                // XmlSerializer writes the enum as text taken from its member rather than as the
                // underlying number.
                this.member_model_deflection_check_directionField = value;
                this.RaisePropertyChanged("member_model_deflection_check_direction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_deflection_check_directionSpecified {
            get {
                return this.member_model_deflection_check_directionFieldSpecified;
            }
            set {
                // Direction flag. Setting the enum through the setter above leaves this flag
                // unchanged.
                this.member_model_deflection_check_directionFieldSpecified = value;
                this.RaisePropertyChanged("member_model_deflection_check_directionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=165)]
        public member_set_representative_member_model_deflection_check_displacement_reference member_model_deflection_check_displacement_reference {
            get {
                return this.member_model_deflection_check_displacement_referenceField;
            }
            set {
                // Displacement reference enum at Order 165, stored independently of the direction.
                this.member_model_deflection_check_displacement_referenceField = value;
                this.RaisePropertyChanged("member_model_deflection_check_displacement_reference");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_deflection_check_displacement_referenceSpecified {
            get {
                return this.member_model_deflection_check_displacement_referenceFieldSpecified;
            }
            set {
                // Displacement reference flag. Reading the element sets it, and writing omits the
                // element while it is false.
                this.member_model_deflection_check_displacement_referenceFieldSpecified = value;
                this.RaisePropertyChanged("member_model_deflection_check_displacement_referenceSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=166)]
        public int member_model_design_support_on_member_start {
            get {
                return this.member_model_design_support_on_member_startField;
            }
            set {
                // Design support at the member start, Order 166. It is stored as a plain int with
                // no check here.
                this.member_model_design_support_on_member_startField = value;
                this.RaisePropertyChanged("member_model_design_support_on_member_start");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_design_support_on_member_startSpecified {
            get {
                return this.member_model_design_support_on_member_startFieldSpecified;
            }
            set {
                // Flag for the start design support, separate from the end one.
                this.member_model_design_support_on_member_startFieldSpecified = value;
                this.RaisePropertyChanged("member_model_design_support_on_member_startSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=167)]
        public int member_model_design_support_on_member_end {
            get {
                return this.member_model_design_support_on_member_endField;
            }
            set {
                // Design support at the member end, Order 167, the highest Order value in this
                // block.
                this.member_model_design_support_on_member_endField = value;
                this.RaisePropertyChanged("member_model_design_support_on_member_end");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_design_support_on_member_endSpecified {
            get {
                return this.member_model_design_support_on_member_endFieldSpecified;
            }
            set {
                // Last flag of the block. When neither this flag nor the value is set, the element
                // is absent, and reading the XML back leaves the value at 0.
                this.member_model_design_support_on_member_endFieldSpecified = value;
                this.RaisePropertyChanged("member_model_design_support_on_member_endSpecified");
            }
        }
    }
}
