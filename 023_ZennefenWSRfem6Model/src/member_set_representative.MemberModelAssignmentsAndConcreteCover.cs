/*
 * Holds the member-model part of a member set representative as data that XmlSerializer can read
 * and write. The data covers curved-member options, rotation settings, a run of integer
 * assignments (cross sections, hinges, eccentricities, supports, effective lengths and similar),
 * reinforcement row arrays, and concrete cover values. Each public property wraps one backing
 * field and calls RaisePropertyChanged on every set, so listeners bound through
 * INotifyPropertyChanged hear of each assignment. Value-type elements are paired with a bool
 * ...Specified property that XmlSerializer checks before writing the element and sets when it
 * reads one. The minimum-cover lists keep an int[] field that is exposed twice: directly for code,
 * and as a space-separated string that is the form actually serialized.
 */
namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    public partial class member_set_representative : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_curved_member_cantilevers_typeSpecified {
            // XmlIgnore keeps this flag out of the XML itself. By XmlSerializer's naming
            // convention it controls the cantilevers-type element: when the flag is false that
            // element is not written, and reading that element sets the flag to true.
            get {
                return this.member_model_curved_member_cantilevers_typeFieldSpecified;
            }
            set {
                this.member_model_curved_member_cantilevers_typeFieldSpecified = value;
                // No equality check comes before the notification, so assigning the same flag
                // value again still raises a change event.
                this.RaisePropertyChanged("member_model_curved_member_cantilevers_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=89)]
        public bool member_model_curved_member_is_capped_with_loose_ridge_wedge {
            // Order 89 fixes where this element falls in the serialized sequence. Once any member
            // of a type uses Order, XmlSerializer requires it on every serialized member, so a new
            // member needs its own Order value slotted into this sequence.
            get {
                return this.member_model_curved_member_is_capped_with_loose_ridge_wedgeField;
            }
            set {
                // Setting the value leaves the paired Specified flag as it was. If the flag stays
                // false, even a true value here is never written, so callers that want it sent
                // must set both properties.
                this.member_model_curved_member_is_capped_with_loose_ridge_wedgeField = value;
                this.RaisePropertyChanged("member_model_curved_member_is_capped_with_loose_ridge_wedge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_curved_member_is_capped_with_loose_ridge_wedgeSpecified {
            // A bool defaults to false, so on its own it cannot show whether a value was supplied.
            // This flag carries that distinction through serialization, and it is true after
            // reading only if the element was present.
            get {
                return this.member_model_curved_member_is_capped_with_loose_ridge_wedgeFieldSpecified;
            }
            set {
                this.member_model_curved_member_is_capped_with_loose_ridge_wedgeFieldSpecified = value;
                // The notification uses the flag's own property name, which is separate from the
                // one raised for the value. Listeners must watch both names to see every change in
                // this pair.
                this.RaisePropertyChanged("member_model_curved_member_is_capped_with_loose_ridge_wedgeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=90)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_curved_member_parameters_and_child_items[] member_model_curved_member_parameters {
            // Array elements have no Specified companion. A null array makes XmlSerializer leave
            // the wrapper element out, while an empty array is written as an empty wrapper
            // element.
            get {
                // The stored array reference itself is returned. Changing its elements in place
                // therefore alters this object without any RaisePropertyChanged call.
                return this.member_model_curved_member_parametersField;
            }
            set {
                // Each entry is written as an "item" child. Because IsNullable is false on the
                // item attribute, null entries are skipped when written rather than emitted as nil
                // elements.
                this.member_model_curved_member_parametersField = value;
                this.RaisePropertyChanged("member_model_curved_member_parameters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=91)]
        public member_set_representative_member_model_rotation_specification_type member_model_rotation_specification_type {
            // This is the first of the rotation settings, which sit at Orders 91 to 97. Each has
            // its own Specified flag, so any subset can be sent, and nothing here ties the
            // rotation values to one another or to member_model_is_rotated.
            get {
                return this.member_model_rotation_specification_typeField;
            }
            set {
                // The assignment does not set member_model_rotation_specification_typeSpecified,
                // so a value set here is not serialized until that flag is also set to true.
                this.member_model_rotation_specification_typeField = value;
                this.RaisePropertyChanged("member_model_rotation_specification_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_rotation_specification_typeSpecified {
            // XmlSerializer matches this flag to the element by the property name minus its
            // "Specified" suffix. Renaming either property alone would break that pairing.
            get {
                return this.member_model_rotation_specification_typeFieldSpecified;
            }
            set {
                this.member_model_rotation_specification_typeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_rotation_specification_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=92)]
        public double member_model_rotation_angle {
            // If its Specified flag is false, the angle is left out of the XML whatever it holds,
            // including the default 0.0.
            get {
                return this.member_model_rotation_angleField;
            }
            set {
                // The double is stored exactly as passed, with no range check or normalization, so
                // values such as NaN or infinity reach the serializer unchanged.
                this.member_model_rotation_angleField = value;
                this.RaisePropertyChanged("member_model_rotation_angle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_rotation_angleSpecified {
            // The flag is set to true whenever deserialization finds the angle element. A caller
            // can therefore tell an explicit 0.0 from an absent angle by reading this flag rather
            // than the value.
            get {
                return this.member_model_rotation_angleFieldSpecified;
            }
            set {
                this.member_model_rotation_angleFieldSpecified = value;
                this.RaisePropertyChanged("member_model_rotation_angleSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=93)]
        public int member_model_rotation_help_node {
            // The default of 0 looks the same as an explicit 0, so only
            // member_model_rotation_help_nodeSpecified shows whether the help node number is meant
            // to be sent.
            get {
                return this.member_model_rotation_help_nodeField;
            }
            set {
                // No validation is done, so negative or zero numbers are stored and, if flagged,
                // written as given.
                this.member_model_rotation_help_nodeField = value;
                this.RaisePropertyChanged("member_model_rotation_help_node");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_rotation_help_nodeSpecified {
            get {
                return this.member_model_rotation_help_nodeFieldSpecified;
            }
            set {
                this.member_model_rotation_help_nodeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_rotation_help_nodeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=94)]
        public member_set_representative_member_model_rotation_plane_type member_model_rotation_plane_type {
            // This element is written at Order 94 only when
            // member_model_rotation_plane_typeSpecified is true. Its setter, like the others, does
            // not change that flag.
            get {
                return this.member_model_rotation_plane_typeField;
            }
            set {
                this.member_model_rotation_plane_typeField = value;
                this.RaisePropertyChanged("member_model_rotation_plane_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_rotation_plane_typeSpecified {
            // Reading and writing the flag has no effect on member_model_rotation_plane_type; the
            // two are stored in separate fields.
            get {
                return this.member_model_rotation_plane_typeFieldSpecified;
            }
            set {
                this.member_model_rotation_plane_typeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_rotation_plane_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=95)]
        public int member_model_rotation_surface {
            // The rotation surface number is a plain int with a default of 0. It is serialized
            // only together with a true member_model_rotation_surfaceSpecified.
            get {
                return this.member_model_rotation_surfaceField;
            }
            set {
                this.member_model_rotation_surfaceField = value;
                this.RaisePropertyChanged("member_model_rotation_surface");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_rotation_surfaceSpecified {
            // Deserializing a document that lacks the surface element leaves this flag false and
            // the surface at its prior value.
            get {
                return this.member_model_rotation_surfaceFieldSpecified;
            }
            set {
                this.member_model_rotation_surfaceFieldSpecified = value;
                this.RaisePropertyChanged("member_model_rotation_surfaceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=96)]
        public member_set_representative_member_model_rotation_surface_plane_type member_model_rotation_surface_plane_type {
            // This is the Order 96 element. It is kept apart from member_model_rotation_plane_type
            // and has its own value and flag, so setting one leaves the other untouched.
            get {
                return this.member_model_rotation_surface_plane_typeField;
            }
            set {
                this.member_model_rotation_surface_plane_typeField = value;
                this.RaisePropertyChanged("member_model_rotation_surface_plane_type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_rotation_surface_plane_typeSpecified {
            get {
                return this.member_model_rotation_surface_plane_typeFieldSpecified;
            }
            set {
                this.member_model_rotation_surface_plane_typeFieldSpecified = value;
                this.RaisePropertyChanged("member_model_rotation_surface_plane_typeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=97)]
        public bool member_model_is_rotated {
            // The rotated flag is stored independently. Setting it does not set or clear any of
            // the rotation values above, and a false value is only written if
            // member_model_is_rotatedSpecified is true.
            get {
                return this.member_model_is_rotatedField;
            }
            set {
                this.member_model_is_rotatedField = value;
                this.RaisePropertyChanged("member_model_is_rotated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_is_rotatedSpecified {
            // This flag must be true for member_model_is_rotated to appear in the XML at all,
            // whether the value is true or false.
            get {
                return this.member_model_is_rotatedFieldSpecified;
            }
            set {
                this.member_model_is_rotatedFieldSpecified = value;
                this.RaisePropertyChanged("member_model_is_rotatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=98)]
        public int member_model_cross_section_start {
            // The integer assignments start here. From Order 98 through 114, each int follows one
            // pattern: a plain field, its own Order, and a Specified flag that alone decides
            // whether the number is serialized.
            get {
                return this.member_model_cross_section_startField;
            }
            set {
                // The start cross-section number is stored without comparing it to the end or
                // internal ones, so any combination is accepted.
                this.member_model_cross_section_startField = value;
                this.RaisePropertyChanged("member_model_cross_section_start");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_startSpecified {
            // Leaving this false while setting the value is silent: the object holds the number,
            // but the serialized XML omits it.
            get {
                return this.member_model_cross_section_startFieldSpecified;
            }
            set {
                this.member_model_cross_section_startFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=99)]
        public int member_model_cross_section_end {
            // The end cross-section number is at Order 99. It is independent of the start value
            // and has its own Specified flag.
            get {
                return this.member_model_cross_section_endField;
            }
            set {
                this.member_model_cross_section_endField = value;
                this.RaisePropertyChanged("member_model_cross_section_end");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_endSpecified {
            get {
                return this.member_model_cross_section_endFieldSpecified;
            }
            set {
                this.member_model_cross_section_endFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=100)]
        public int member_model_cross_section_internal {
            // The internal cross-section number is at Order 100. Like the others, a default of 0
            // is not written unless its flag is set.
            get {
                return this.member_model_cross_section_internalField;
            }
            set {
                this.member_model_cross_section_internalField = value;
                this.RaisePropertyChanged("member_model_cross_section_internal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_internalSpecified {
            get {
                return this.member_model_cross_section_internalFieldSpecified;
            }
            set {
                this.member_model_cross_section_internalFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_internalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=101)]
        public int member_model_cross_section_material {
            // The cross-section material number is at Order 101. Nothing here links it to the
            // cross-section numbers above.
            get {
                return this.member_model_cross_section_materialField;
            }
            set {
                this.member_model_cross_section_materialField = value;
                this.RaisePropertyChanged("member_model_cross_section_material");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_cross_section_materialSpecified {
            get {
                return this.member_model_cross_section_materialFieldSpecified;
            }
            set {
                this.member_model_cross_section_materialFieldSpecified = value;
                this.RaisePropertyChanged("member_model_cross_section_materialSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=102)]
        public int member_model_member_hinge_start {
            // The start and end hinge numbers are at Orders 102 and 103. Each end is stored and
            // flagged separately, so one end can be sent without the other.
            get {
                return this.member_model_member_hinge_startField;
            }
            set {
                this.member_model_member_hinge_startField = value;
                this.RaisePropertyChanged("member_model_member_hinge_start");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_hinge_startSpecified {
            get {
                return this.member_model_member_hinge_startFieldSpecified;
            }
            set {
                this.member_model_member_hinge_startFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_hinge_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=103)]
        public int member_model_member_hinge_end {
            // The end hinge number is at Order 103. It is written only when
            // member_model_member_hinge_endSpecified is true.
            get {
                return this.member_model_member_hinge_endField;
            }
            set {
                this.member_model_member_hinge_endField = value;
                this.RaisePropertyChanged("member_model_member_hinge_end");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_hinge_endSpecified {
            get {
                return this.member_model_member_hinge_endFieldSpecified;
            }
            set {
                this.member_model_member_hinge_endFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_hinge_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=104)]
        public int member_model_member_eccentricity_start {
            // The start and end eccentricity numbers are at Orders 104 and 105. They follow the
            // same per-end pattern as the hinges.
            get {
                return this.member_model_member_eccentricity_startField;
            }
            set {
                this.member_model_member_eccentricity_startField = value;
                this.RaisePropertyChanged("member_model_member_eccentricity_start");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_eccentricity_startSpecified {
            get {
                return this.member_model_member_eccentricity_startFieldSpecified;
            }
            set {
                this.member_model_member_eccentricity_startFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_eccentricity_startSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=105)]
        public int member_model_member_eccentricity_end {
            // The end eccentricity is at Order 105. Its Specified flag decides presence in the XML
            // independently of the start value.
            get {
                return this.member_model_member_eccentricity_endField;
            }
            set {
                this.member_model_member_eccentricity_endField = value;
                this.RaisePropertyChanged("member_model_member_eccentricity_end");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_eccentricity_endSpecified {
            get {
                return this.member_model_member_eccentricity_endFieldSpecified;
            }
            set {
                this.member_model_member_eccentricity_endFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_eccentricity_endSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=106)]
        public int member_model_support {
            // The support number is at Order 106. A stored 0 is indistinguishable from unset
            // except through member_model_supportSpecified.
            get {
                return this.member_model_supportField;
            }
            set {
                this.member_model_supportField = value;
                this.RaisePropertyChanged("member_model_support");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_supportSpecified {
            get {
                return this.member_model_supportFieldSpecified;
            }
            set {
                this.member_model_supportFieldSpecified = value;
                this.RaisePropertyChanged("member_model_supportSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=107)]
        public int member_model_member_transverse_stiffener {
            // The transverse stiffener number is at Order 107. It is serialized only when its flag
            // is set.
            get {
                return this.member_model_member_transverse_stiffenerField;
            }
            set {
                this.member_model_member_transverse_stiffenerField = value;
                this.RaisePropertyChanged("member_model_member_transverse_stiffener");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_transverse_stiffenerSpecified {
            get {
                return this.member_model_member_transverse_stiffenerFieldSpecified;
            }
            set {
                this.member_model_member_transverse_stiffenerFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_transverse_stiffenerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=108)]
        public int member_model_member_openings {
            // The openings number is at Order 108. The value and its flag are set through separate
            // properties.
            get {
                return this.member_model_member_openingsField;
            }
            set {
                this.member_model_member_openingsField = value;
                this.RaisePropertyChanged("member_model_member_openings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_openingsSpecified {
            get {
                return this.member_model_member_openingsFieldSpecified;
            }
            set {
                this.member_model_member_openingsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_openingsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=109)]
        public int member_model_member_nonlinearity {
            // The nonlinearity number is at Order 109. Like its neighbours, it is stored without
            // validation.
            get {
                return this.member_model_member_nonlinearityField;
            }
            set {
                this.member_model_member_nonlinearityField = value;
                this.RaisePropertyChanged("member_model_member_nonlinearity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_nonlinearitySpecified {
            get {
                return this.member_model_member_nonlinearityFieldSpecified;
            }
            set {
                this.member_model_member_nonlinearityFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_nonlinearitySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=110)]
        public int member_model_member_result_intermediate_point {
            // The result intermediate point number is at Order 110. It is written only with a true
            // Specified flag.
            get {
                return this.member_model_member_result_intermediate_pointField;
            }
            set {
                this.member_model_member_result_intermediate_pointField = value;
                this.RaisePropertyChanged("member_model_member_result_intermediate_point");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_member_result_intermediate_pointSpecified {
            get {
                return this.member_model_member_result_intermediate_pointFieldSpecified;
            }
            set {
                this.member_model_member_result_intermediate_pointFieldSpecified = value;
                this.RaisePropertyChanged("member_model_member_result_intermediate_pointSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=111)]
        public int member_model_concrete_effective_lengths {
            // Four effective-length numbers follow: concrete, steel, timber and aluminum, at
            // Orders 111 to 114. They are separate fields with separate flags, so any number of
            // them can be present at once.
            get {
                return this.member_model_concrete_effective_lengthsField;
            }
            set {
                this.member_model_concrete_effective_lengthsField = value;
                this.RaisePropertyChanged("member_model_concrete_effective_lengths");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_effective_lengthsSpecified {
            get {
                return this.member_model_concrete_effective_lengthsFieldSpecified;
            }
            set {
                this.member_model_concrete_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_effective_lengthsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=112)]
        public int member_model_steel_effective_lengths {
            // The steel effective-length number is at Order 112. It is independent of the
            // concrete, timber and aluminum ones.
            get {
                return this.member_model_steel_effective_lengthsField;
            }
            set {
                this.member_model_steel_effective_lengthsField = value;
                this.RaisePropertyChanged("member_model_steel_effective_lengths");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_steel_effective_lengthsSpecified {
            get {
                return this.member_model_steel_effective_lengthsFieldSpecified;
            }
            set {
                this.member_model_steel_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_steel_effective_lengthsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=113)]
        public int member_model_timber_effective_lengths {
            // The timber effective-length number is at Order 113. Its flag alone decides whether
            // it is written.
            get {
                return this.member_model_timber_effective_lengthsField;
            }
            set {
                this.member_model_timber_effective_lengthsField = value;
                this.RaisePropertyChanged("member_model_timber_effective_lengths");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_timber_effective_lengthsSpecified {
            get {
                return this.member_model_timber_effective_lengthsFieldSpecified;
            }
            set {
                this.member_model_timber_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_timber_effective_lengthsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=114)]
        public int member_model_aluminum_effective_lengths {
            // The aluminum effective-length number is at Order 114, the last of the integer
            // assignments in this group.
            get {
                return this.member_model_aluminum_effective_lengthsField;
            }
            set {
                this.member_model_aluminum_effective_lengthsField = value;
                this.RaisePropertyChanged("member_model_aluminum_effective_lengths");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_aluminum_effective_lengthsSpecified {
            get {
                return this.member_model_aluminum_effective_lengthsFieldSpecified;
            }
            set {
                this.member_model_aluminum_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_model_aluminum_effective_lengthsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=115)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_model_concrete_shear_reinforcement_spans", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_concrete_shear_reinforcement_spans_row[] member_model_concrete_shear_reinforcement_spans {
            // The shear reinforcement span rows are at Order 115. Each row is written under the
            // long item element name given in the attribute, so readers must use that exact name.
            // A null array omits the wrapper element.
            get {
                // Returning the stored array lets callers edit its rows in place; such edits raise
                // no change notification.
                return this.member_model_concrete_shear_reinforcement_spansField;
            }
            set {
                this.member_model_concrete_shear_reinforcement_spansField = value;
                this.RaisePropertyChanged("member_model_concrete_shear_reinforcement_spans");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=116)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_model_concrete_longitudinal_reinforcement_items", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_concrete_longitudinal_reinforcement_items_row[] member_model_concrete_longitudinal_reinforcement_items {
            // The longitudinal reinforcement rows are at Order 116. They follow the same rules as
            // the shear spans: no Specified flag, null entries skipped on write, and the item name
            // taken from the attribute.
            get {
                return this.member_model_concrete_longitudinal_reinforcement_itemsField;
            }
            set {
                this.member_model_concrete_longitudinal_reinforcement_itemsField = value;
                this.RaisePropertyChanged("member_model_concrete_longitudinal_reinforcement_items");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=117)]
        public bool member_model_concrete_cover_user_defined_enabled {
            // The user-defined cover switch is at Order 117. It is a plain bool stored apart from
            // the cover values, so setting it does not change or clear member_model_concrete_cover
            // or the per-side covers.
            get {
                return this.member_model_concrete_cover_user_defined_enabledField;
            }
            set {
                this.member_model_concrete_cover_user_defined_enabledField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_user_defined_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_cover_user_defined_enabledSpecified {
            // This must be true for the user-defined switch to be written, even when the switch
            // itself is true.
            get {
                return this.member_model_concrete_cover_user_defined_enabledFieldSpecified;
            }
            set {
                this.member_model_concrete_cover_user_defined_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_cover_user_defined_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=118)]
        public bool member_model_concrete_cover_different_at_cross_section_sides_enabled {
            // The per-side switch is at Order 118. Nothing here enforces whether the single cover
            // value or the top, bottom, left and right values are used; all are kept and
            // serialized according to their own flags.
            get {
                return this.member_model_concrete_cover_different_at_cross_section_sides_enabledField;
            }
            set {
                this.member_model_concrete_cover_different_at_cross_section_sides_enabledField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_different_at_cross_section_sides_enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_cover_different_at_cross_section_sides_enabledSpecified {
            get {
                return this.member_model_concrete_cover_different_at_cross_section_sides_enabledFieldSpecified;
            }
            set {
                this.member_model_concrete_cover_different_at_cross_section_sides_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_cover_different_at_cross_section_sides_enabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=119)]
        public double member_model_concrete_cover {
            // The single cover value is at Order 119. It is written only with
            // member_model_concrete_coverSpecified true and is stored as given, with no range
            // check.
            get {
                return this.member_model_concrete_coverField;
            }
            set {
                this.member_model_concrete_coverField = value;
                this.RaisePropertyChanged("member_model_concrete_cover");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_coverSpecified {
            get {
                return this.member_model_concrete_coverFieldSpecified;
            }
            set {
                this.member_model_concrete_coverFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_coverSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=120)]
        public double member_model_concrete_cover_top {
            // The top cover is at Order 120. It is one of four side values that are independent of
            // member_model_concrete_cover and of each other.
            get {
                return this.member_model_concrete_cover_topField;
            }
            set {
                this.member_model_concrete_cover_topField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_top");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_cover_topSpecified {
            get {
                return this.member_model_concrete_cover_topFieldSpecified;
            }
            set {
                this.member_model_concrete_cover_topFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_cover_topSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=121)]
        public double member_model_concrete_cover_bottom {
            // The bottom cover is at Order 121. It has its own value and Specified flag.
            get {
                return this.member_model_concrete_cover_bottomField;
            }
            set {
                this.member_model_concrete_cover_bottomField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_bottom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_cover_bottomSpecified {
            get {
                return this.member_model_concrete_cover_bottomFieldSpecified;
            }
            set {
                this.member_model_concrete_cover_bottomFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_cover_bottomSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=122)]
        public double member_model_concrete_cover_left {
            // The left cover is at Order 122. It is serialized only when
            // member_model_concrete_cover_leftSpecified is true.
            get {
                return this.member_model_concrete_cover_leftField;
            }
            set {
                this.member_model_concrete_cover_leftField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_left");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_cover_leftSpecified {
            get {
                return this.member_model_concrete_cover_leftFieldSpecified;
            }
            set {
                this.member_model_concrete_cover_leftFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_cover_leftSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=123)]
        public double member_model_concrete_cover_right {
            // The right cover is at Order 123, the last of the per-side double values.
            get {
                return this.member_model_concrete_cover_rightField;
            }
            set {
                this.member_model_concrete_cover_rightField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_right");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_concrete_cover_rightSpecified {
            get {
                return this.member_model_concrete_cover_rightFieldSpecified;
            }
            set {
                this.member_model_concrete_cover_rightFieldSpecified = value;
                this.RaisePropertyChanged("member_model_concrete_cover_rightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("member_model_concrete_cover_min", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=124)]
        public string member_model_concrete_cover_min_string {
            // This string form is the one XmlSerializer uses for the
            // member_model_concrete_cover_min element; the int[] property is hidden from XML.
            // Because the getter never returns null, the element is always written, as an empty
            // element when there are no values.
            get {
                // A null array falls through to the empty-string return instead of reaching
                // string.Join.
                if ((this.member_model_concrete_cover_minField != null)) {
                    if ((this.member_model_concrete_cover_minField.Length != 0)) {
                        // The values are joined with single spaces. For example, [30, 35, 40]
                        // becomes "30 35 40".
                        return string.Join(" ", this.member_model_concrete_cover_minField);
                    }
                }
                // Both null and empty arrays end up here. After a later read the field becomes an
                // empty array, so null does not survive a round trip.
                return string.Empty;
            }
            set {
                // Replacing null with "" lets the code below run unchanged and produce an empty
                // array instead of throwing.
                if ((value == null)) {
                    value = string.Empty;
                }
                // The string is split on the space character only. Runs of spaces yield empty
                // tokens, and tabs or newlines are not separators, so "30\t35" stays one token.
                string[] arr = value.Split(new char[] {
                            ' '});
                int val;
                System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
                foreach (string s in arr) {
                    // Tokens that do not parse as int are dropped silently, including empty,
                    // non-numeric and out-of-range ones. For example, "30  35 x" splits into "30",
                    // "", "35", "x" and stores [30, 35].
                    if ((int.TryParse(s, out val) == true)) {
                        lst.Add(val);
                    }
                }
                // The field always receives a new, non-null array, even when no token parsed.
                this.member_model_concrete_cover_minField = lst.ToArray();
                // The event names the int[] property rather than this string property, so
                // listeners see one change name whichever form was assigned.
                this.RaisePropertyChanged("member_model_concrete_cover_min");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_concrete_cover_min {
            // Code reads the list here. It returns the stored array itself, which may be null if
            // null was assigned directly.
            get {
                return this.member_model_concrete_cover_minField;
            }
            set {
                // Null is accepted here, unlike through the string setter. The string getter then
                // reports "" for it.
                this.member_model_concrete_cover_minField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_min");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("member_model_concrete_cover_min_top", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=125)]
        public string member_model_concrete_cover_min_top_string {
            // This is the same string form for the top minimum covers. It serializes the
            // member_model_concrete_cover_min_top element and always writes it, empty when the
            // array is null or has no items.
            get {
                if ((this.member_model_concrete_cover_min_topField != null)) {
                    if ((this.member_model_concrete_cover_min_topField.Length != 0)) {
                        // The int values are joined with single spaces. For example, [25, 30]
                        // gives "25 30".
                        return string.Join(" ", this.member_model_concrete_cover_min_topField);
                    }
                }
                return string.Empty;
            }
            set {
                // Null input is treated as "". It therefore results in an empty array, not null.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Only the space character splits tokens, so tokens separated by other whitespace
                // stay joined and then fail to parse.
                string[] arr = value.Split(new char[] {
                            ' '});
                int val;
                System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
                foreach (string s in arr) {
                    // Unparsable tokens are skipped, so "25 a 30" stores [25, 30] and no error is
                    // raised for the bad entry.
                    if ((int.TryParse(s, out val) == true)) {
                        lst.Add(val);
                    }
                }
                this.member_model_concrete_cover_min_topField = lst.ToArray();
                // The raised name is the int[] property's name, matching the notification from
                // member_model_concrete_cover_min_top's own setter.
                this.RaisePropertyChanged("member_model_concrete_cover_min_top");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_concrete_cover_min_top {
            // This array is shared with the string property above; both read and write the same
            // field.
            get {
                return this.member_model_concrete_cover_min_topField;
            }
            set {
                // Assigning null or a new array here changes what the top string form produces on
                // its next read.
                this.member_model_concrete_cover_min_topField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_min_top");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("member_model_concrete_cover_min_bottom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=126)]
        public string member_model_concrete_cover_min_bottom_string {
            // This is the string form for the bottom minimum covers, written as
            // member_model_concrete_cover_min_bottom at Order 126. It is always present in the XML
            // because the getter never yields null.
            get {
                if ((this.member_model_concrete_cover_min_bottomField != null)) {
                    if ((this.member_model_concrete_cover_min_bottomField.Length != 0)) {
                        // For example, [40] is joined to "40" and [40, 45] to "40 45".
                        return string.Join(" ", this.member_model_concrete_cover_min_bottomField);
                    }
                }
                return string.Empty;
            }
            set {
                // Replacing null with the empty string makes the later split yield one empty
                // token, which fails to parse and leaves an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                string[] arr = value.Split(new char[] {
                            ' '});
                int val;
                System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
                foreach (string s in arr) {
                    // Each successfully parsed integer is appended in input order. Duplicates are
                    // kept, so "40 40" stores [40, 40].
                    if ((int.TryParse(s, out val) == true)) {
                        lst.Add(val);
                    }
                }
                // The stored array is replaced as a whole rather than merged with earlier values.
                this.member_model_concrete_cover_min_bottomField = lst.ToArray();
                this.RaisePropertyChanged("member_model_concrete_cover_min_bottom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_concrete_cover_min_bottom {
            // The bottom list is exposed to code here and hidden from XML. Its elements can be
            // edited in place without notification.
            get {
                return this.member_model_concrete_cover_min_bottomField;
            }
            set {
                this.member_model_concrete_cover_min_bottomField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_min_bottom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("member_model_concrete_cover_min_left", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=127)]
        public string member_model_concrete_cover_min_left_string {
            // This is the string form for the left minimum covers at Order 127, following the same
            // join and split rules as the top and bottom forms.
            get {
                if ((this.member_model_concrete_cover_min_leftField != null)) {
                    if ((this.member_model_concrete_cover_min_leftField.Length != 0)) {
                        // A one-element array gives that number alone with no separator, such as
                        // "20".
                        return string.Join(" ", this.member_model_concrete_cover_min_leftField);
                    }
                }
                return string.Empty;
            }
            set {
                // A null value becomes "" so that it ends as an empty array.
                if ((value == null)) {
                    value = string.Empty;
                }
                // Leading or trailing spaces create empty tokens at the ends, and these are
                // discarded by the parse check below.
                string[] arr = value.Split(new char[] {
                            ' '});
                int val;
                System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
                foreach (string s in arr) {
                    // Negative numbers parse and are kept, so "-5 10" stores [-5, 10]; no range
                    // limits are applied.
                    if ((int.TryParse(s, out val) == true)) {
                        lst.Add(val);
                    }
                }
                // A new array is stored each time, even if its contents equal the current ones,
                // and the notification still follows.
                this.member_model_concrete_cover_min_leftField = lst.ToArray();
                this.RaisePropertyChanged("member_model_concrete_cover_min_left");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_model_concrete_cover_min_left {
            // This returns the same field that the left string form fills. Assigning through
            // either property replaces what the other one reports.
            get {
                return this.member_model_concrete_cover_min_leftField;
            }
            set {
                this.member_model_concrete_cover_min_leftField = value;
                this.RaisePropertyChanged("member_model_concrete_cover_min_left");
            }
        }
    }
}
