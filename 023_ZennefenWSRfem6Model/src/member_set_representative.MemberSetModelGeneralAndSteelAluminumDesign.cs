namespace Zennefen.WS.Rfem6.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative : object, System.ComponentModel.INotifyPropertyChanged {
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=168)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_model_design_supports_on_internal_nodes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_model_design_supports_on_internal_nodes_row[] member_model_design_supports_on_internal_nodes {
            get {
                return this.member_model_design_supports_on_internal_nodesField;
            }
            set {
                this.member_model_design_supports_on_internal_nodesField = value;
                this.RaisePropertyChanged("member_model_design_supports_on_internal_nodes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=169)]
        public bool member_model_is_generated {
            get {
                return this.member_model_is_generatedField;
            }
            set {
                this.member_model_is_generatedField = value;
                this.RaisePropertyChanged("member_model_is_generated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_model_is_generatedSpecified {
            get {
                return this.member_model_is_generatedFieldSpecified;
            }
            set {
                this.member_model_is_generatedFieldSpecified = value;
                this.RaisePropertyChanged("member_model_is_generatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=170)]
        public string member_model_generating_object_info {
            get {
                return this.member_model_generating_object_infoField;
            }
            set {
                this.member_model_generating_object_infoField = value;
                this.RaisePropertyChanged("member_model_generating_object_info");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=171)]
        public int member_set_model_no {
            get {
                return this.member_set_model_noField;
            }
            set {
                this.member_set_model_noField = value;
                this.RaisePropertyChanged("member_set_model_no");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_noSpecified {
            get {
                return this.member_set_model_noFieldSpecified;
            }
            set {
                this.member_set_model_noFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_noSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=172)]
        public bool member_set_model_user_defined_name_enabled {
            get {
                return this.member_set_model_user_defined_name_enabledField;
            }
            set {
                this.member_set_model_user_defined_name_enabledField = value;
                this.RaisePropertyChanged("member_set_model_user_defined_name_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_user_defined_name_enabledSpecified {
            get {
                return this.member_set_model_user_defined_name_enabledFieldSpecified;
            }
            set {
                this.member_set_model_user_defined_name_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_user_defined_name_enabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=173)]
        public string member_set_model_name {
            get {
                return this.member_set_model_nameField;
            }
            set {
                this.member_set_model_nameField = value;
                this.RaisePropertyChanged("member_set_model_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=174)]
        public member_set_representative_member_set_model_set_type member_set_model_set_type {
            get {
                return this.member_set_model_set_typeField;
            }
            set {
                this.member_set_model_set_typeField = value;
                this.RaisePropertyChanged("member_set_model_set_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_set_typeSpecified {
            get {
                return this.member_set_model_set_typeFieldSpecified;
            }
            set {
                this.member_set_model_set_typeFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_set_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("member_set_model_members", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=175)]
        public string member_set_model_members_string {
            get {
                int[] array;
                if ((this.member_set_model_membersField == null)) {
                    array = null;
                }
                else {
                    array = ((int[])(this.member_set_model_membersField));
                }
                if (((array != null) 
                            && (array.Length != 0))) {
                    return string.Join<int>(" ", this.member_set_model_membersField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> _value = new System.Collections.Generic.List<int>();
                string[] __values = value.Split(' ');
                foreach (string __value in __values) {
                    int result;
                    if (int.TryParse(__value, out result)) {
                        _value.Add(result);
                    }
                }
                this.member_set_model_membersField = _value.ToArray();
                this.RaisePropertyChanged("member_set_model_members");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_set_model_members {
            get {
                return this.member_set_model_membersField;
            }
            set {
                this.member_set_model_membersField = value;
                this.RaisePropertyChanged("member_set_model_members");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=176)]
        public double member_set_model_length {
            get {
                return this.member_set_model_lengthField;
            }
            set {
                this.member_set_model_lengthField = value;
                this.RaisePropertyChanged("member_set_model_length");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_lengthSpecified {
            get {
                return this.member_set_model_lengthFieldSpecified;
            }
            set {
                this.member_set_model_lengthFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_lengthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=177)]
        public vector_3d member_set_model_center_of_gravity {
            get {
                return this.member_set_model_center_of_gravityField;
            }
            set {
                this.member_set_model_center_of_gravityField = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=178)]
        public double member_set_model_center_of_gravity_x {
            get {
                return this.member_set_model_center_of_gravity_xField;
            }
            set {
                this.member_set_model_center_of_gravity_xField = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity_x");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_center_of_gravity_xSpecified {
            get {
                return this.member_set_model_center_of_gravity_xFieldSpecified;
            }
            set {
                this.member_set_model_center_of_gravity_xFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity_xSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=179)]
        public double member_set_model_center_of_gravity_y {
            get {
                return this.member_set_model_center_of_gravity_yField;
            }
            set {
                this.member_set_model_center_of_gravity_yField = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity_y");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_center_of_gravity_ySpecified {
            get {
                return this.member_set_model_center_of_gravity_yFieldSpecified;
            }
            set {
                this.member_set_model_center_of_gravity_yFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity_ySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=180)]
        public double member_set_model_center_of_gravity_z {
            get {
                return this.member_set_model_center_of_gravity_zField;
            }
            set {
                this.member_set_model_center_of_gravity_zField = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity_z");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_center_of_gravity_zSpecified {
            get {
                return this.member_set_model_center_of_gravity_zFieldSpecified;
            }
            set {
                this.member_set_model_center_of_gravity_zFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_center_of_gravity_zSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=181)]
        public double member_set_model_volume {
            get {
                return this.member_set_model_volumeField;
            }
            set {
                this.member_set_model_volumeField = value;
                this.RaisePropertyChanged("member_set_model_volume");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_volumeSpecified {
            get {
                return this.member_set_model_volumeFieldSpecified;
            }
            set {
                this.member_set_model_volumeFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_volumeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=182)]
        public double member_set_model_mass {
            get {
                return this.member_set_model_massField;
            }
            set {
                this.member_set_model_massField = value;
                this.RaisePropertyChanged("member_set_model_mass");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_massSpecified {
            get {
                return this.member_set_model_massFieldSpecified;
            }
            set {
                this.member_set_model_massFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_massSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=183)]
        public int member_set_model_member_set_representative {
            get {
                return this.member_set_model_member_set_representativeField;
            }
            set {
                this.member_set_model_member_set_representativeField = value;
                this.RaisePropertyChanged("member_set_model_member_set_representative");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_set_representativeSpecified {
            get {
                return this.member_set_model_member_set_representativeFieldSpecified;
            }
            set {
                this.member_set_model_member_set_representativeFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_set_representativeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=184)]
        public bool member_set_model_discontinuous_torsional_warping {
            get {
                return this.member_set_model_discontinuous_torsional_warpingField;
            }
            set {
                this.member_set_model_discontinuous_torsional_warpingField = value;
                this.RaisePropertyChanged("member_set_model_discontinuous_torsional_warping");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_discontinuous_torsional_warpingSpecified {
            get {
                return this.member_set_model_discontinuous_torsional_warpingFieldSpecified;
            }
            set {
                this.member_set_model_discontinuous_torsional_warpingFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_discontinuous_torsional_warpingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=185)]
        public bool member_set_model_design_properties_activated {
            get {
                return this.member_set_model_design_properties_activatedField;
            }
            set {
                this.member_set_model_design_properties_activatedField = value;
                this.RaisePropertyChanged("member_set_model_design_properties_activated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_design_properties_activatedSpecified {
            get {
                return this.member_set_model_design_properties_activatedFieldSpecified;
            }
            set {
                this.member_set_model_design_properties_activatedFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_design_properties_activatedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=186)]
        public int member_set_model_steel_effective_lengths {
            get {
                return this.member_set_model_steel_effective_lengthsField;
            }
            set {
                this.member_set_model_steel_effective_lengthsField = value;
                this.RaisePropertyChanged("member_set_model_steel_effective_lengths");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_steel_effective_lengthsSpecified {
            get {
                return this.member_set_model_steel_effective_lengthsFieldSpecified;
            }
            set {
                this.member_set_model_steel_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_steel_effective_lengthsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=187)]
        public int member_set_model_steel_boundary_conditions {
            get {
                return this.member_set_model_steel_boundary_conditionsField;
            }
            set {
                this.member_set_model_steel_boundary_conditionsField = value;
                this.RaisePropertyChanged("member_set_model_steel_boundary_conditions");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_steel_boundary_conditionsSpecified {
            get {
                return this.member_set_model_steel_boundary_conditionsFieldSpecified;
            }
            set {
                this.member_set_model_steel_boundary_conditionsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_steel_boundary_conditionsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=188)]
        public int member_set_model_steel_member_local_cross_section_reductions {
            get {
                return this.member_set_model_steel_member_local_cross_section_reductionsField;
            }
            set {
                this.member_set_model_steel_member_local_cross_section_reductionsField = value;
                this.RaisePropertyChanged("member_set_model_steel_member_local_cross_section_reductions");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_steel_member_local_cross_section_reductionsSpecified {
            get {
                return this.member_set_model_steel_member_local_cross_section_reductionsFieldSpecified;
            }
            set {
                this.member_set_model_steel_member_local_cross_section_reductionsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_steel_member_local_cross_section_reductionsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=189)]
        public int member_set_model_member_steel_design_uls_configuration {
            get {
                return this.member_set_model_member_steel_design_uls_configurationField;
            }
            set {
                this.member_set_model_member_steel_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_uls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_steel_design_uls_configurationSpecified {
            get {
                return this.member_set_model_member_steel_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_steel_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_uls_configurationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=190)]
        public int member_set_model_member_steel_design_sls_configuration {
            get {
                return this.member_set_model_member_steel_design_sls_configurationField;
            }
            set {
                this.member_set_model_member_steel_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_sls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_steel_design_sls_configurationSpecified {
            get {
                return this.member_set_model_member_steel_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_steel_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_sls_configurationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=191)]
        public int member_set_model_member_steel_design_fr_configuration {
            get {
                return this.member_set_model_member_steel_design_fr_configurationField;
            }
            set {
                this.member_set_model_member_steel_design_fr_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_fr_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_steel_design_fr_configurationSpecified {
            get {
                return this.member_set_model_member_steel_design_fr_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_steel_design_fr_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_fr_configurationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=192)]
        public int member_set_model_member_steel_design_seismic_configuration {
            get {
                return this.member_set_model_member_steel_design_seismic_configurationField;
            }
            set {
                this.member_set_model_member_steel_design_seismic_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_seismic_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_steel_design_seismic_configurationSpecified {
            get {
                return this.member_set_model_member_steel_design_seismic_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_steel_design_seismic_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_steel_design_seismic_configurationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=193)]
        public int member_set_model_aluminum_effective_lengths {
            get {
                return this.member_set_model_aluminum_effective_lengthsField;
            }
            set {
                this.member_set_model_aluminum_effective_lengthsField = value;
                this.RaisePropertyChanged("member_set_model_aluminum_effective_lengths");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_aluminum_effective_lengthsSpecified {
            get {
                return this.member_set_model_aluminum_effective_lengthsFieldSpecified;
            }
            set {
                this.member_set_model_aluminum_effective_lengthsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_aluminum_effective_lengthsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=194)]
        public int member_set_model_aluminum_boundary_conditions {
            get {
                return this.member_set_model_aluminum_boundary_conditionsField;
            }
            set {
                this.member_set_model_aluminum_boundary_conditionsField = value;
                this.RaisePropertyChanged("member_set_model_aluminum_boundary_conditions");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_aluminum_boundary_conditionsSpecified {
            get {
                return this.member_set_model_aluminum_boundary_conditionsFieldSpecified;
            }
            set {
                this.member_set_model_aluminum_boundary_conditionsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_aluminum_boundary_conditionsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=195)]
        public int member_set_model_aluminum_member_local_cross_section_reductions {
            get {
                return this.member_set_model_aluminum_member_local_cross_section_reductionsField;
            }
            set {
                this.member_set_model_aluminum_member_local_cross_section_reductionsField = value;
                this.RaisePropertyChanged("member_set_model_aluminum_member_local_cross_section_reductions");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_aluminum_member_local_cross_section_reductionsSpecified {
            get {
                return this.member_set_model_aluminum_member_local_cross_section_reductionsFieldSpecified;
            }
            set {
                this.member_set_model_aluminum_member_local_cross_section_reductionsFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_aluminum_member_local_cross_section_reductionsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=196)]
        public int member_set_model_aluminum_member_transverse_weld {
            get {
                return this.member_set_model_aluminum_member_transverse_weldField;
            }
            set {
                this.member_set_model_aluminum_member_transverse_weldField = value;
                this.RaisePropertyChanged("member_set_model_aluminum_member_transverse_weld");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_aluminum_member_transverse_weldSpecified {
            get {
                return this.member_set_model_aluminum_member_transverse_weldFieldSpecified;
            }
            set {
                this.member_set_model_aluminum_member_transverse_weldFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_aluminum_member_transverse_weldSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=197)]
        public int member_set_model_member_aluminum_design_uls_configuration {
            get {
                return this.member_set_model_member_aluminum_design_uls_configurationField;
            }
            set {
                this.member_set_model_member_aluminum_design_uls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_aluminum_design_uls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_aluminum_design_uls_configurationSpecified {
            get {
                return this.member_set_model_member_aluminum_design_uls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_aluminum_design_uls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_aluminum_design_uls_configurationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=198)]
        public int member_set_model_member_aluminum_design_sls_configuration {
            get {
                return this.member_set_model_member_aluminum_design_sls_configurationField;
            }
            set {
                this.member_set_model_member_aluminum_design_sls_configurationField = value;
                this.RaisePropertyChanged("member_set_model_member_aluminum_design_sls_configuration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_member_aluminum_design_sls_configurationSpecified {
            get {
                return this.member_set_model_member_aluminum_design_sls_configurationFieldSpecified;
            }
            set {
                this.member_set_model_member_aluminum_design_sls_configurationFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_member_aluminum_design_sls_configurationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=199)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_set_model_concrete_shear_reinforcement_spans", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_set_model_concrete_shear_reinforcement_spans_row[] member_set_model_concrete_shear_reinforcement_spans {
            get {
                return this.member_set_model_concrete_shear_reinforcement_spansField;
            }
            set {
                this.member_set_model_concrete_shear_reinforcement_spansField = value;
                this.RaisePropertyChanged("member_set_model_concrete_shear_reinforcement_spans");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=200)]
        [System.Xml.Serialization.XmlArrayItemAttribute("member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_row[] member_set_model_concrete_longitudinal_reinforcement_items {
            get {
                return this.member_set_model_concrete_longitudinal_reinforcement_itemsField;
            }
            set {
                this.member_set_model_concrete_longitudinal_reinforcement_itemsField = value;
                this.RaisePropertyChanged("member_set_model_concrete_longitudinal_reinforcement_items");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=201)]
        public bool member_set_model_concrete_cover_user_defined_enabled {
            get {
                return this.member_set_model_concrete_cover_user_defined_enabledField;
            }
            set {
                this.member_set_model_concrete_cover_user_defined_enabledField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_user_defined_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_cover_user_defined_enabledSpecified {
            get {
                return this.member_set_model_concrete_cover_user_defined_enabledFieldSpecified;
            }
            set {
                this.member_set_model_concrete_cover_user_defined_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_user_defined_enabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=202)]
        public bool member_set_model_concrete_cover_different_at_cross_section_sides_enabled {
            get {
                return this.member_set_model_concrete_cover_different_at_cross_section_sides_enabledField;
            }
            set {
                this.member_set_model_concrete_cover_different_at_cross_section_sides_enabledField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_different_at_cross_section_sides_enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_cover_different_at_cross_section_sides_enabledSpecified {
            get {
                return this.member_set_model_concrete_cover_different_at_cross_section_sides_enabledFieldSpecified;
            }
            set {
                this.member_set_model_concrete_cover_different_at_cross_section_sides_enabledFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_different_at_cross_section_sides_enabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=203)]
        public double member_set_model_concrete_cover {
            get {
                return this.member_set_model_concrete_coverField;
            }
            set {
                this.member_set_model_concrete_coverField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_coverSpecified {
            get {
                return this.member_set_model_concrete_coverFieldSpecified;
            }
            set {
                this.member_set_model_concrete_coverFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_coverSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=204)]
        public double member_set_model_concrete_cover_top {
            get {
                return this.member_set_model_concrete_cover_topField;
            }
            set {
                this.member_set_model_concrete_cover_topField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_top");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_cover_topSpecified {
            get {
                return this.member_set_model_concrete_cover_topFieldSpecified;
            }
            set {
                this.member_set_model_concrete_cover_topFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_topSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=205)]
        public double member_set_model_concrete_cover_bottom {
            get {
                return this.member_set_model_concrete_cover_bottomField;
            }
            set {
                this.member_set_model_concrete_cover_bottomField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_bottom");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_cover_bottomSpecified {
            get {
                return this.member_set_model_concrete_cover_bottomFieldSpecified;
            }
            set {
                this.member_set_model_concrete_cover_bottomFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_bottomSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=206)]
        public double member_set_model_concrete_cover_left {
            get {
                return this.member_set_model_concrete_cover_leftField;
            }
            set {
                this.member_set_model_concrete_cover_leftField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_left");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_cover_leftSpecified {
            get {
                return this.member_set_model_concrete_cover_leftFieldSpecified;
            }
            set {
                this.member_set_model_concrete_cover_leftFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_leftSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=207)]
        public double member_set_model_concrete_cover_right {
            get {
                return this.member_set_model_concrete_cover_rightField;
            }
            set {
                this.member_set_model_concrete_cover_rightField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_right");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool member_set_model_concrete_cover_rightSpecified {
            get {
                return this.member_set_model_concrete_cover_rightFieldSpecified;
            }
            set {
                this.member_set_model_concrete_cover_rightFieldSpecified = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_rightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("member_set_model_concrete_cover_min", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=208)]
        public string member_set_model_concrete_cover_min_string {
            get {
                int[] array;
                if ((this.member_set_model_concrete_cover_minField == null)) {
                    array = null;
                }
                else {
                    array = ((int[])(this.member_set_model_concrete_cover_minField));
                }
                if (((array != null) 
                            && (array.Length != 0))) {
                    return string.Join<int>(" ", this.member_set_model_concrete_cover_minField);
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((value == null)) {
                    value = string.Empty;
                }
                System.Collections.Generic.List<int> _value = new System.Collections.Generic.List<int>();
                string[] __values = value.Split(' ');
                foreach (string __value in __values) {
                    int result;
                    if (int.TryParse(__value, out result)) {
                        _value.Add(result);
                    }
                }
                this.member_set_model_concrete_cover_minField = _value.ToArray();
                this.RaisePropertyChanged("member_set_model_concrete_cover_min");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int[] member_set_model_concrete_cover_min {
            get {
                return this.member_set_model_concrete_cover_minField;
            }
            set {
                this.member_set_model_concrete_cover_minField = value;
                this.RaisePropertyChanged("member_set_model_concrete_cover_min");
            }
        }
    }
}
