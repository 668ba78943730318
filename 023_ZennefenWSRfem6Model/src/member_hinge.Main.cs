/*
 * Holds member hinge settings as XML-bound data with change notification. Most values pair with a
 * bool flag named after them with Specified added and marked XmlIgnore. XmlSerializer writes the
 * value only while that flag is true and sets the flag when it reads the element, so callers must
 * set both. Every public setter here stores its value and then calls RaisePropertyChanged with the
 * property's name, whether or not the value changed. The serialized members here take Order 187 to
 * 211, fixing their place in the element sequence.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    // The main piece of member_hinge: the backing fields that the other pieces use, its class
    // attributes, the change notification that they raise, and the members that 103 maps and no other
    // piece holds.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge : object, INotifyPropertyChanged {
        
        /// <summary>
        /// Six blocks of twenty fields follow, for along x, y and z and around x, y and z, laid out
        /// alike. Each block holds ac_yield_minus and ac_yield_plus doubles, an acceptance-criteria
        /// switch, start and end values of their own types, and sorted and symmetric switches, all
        /// seven with flags. It also holds four unflagged color strings and two arrays.
        /// XmlSerializer handles only public members, so these private fields reach the XML only
        /// through public properties.
        /// </summary>
        private double diagram_along_x_ac_yield_minusField;
        private bool diagram_along_x_ac_yield_minusFieldSpecified;
        private double diagram_along_x_ac_yield_plusField;
        private bool diagram_along_x_ac_yield_plusFieldSpecified;
        /// <summary>
        /// The acceptance-criteria switch is a bool with a flag, so an explicit false can be told
        /// apart from a switch that was never set.
        /// </summary>
        private bool diagram_along_x_acceptance_criteria_activeField;
        private bool diagram_along_x_acceptance_criteria_activeFieldSpecified;
        /// <summary>
        /// The color table and the diagram table in each block are arrays with no Specified flag,
        /// unlike the scalar fields around them.
        /// </summary>
        private member_hinge_diagram_along_x_color_table_row[] diagram_along_x_color_tableField;
        /// <summary>
        /// start and end use their own per-direction types, and each pairs with a flag, so a
        /// default start or end is not written while its flag stays false.
        /// </summary>
        private member_hinge_diagram_along_x_end diagram_along_x_endField;
        private bool diagram_along_x_endFieldSpecified;
        /// <summary>
        /// is_sorted and symmetric are bools with flags. Without the flag, a false value and a
        /// value never set would look the same, since both hold false.
        /// </summary>
        private bool diagram_along_x_is_sortedField;
        private bool diagram_along_x_is_sortedFieldSpecified;
        /// <summary>
        /// The four color strings per block have no flag either, so null is the only unset state
        /// they can record.
        /// </summary>
        private string diagram_along_x_minus_color_oneField;
        private string diagram_along_x_minus_color_twoField;
        private string diagram_along_x_plus_color_oneField;
        private string diagram_along_x_plus_color_twoField;
        private member_hinge_diagram_along_x_start diagram_along_x_startField;
        private bool diagram_along_x_startFieldSpecified;
        private bool diagram_along_x_symmetricField;
        private bool diagram_along_x_symmetricFieldSpecified;
        private member_hinge_diagram_along_x_table_row[] diagram_along_x_tableField;
        private double diagram_along_y_ac_yield_minusField;
        private bool diagram_along_y_ac_yield_minusFieldSpecified;
        private double diagram_along_y_ac_yield_plusField;
        private bool diagram_along_y_ac_yield_plusFieldSpecified;
        private bool diagram_along_y_acceptance_criteria_activeField;
        private bool diagram_along_y_acceptance_criteria_activeFieldSpecified;
        private member_hinge_diagram_along_y_color_table_row[] diagram_along_y_color_tableField;
        private member_hinge_diagram_along_y_end diagram_along_y_endField;
        private bool diagram_along_y_endFieldSpecified;
        private bool diagram_along_y_is_sortedField;
        private bool diagram_along_y_is_sortedFieldSpecified;
        private string diagram_along_y_minus_color_oneField;
        private string diagram_along_y_minus_color_twoField;
        private string diagram_along_y_plus_color_oneField;
        private string diagram_along_y_plus_color_twoField;
        private member_hinge_diagram_along_y_start diagram_along_y_startField;
        private bool diagram_along_y_startFieldSpecified;
        private bool diagram_along_y_symmetricField;
        private bool diagram_along_y_symmetricFieldSpecified;
        private member_hinge_diagram_along_y_table_row[] diagram_along_y_tableField;
        /// <summary>
        /// Along z completes the three along blocks. Its fields differ from along x and y only in
        /// the z-specific element types of its arrays and of start and end.
        /// </summary>
        private double diagram_along_z_ac_yield_minusField;
        private bool diagram_along_z_ac_yield_minusFieldSpecified;
        private double diagram_along_z_ac_yield_plusField;
        private bool diagram_along_z_ac_yield_plusFieldSpecified;
        private bool diagram_along_z_acceptance_criteria_activeField;
        private bool diagram_along_z_acceptance_criteria_activeFieldSpecified;
        private member_hinge_diagram_along_z_color_table_row[] diagram_along_z_color_tableField;
        private member_hinge_diagram_along_z_end diagram_along_z_endField;
        private bool diagram_along_z_endFieldSpecified;
        private bool diagram_along_z_is_sortedField;
        private bool diagram_along_z_is_sortedFieldSpecified;
        private string diagram_along_z_minus_color_oneField;
        private string diagram_along_z_minus_color_twoField;
        private string diagram_along_z_plus_color_oneField;
        private string diagram_along_z_plus_color_twoField;
        private member_hinge_diagram_along_z_start diagram_along_z_startField;
        private bool diagram_along_z_startFieldSpecified;
        private bool diagram_along_z_symmetricField;
        private bool diagram_along_z_symmetricFieldSpecified;
        private member_hinge_diagram_along_z_table_row[] diagram_along_z_tableField;
        /// <summary>
        /// The around blocks use the same twenty-field layout as the along blocks, with around_x,
        /// around_y and around_z element types.
        /// </summary>
        private double diagram_around_x_ac_yield_minusField;
        private bool diagram_around_x_ac_yield_minusFieldSpecified;
        private double diagram_around_x_ac_yield_plusField;
        private bool diagram_around_x_ac_yield_plusFieldSpecified;
        private bool diagram_around_x_acceptance_criteria_activeField;
        private bool diagram_around_x_acceptance_criteria_activeFieldSpecified;
        private member_hinge_diagram_around_x_color_table_row[] diagram_around_x_color_tableField;
        private member_hinge_diagram_around_x_end diagram_around_x_endField;
        private bool diagram_around_x_endFieldSpecified;
        private bool diagram_around_x_is_sortedField;
        private bool diagram_around_x_is_sortedFieldSpecified;
        private string diagram_around_x_minus_color_oneField;
        private string diagram_around_x_minus_color_twoField;
        private string diagram_around_x_plus_color_oneField;
        private string diagram_around_x_plus_color_twoField;
        private member_hinge_diagram_around_x_start diagram_around_x_startField;
        private bool diagram_around_x_startFieldSpecified;
        private bool diagram_around_x_symmetricField;
        private bool diagram_around_x_symmetricFieldSpecified;
        private member_hinge_diagram_around_x_table_row[] diagram_around_x_tableField;
        private double diagram_around_y_ac_yield_minusField;
        private bool diagram_around_y_ac_yield_minusFieldSpecified;
        private double diagram_around_y_ac_yield_plusField;
        private bool diagram_around_y_ac_yield_plusFieldSpecified;
        private bool diagram_around_y_acceptance_criteria_activeField;
        private bool diagram_around_y_acceptance_criteria_activeFieldSpecified;
        private member_hinge_diagram_around_y_color_table_row[] diagram_around_y_color_tableField;
        private member_hinge_diagram_around_y_end diagram_around_y_endField;
        private bool diagram_around_y_endFieldSpecified;
        private bool diagram_around_y_is_sortedField;
        private bool diagram_around_y_is_sortedFieldSpecified;
        private string diagram_around_y_minus_color_oneField;
        private string diagram_around_y_minus_color_twoField;
        private string diagram_around_y_plus_color_oneField;
        private string diagram_around_y_plus_color_twoField;
        private member_hinge_diagram_around_y_start diagram_around_y_startField;
        private bool diagram_around_y_startFieldSpecified;
        private bool diagram_around_y_symmetricField;
        private bool diagram_around_y_symmetricFieldSpecified;
        private member_hinge_diagram_around_y_table_row[] diagram_around_y_tableField;
        private double diagram_around_z_ac_yield_minusField;
        private bool diagram_around_z_ac_yield_minusFieldSpecified;
        private double diagram_around_z_ac_yield_plusField;
        private bool diagram_around_z_ac_yield_plusFieldSpecified;
        private bool diagram_around_z_acceptance_criteria_activeField;
        private bool diagram_around_z_acceptance_criteria_activeFieldSpecified;
        private member_hinge_diagram_around_z_color_table_row[] diagram_around_z_color_tableField;
        private member_hinge_diagram_around_z_end diagram_around_z_endField;
        private bool diagram_around_z_endFieldSpecified;
        private bool diagram_around_z_is_sortedField;
        private bool diagram_around_z_is_sortedFieldSpecified;
        private string diagram_around_z_minus_color_oneField;
        private string diagram_around_z_minus_color_twoField;
        private string diagram_around_z_plus_color_oneField;
        private string diagram_around_z_plus_color_twoField;
        private member_hinge_diagram_around_z_start diagram_around_z_startField;
        private bool diagram_around_z_startFieldSpecified;
        private bool diagram_around_z_symmetricField;
        private bool diagram_around_z_symmetricFieldSpecified;
        private member_hinge_diagram_around_z_table_row[] diagram_around_z_tableField;
        /// <summary>
        /// Partial-activity slippage values come in negative and positive pairs for each of the six
        /// directions, every double with its own flag. Around y and around z also carry negative
        /// and positive moment doubles with flags.
        /// </summary>
        private double partial_activity_along_x_negative_slippageField;
        private bool partial_activity_along_x_negative_slippageFieldSpecified;
        private double partial_activity_along_x_positive_slippageField;
        private bool partial_activity_along_x_positive_slippageFieldSpecified;
        private double partial_activity_along_y_negative_slippageField;
        private bool partial_activity_along_y_negative_slippageFieldSpecified;
        private double partial_activity_along_y_positive_slippageField;
        private bool partial_activity_along_y_positive_slippageFieldSpecified;
        private double partial_activity_along_z_negative_slippageField;
        private bool partial_activity_along_z_negative_slippageFieldSpecified;
        private double partial_activity_along_z_positive_slippageField;
        private bool partial_activity_along_z_positive_slippageFieldSpecified;
        private bool partial_activity_around_x_negative_momentFieldSpecified;
        private double partial_activity_around_x_negative_slippageField;
        private bool partial_activity_around_x_negative_slippageFieldSpecified;
        private double partial_activity_around_x_positive_momentField;
        private bool partial_activity_around_x_positive_momentFieldSpecified;
        private double partial_activity_around_x_positive_slippageField;
        private bool partial_activity_around_x_positive_slippageFieldSpecified;
        private double partial_activity_around_y_negative_momentField;
        private bool partial_activity_around_y_negative_momentFieldSpecified;
        private double partial_activity_around_y_negative_slippageField;
        private bool partial_activity_around_y_negative_slippageFieldSpecified;
        private double partial_activity_around_y_positive_momentField;
        private bool partial_activity_around_y_positive_momentFieldSpecified;
        private double partial_activity_around_y_positive_slippageField;
        private bool partial_activity_around_y_positive_slippageFieldSpecified;
        private double partial_activity_around_z_negative_momentField;
        private bool partial_activity_around_z_negative_momentFieldSpecified;
        private double partial_activity_around_z_negative_slippageField;
        private bool partial_activity_around_z_negative_slippageFieldSpecified;
        private double partial_activity_around_z_positive_momentField;
        private bool partial_activity_around_z_positive_momentFieldSpecified;
        private double partial_activity_around_z_positive_slippageField;
        private bool partial_activity_around_z_positive_slippageFieldSpecified;
        /// <summary>
        /// The plastic diagram tables exist only along x, y and z, one array each, and have no
        /// flag.
        /// </summary>
        private member_hinge_plastic_diagram_along_x_table_row[] plastic_diagram_along_x_tableField;
        private member_hinge_plastic_diagram_along_y_table_row[] plastic_diagram_along_y_tableField;
        private member_hinge_plastic_diagram_along_z_table_row[] plastic_diagram_along_z_tableField;
        /// <summary>
        /// Each of the three axial releases, n, vy and vz, is a double plus a nonlinearity value of
        /// its own type, every one with a flag. The release value and its nonlinearity can
        /// therefore be sent separately.
        /// </summary>
        private double axial_release_nField;
        private bool axial_release_nFieldSpecified;
        /// <summary>
        /// The nonlinearity fields use a separate type per release, so the n, vy and vz
        /// nonlinearities cannot be assigned to each other's fields.
        /// </summary>
        private member_hinge_axial_release_n_nonlinearity axial_release_n_nonlinearityField;
        private bool axial_release_n_nonlinearityFieldSpecified;
        private double axial_release_vyField;
        private bool axial_release_vyFieldSpecified;
        private member_hinge_axial_release_vy_nonlinearity axial_release_vy_nonlinearityField;
        private bool axial_release_vy_nonlinearityFieldSpecified;
        private double axial_release_vzField;
        private bool axial_release_vzFieldSpecified;
        private member_hinge_axial_release_vz_nonlinearity axial_release_vz_nonlinearityField;
        private bool axial_release_vz_nonlinearityFieldSpecified;
        /// <summary>
        /// comment and coordinate_system are strings with no flag.
        /// </summary>
        private string commentField;
        private string coordinate_systemField;
        /// <summary>
        /// There is one friction coefficient per axis, each a double with its own flag.
        /// </summary>
        private double friction_coefficient_xField;
        private bool friction_coefficient_xFieldSpecified;
        private double friction_coefficient_yField;
        private bool friction_coefficient_yFieldSpecified;
        private double friction_coefficient_zField;
        private bool friction_coefficient_zFieldSpecified;
        /// <summary>
        /// The moment releases mt, my and mz mirror the axial releases: a double plus a
        /// nonlinearity value, each flagged.
        /// </summary>
        private double moment_release_mtField;
        private bool moment_release_mtFieldSpecified;
        private member_hinge_moment_release_mt_nonlinearity moment_release_mt_nonlinearityField;
        private bool moment_release_mt_nonlinearityFieldSpecified;
        private double moment_release_myField;
        private bool moment_release_myFieldSpecified;
        private member_hinge_moment_release_my_nonlinearity moment_release_my_nonlinearityField;
        private bool moment_release_my_nonlinearityFieldSpecified;
        private double moment_release_mzField;
        private bool moment_release_mzFieldSpecified;
        private member_hinge_moment_release_mz_nonlinearity moment_release_mz_nonlinearityField;
        private bool moment_release_mz_nonlinearityFieldSpecified;
        /// <summary>
        /// no is a plain int with no flag, so it is written on every serialization, as 0 if never
        /// set.
        /// </summary>
        private int noField;
        /// <summary>
        /// Six scissor direction switches and an enabled switch follow, every one a bool with a
        /// flag, since a bool alone cannot tell false from unset.
        /// </summary>
        private bool scissor_type_of_hinge_direction_along_xField;
        private bool scissor_type_of_hinge_direction_along_xFieldSpecified;
        private bool scissor_type_of_hinge_direction_along_yField;
        private bool scissor_type_of_hinge_direction_along_yFieldSpecified;
        private bool scissor_type_of_hinge_direction_along_zField;
        private bool scissor_type_of_hinge_direction_along_zFieldSpecified;
        private bool scissor_type_of_hinge_direction_around_xField;
        private bool scissor_type_of_hinge_direction_around_xFieldSpecified;
        private bool scissor_type_of_hinge_direction_around_yField;
        private bool scissor_type_of_hinge_direction_around_yFieldSpecified;
        private bool scissor_type_of_hinge_direction_around_zField;
        private bool scissor_type_of_hinge_direction_around_zFieldSpecified;
        private bool scissor_type_of_hinge_enabledField;
        private bool scissor_type_of_hinge_enabledFieldSpecified;
        
        /// <summary>
        /// axial_release_n takes Order 187, the lowest here, and the following members step up by
        /// one to 211 with no gaps. XmlSerializer writes elements in ascending Order and requires
        /// an Order on each serialized member once any member has one.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=187)]
        public double axial_release_n {
            get { return this.axial_release_nField; }
            // Storing a value raises PropertyChanged but leaves axial_release_nSpecified as it
            // was. On a new instance, assigning 2.5 here alone still leaves the release out of the
            // XML until the flag is set too.
            set { this.axial_release_nField = value; this.RaisePropertyChanged("axial_release_n"); }
        }
        
        /// <summary>
        /// When reading, XmlSerializer sets this flag to true if an axial_release_n element is
        /// present. When writing, a false flag skips the element. XmlIgnore keeps the flag itself
        /// out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool axial_release_nSpecified {
            get { return this.axial_release_nFieldSpecified; }
            set { this.axial_release_nFieldSpecified = value; this.RaisePropertyChanged("axial_release_nSpecified"); }
        }
        
        /// <summary>
        /// The nonlinearity has its own flag, separate from the release value's flag. The XML can
        /// therefore hold the release value with or without its nonlinearity, or the nonlinearity
        /// alone.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=188)]
        public member_hinge_axial_release_n_nonlinearity axial_release_n_nonlinearity {
            get { return this.axial_release_n_nonlinearityField; }
            // Example: setting axial_release_n_nonlinearity and its flag while
            // axial_release_nSpecified stays false writes only the nonlinearity element, at Order
            // 188. No axial_release_n element is written before it.
            set { this.axial_release_n_nonlinearityField = value; this.RaisePropertyChanged("axial_release_n_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool axial_release_n_nonlinearitySpecified {
            get { return this.axial_release_n_nonlinearityFieldSpecified; }
            set { this.axial_release_n_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("axial_release_n_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// axial_release_vy and its nonlinearity mirror the n pair at Orders 189 and 190. Each
        /// setter raises its own property name, so a listener can tell which of the six axial
        /// values changed.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=189)]
        public double axial_release_vy {
            get { return this.axial_release_vyField; }
            set { this.axial_release_vyField = value; this.RaisePropertyChanged("axial_release_vy"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vySpecified {
            get { return this.axial_release_vyFieldSpecified; }
            set { this.axial_release_vyFieldSpecified = value; this.RaisePropertyChanged("axial_release_vySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=190)]
        public member_hinge_axial_release_vy_nonlinearity axial_release_vy_nonlinearity {
            get { return this.axial_release_vy_nonlinearityField; }
            set { this.axial_release_vy_nonlinearityField = value; this.RaisePropertyChanged("axial_release_vy_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vy_nonlinearitySpecified {
            get { return this.axial_release_vy_nonlinearityFieldSpecified; }
            set { this.axial_release_vy_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("axial_release_vy_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=191)]
        public double axial_release_vz {
            get { return this.axial_release_vzField; }
            set { this.axial_release_vzField = value; this.RaisePropertyChanged("axial_release_vz"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vzSpecified {
            get { return this.axial_release_vzFieldSpecified; }
            set { this.axial_release_vzFieldSpecified = value; this.RaisePropertyChanged("axial_release_vzSpecified"); }
        }
        
        /// <summary>
        /// The vz nonlinearity closes the axial group at Order 192; the comment element follows at
        /// 193.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=192)]
        public member_hinge_axial_release_vz_nonlinearity axial_release_vz_nonlinearity {
            get { return this.axial_release_vz_nonlinearityField; }
            set { this.axial_release_vz_nonlinearityField = value; this.RaisePropertyChanged("axial_release_vz_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool axial_release_vz_nonlinearitySpecified {
            get { return this.axial_release_vz_nonlinearityFieldSpecified; }
            set { this.axial_release_vz_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("axial_release_vz_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// comment has no flag. XmlSerializer omits the element while the string is null and writes
        /// it otherwise, an empty string included.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=193)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; this.RaisePropertyChanged("comment"); }
        }
        
        /// <summary>
        /// coordinate_system is a plain string sent as stored; nothing here checks its content.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=194)]
        public string coordinate_system {
            get { return this.coordinate_systemField; }
            set { this.coordinate_systemField = value; this.RaisePropertyChanged("coordinate_system"); }
        }
        
        /// <summary>
        /// Each friction coefficient is sent only while its own flag is true, so x, y and z can be
        /// supplied independently. A reader that receives only friction_coefficient_y finds the x
        /// and z flags false.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=195)]
        public double friction_coefficient_x {
            get { return this.friction_coefficient_xField; }
            set { this.friction_coefficient_xField = value; this.RaisePropertyChanged("friction_coefficient_x"); }
        }
        
        /// <summary>
        /// Reading XML that lacks friction_coefficient_x leaves this flag false and the coefficient
        /// at 0 on a new instance. The flag, not the 0, marks the value as absent.
        /// </summary>
        [XmlIgnore]
        public bool friction_coefficient_xSpecified {
            get { return this.friction_coefficient_xFieldSpecified; }
            set { this.friction_coefficient_xFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_xSpecified"); }
        }
        
        /// <summary>
        /// Setting friction_coefficient_y alone raises one PropertyChanged event but sends nothing
        /// unless friction_coefficient_ySpecified is also true.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=196)]
        public double friction_coefficient_y {
            get { return this.friction_coefficient_yField; }
            set { this.friction_coefficient_yField = value; this.RaisePropertyChanged("friction_coefficient_y"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_ySpecified {
            get { return this.friction_coefficient_yFieldSpecified; }
            set { this.friction_coefficient_yFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=197)]
        public double friction_coefficient_z {
            get { return this.friction_coefficient_zField; }
            set { this.friction_coefficient_zField = value; this.RaisePropertyChanged("friction_coefficient_z"); }
        }
        
        [XmlIgnore]
        public bool friction_coefficient_zSpecified {
            get { return this.friction_coefficient_zFieldSpecified; }
            set { this.friction_coefficient_zFieldSpecified = value; this.RaisePropertyChanged("friction_coefficient_zSpecified"); }
        }
        
        /// <summary>
        /// The moment releases take Orders 198 to 203, alternating value and nonlinearity for mt,
        /// my and mz, each with a flag of its own.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=198)]
        public double moment_release_mt {
            get { return this.moment_release_mtField; }
            set { this.moment_release_mtField = value; this.RaisePropertyChanged("moment_release_mt"); }
        }
        
        /// <summary>
        /// Clearing this flag keeps the stored moment_release_mt but drops the element from the
        /// next serialization. Setting the flag again resends the old number.
        /// </summary>
        [XmlIgnore]
        public bool moment_release_mtSpecified {
            get { return this.moment_release_mtFieldSpecified; }
            set { this.moment_release_mtFieldSpecified = value; this.RaisePropertyChanged("moment_release_mtSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=199)]
        public member_hinge_moment_release_mt_nonlinearity moment_release_mt_nonlinearity {
            get { return this.moment_release_mt_nonlinearityField; }
            set { this.moment_release_mt_nonlinearityField = value; this.RaisePropertyChanged("moment_release_mt_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mt_nonlinearitySpecified {
            get { return this.moment_release_mt_nonlinearityFieldSpecified; }
            set { this.moment_release_mt_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("moment_release_mt_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// my sits at Order 200, between the mt nonlinearity at 199 and its own nonlinearity at
        /// 201.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=200)]
        public double moment_release_my {
            get { return this.moment_release_myField; }
            set { this.moment_release_myField = value; this.RaisePropertyChanged("moment_release_my"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mySpecified {
            get { return this.moment_release_myFieldSpecified; }
            set { this.moment_release_myFieldSpecified = value; this.RaisePropertyChanged("moment_release_mySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=201)]
        public member_hinge_moment_release_my_nonlinearity moment_release_my_nonlinearity {
            get { return this.moment_release_my_nonlinearityField; }
            set { this.moment_release_my_nonlinearityField = value; this.RaisePropertyChanged("moment_release_my_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool moment_release_my_nonlinearitySpecified {
            get { return this.moment_release_my_nonlinearityFieldSpecified; }
            set { this.moment_release_my_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("moment_release_my_nonlinearitySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=202)]
        public double moment_release_mz {
            get { return this.moment_release_mzField; }
            set { this.moment_release_mzField = value; this.RaisePropertyChanged("moment_release_mz"); }
        }
        
        /// <summary>
        /// With moment_release_mzSpecified false, only the Order 202 element is skipped. The mz
        /// nonlinearity at 203 is still written when its own flag is true.
        /// </summary>
        [XmlIgnore]
        public bool moment_release_mzSpecified {
            get { return this.moment_release_mzFieldSpecified; }
            set { this.moment_release_mzFieldSpecified = value; this.RaisePropertyChanged("moment_release_mzSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=203)]
        public member_hinge_moment_release_mz_nonlinearity moment_release_mz_nonlinearity {
            get { return this.moment_release_mz_nonlinearityField; }
            set { this.moment_release_mz_nonlinearityField = value; this.RaisePropertyChanged("moment_release_mz_nonlinearity"); }
        }
        
        [XmlIgnore]
        public bool moment_release_mz_nonlinearitySpecified {
            get { return this.moment_release_mz_nonlinearityFieldSpecified; }
            set { this.moment_release_mz_nonlinearityFieldSpecified = value; this.RaisePropertyChanged("moment_release_mz_nonlinearitySpecified"); }
        }
        
        /// <summary>
        /// no, at Order 204, has no flag and is written every time. Listeners get "no" as the
        /// property name on each set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=204)]
        public int no {
            get { return this.noField; }
            set { this.noField = value; this.RaisePropertyChanged("no"); }
        }
        
        /// <summary>
        /// Example: scissor_type_of_hinge_direction_along_x = false with its flag true writes the
        /// element holding false. The same value with the flag false writes nothing, so a reader
        /// can tell an explicit false from an unset switch.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=205)]
        public bool scissor_type_of_hinge_direction_along_x {
            get { return this.scissor_type_of_hinge_direction_along_xField; }
            set { this.scissor_type_of_hinge_direction_along_xField = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_along_x"); }
        }
        
        [XmlIgnore]
        public bool scissor_type_of_hinge_direction_along_xSpecified {
            get { return this.scissor_type_of_hinge_direction_along_xFieldSpecified; }
            set { this.scissor_type_of_hinge_direction_along_xFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_along_xSpecified"); }
        }
        
        /// <summary>
        /// The direction switches are written in the sequence along x, y, z, then around x, y, z,
        /// at Orders 205 through 210.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=206)]
        public bool scissor_type_of_hinge_direction_along_y {
            get { return this.scissor_type_of_hinge_direction_along_yField; }
            set { this.scissor_type_of_hinge_direction_along_yField = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_along_y"); }
        }
        
        [XmlIgnore]
        public bool scissor_type_of_hinge_direction_along_ySpecified {
            get { return this.scissor_type_of_hinge_direction_along_yFieldSpecified; }
            set { this.scissor_type_of_hinge_direction_along_yFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_along_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=207)]
        public bool scissor_type_of_hinge_direction_along_z {
            get { return this.scissor_type_of_hinge_direction_along_zField; }
            set { this.scissor_type_of_hinge_direction_along_zField = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_along_z"); }
        }
        
        [XmlIgnore]
        public bool scissor_type_of_hinge_direction_along_zSpecified {
            // Like every flag here, this one starts false on a new instance, so no scissor element
            // is written until a caller sets its flag.
            get { return this.scissor_type_of_hinge_direction_along_zFieldSpecified; }
            set { this.scissor_type_of_hinge_direction_along_zFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_along_zSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=208)]
        public bool scissor_type_of_hinge_direction_around_x {
            get { return this.scissor_type_of_hinge_direction_around_xField; }
            set { this.scissor_type_of_hinge_direction_around_xField = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_around_x"); }
        }
        
        [XmlIgnore]
        public bool scissor_type_of_hinge_direction_around_xSpecified {
            get { return this.scissor_type_of_hinge_direction_around_xFieldSpecified; }
            set { this.scissor_type_of_hinge_direction_around_xFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_around_xSpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=209)]
        public bool scissor_type_of_hinge_direction_around_y {
            get { return this.scissor_type_of_hinge_direction_around_yField; }
            set { this.scissor_type_of_hinge_direction_around_yField = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_around_y"); }
        }
        
        [XmlIgnore]
        public bool scissor_type_of_hinge_direction_around_ySpecified {
            get { return this.scissor_type_of_hinge_direction_around_yFieldSpecified; }
            set { this.scissor_type_of_hinge_direction_around_yFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_around_ySpecified"); }
        }
        
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=210)]
        public bool scissor_type_of_hinge_direction_around_z {
            get { return this.scissor_type_of_hinge_direction_around_zField; }
            set { this.scissor_type_of_hinge_direction_around_zField = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_around_z"); }
        }
        
        [XmlIgnore]
        public bool scissor_type_of_hinge_direction_around_zSpecified {
            get { return this.scissor_type_of_hinge_direction_around_zFieldSpecified; }
            set { this.scissor_type_of_hinge_direction_around_zFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_direction_around_zSpecified"); }
        }
        
        /// <summary>
        /// scissor_type_of_hinge_enabled is a separate switch with its own flag at Order 211, the
        /// last element here. Nothing in these setters ties it to the direction switches, so
        /// setting it leaves them unchanged.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=211)]
        public bool scissor_type_of_hinge_enabled {
            get { return this.scissor_type_of_hinge_enabledField; }
            set { this.scissor_type_of_hinge_enabledField = value; this.RaisePropertyChanged("scissor_type_of_hinge_enabled"); }
        }
        
        /// <summary>
        /// Setting the flag raises its own PropertyChanged, named with the Specified suffix.
        /// Assigning the value and then the flag therefore raises two events in that order.
        /// </summary>
        [XmlIgnore]
        public bool scissor_type_of_hinge_enabledSpecified {
            get { return this.scissor_type_of_hinge_enabledFieldSpecified; }
            set { this.scissor_type_of_hinge_enabledFieldSpecified = value; this.RaisePropertyChanged("scissor_type_of_hinge_enabledSpecified"); }
        }
        
        /// <summary>
        /// Listeners receive one notification per setter call, value or flag, carrying the literal
        /// property name given in that setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local before the null test. A listener that unsubscribes
            // on another thread between the test and the call then cannot cause a call through
            // null. With no listeners, the method does nothing.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Each notification gets fresh event arguments with this instance as the sender.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
