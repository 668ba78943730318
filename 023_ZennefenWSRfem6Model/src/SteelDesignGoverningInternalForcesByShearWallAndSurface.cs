namespace Zennefen.WS.Rfem6.Model {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class results_for_steel_design_governing_internal_forces_by_shear_wall : object, System.ComponentModel.INotifyPropertyChanged {
        
        private variant shear_wallField;
        
        private variant member_setField;
        
        private variant memberField;
        
        private variant locationField;
        
        private variant stress_pointField;
        
        private variant construction_stageField;
        
        private variant design_situationField;
        
        private variant loadingField;
        
        private variant force_nField;
        
        private variant force_vyField;
        
        private variant force_vzField;
        
        private variant moment_mtField;
        
        private variant moment_myField;
        
        private variant moment_mzField;
        
        private variant pressureField;
        
        private variant design_ratioField;
        
        private variant design_check_typeField;
        
        private variant design_check_formulaField;
        
        private variant design_check_descriptionField;
        
        private variant design_check_description_dummyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant shear_wall {
            get {
                return this.shear_wallField;
            }
            set {
                this.shear_wallField = value;
                this.RaisePropertyChanged("shear_wall");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant member_set {
            get {
                return this.member_setField;
            }
            set {
                this.member_setField = value;
                this.RaisePropertyChanged("member_set");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant member {
            get {
                return this.memberField;
            }
            set {
                this.memberField = value;
                this.RaisePropertyChanged("member");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("location");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant stress_point {
            get {
                return this.stress_pointField;
            }
            set {
                this.stress_pointField = value;
                this.RaisePropertyChanged("stress_point");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant construction_stage {
            get {
                return this.construction_stageField;
            }
            set {
                this.construction_stageField = value;
                this.RaisePropertyChanged("construction_stage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_situation {
            get {
                return this.design_situationField;
            }
            set {
                this.design_situationField = value;
                this.RaisePropertyChanged("design_situation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant loading {
            get {
                return this.loadingField;
            }
            set {
                this.loadingField = value;
                this.RaisePropertyChanged("loading");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant force_n {
            get {
                return this.force_nField;
            }
            set {
                this.force_nField = value;
                this.RaisePropertyChanged("force_n");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant force_vy {
            get {
                return this.force_vyField;
            }
            set {
                this.force_vyField = value;
                this.RaisePropertyChanged("force_vy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant force_vz {
            get {
                return this.force_vzField;
            }
            set {
                this.force_vzField = value;
                this.RaisePropertyChanged("force_vz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_mt {
            get {
                return this.moment_mtField;
            }
            set {
                this.moment_mtField = value;
                this.RaisePropertyChanged("moment_mt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_my {
            get {
                return this.moment_myField;
            }
            set {
                this.moment_myField = value;
                this.RaisePropertyChanged("moment_my");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_mz {
            get {
                return this.moment_mzField;
            }
            set {
                this.moment_mzField = value;
                this.RaisePropertyChanged("moment_mz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
                this.RaisePropertyChanged("pressure");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_ratio {
            get {
                return this.design_ratioField;
            }
            set {
                this.design_ratioField = value;
                this.RaisePropertyChanged("design_ratio");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_type {
            get {
                return this.design_check_typeField;
            }
            set {
                this.design_check_typeField = value;
                this.RaisePropertyChanged("design_check_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_formula {
            get {
                return this.design_check_formulaField;
            }
            set {
                this.design_check_formulaField = value;
                this.RaisePropertyChanged("design_check_formula");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_description {
            get {
                return this.design_check_descriptionField;
            }
            set {
                this.design_check_descriptionField = value;
                this.RaisePropertyChanged("design_check_description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_description_dummy {
            get {
                return this.design_check_description_dummyField;
            }
            set {
                this.design_check_description_dummyField = value;
                this.RaisePropertyChanged("design_check_description_dummy");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class results_for_steel_design_governing_internal_forces_by_shear_wall_ends : object, System.ComponentModel.INotifyPropertyChanged {
        
        private variant shear_wallField;
        
        private variant member_setField;
        
        private variant memberField;
        
        private variant locationField;
        
        private variant stress_pointField;
        
        private variant construction_stageField;
        
        private variant design_situationField;
        
        private variant loadingField;
        
        private variant force_nField;
        
        private variant force_vyField;
        
        private variant force_vzField;
        
        private variant moment_mtField;
        
        private variant moment_myField;
        
        private variant moment_mzField;
        
        private variant pressureField;
        
        private variant design_ratioField;
        
        private variant design_check_typeField;
        
        private variant design_check_formulaField;
        
        private variant design_check_descriptionField;
        
        private variant design_check_description_dummyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant shear_wall {
            get {
                return this.shear_wallField;
            }
            set {
                this.shear_wallField = value;
                this.RaisePropertyChanged("shear_wall");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant member_set {
            get {
                return this.member_setField;
            }
            set {
                this.member_setField = value;
                this.RaisePropertyChanged("member_set");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant member {
            get {
                return this.memberField;
            }
            set {
                this.memberField = value;
                this.RaisePropertyChanged("member");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("location");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant stress_point {
            get {
                return this.stress_pointField;
            }
            set {
                this.stress_pointField = value;
                this.RaisePropertyChanged("stress_point");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant construction_stage {
            get {
                return this.construction_stageField;
            }
            set {
                this.construction_stageField = value;
                this.RaisePropertyChanged("construction_stage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_situation {
            get {
                return this.design_situationField;
            }
            set {
                this.design_situationField = value;
                this.RaisePropertyChanged("design_situation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant loading {
            get {
                return this.loadingField;
            }
            set {
                this.loadingField = value;
                this.RaisePropertyChanged("loading");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant force_n {
            get {
                return this.force_nField;
            }
            set {
                this.force_nField = value;
                this.RaisePropertyChanged("force_n");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant force_vy {
            get {
                return this.force_vyField;
            }
            set {
                this.force_vyField = value;
                this.RaisePropertyChanged("force_vy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant force_vz {
            get {
                return this.force_vzField;
            }
            set {
                this.force_vzField = value;
                this.RaisePropertyChanged("force_vz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_mt {
            get {
                return this.moment_mtField;
            }
            set {
                this.moment_mtField = value;
                this.RaisePropertyChanged("moment_mt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_my {
            get {
                return this.moment_myField;
            }
            set {
                this.moment_myField = value;
                this.RaisePropertyChanged("moment_my");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_mz {
            get {
                return this.moment_mzField;
            }
            set {
                this.moment_mzField = value;
                this.RaisePropertyChanged("moment_mz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
                this.RaisePropertyChanged("pressure");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_ratio {
            get {
                return this.design_ratioField;
            }
            set {
                this.design_ratioField = value;
                this.RaisePropertyChanged("design_ratio");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_type {
            get {
                return this.design_check_typeField;
            }
            set {
                this.design_check_typeField = value;
                this.RaisePropertyChanged("design_check_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_formula {
            get {
                return this.design_check_formulaField;
            }
            set {
                this.design_check_formulaField = value;
                this.RaisePropertyChanged("design_check_formula");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_description {
            get {
                return this.design_check_descriptionField;
            }
            set {
                this.design_check_descriptionField = value;
                this.RaisePropertyChanged("design_check_description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_description_dummy {
            get {
                return this.design_check_description_dummyField;
            }
            set {
                this.design_check_description_dummyField = value;
                this.RaisePropertyChanged("design_check_description_dummy");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class results_for_steel_design_governing_internal_forces_by_shear_wall_ends_row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private results_for_steel_design_governing_internal_forces_by_shear_wall_ends rowField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public results_for_steel_design_governing_internal_forces_by_shear_wall_ends row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class results_for_steel_design_governing_internal_forces_by_shear_wall_row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private results_for_steel_design_governing_internal_forces_by_shear_wall rowField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public results_for_steel_design_governing_internal_forces_by_shear_wall row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class results_for_steel_design_governing_internal_forces_by_surface : object, System.ComponentModel.INotifyPropertyChanged {
        
        private variant surface_setField;
        
        private variant surfaceField;
        
        private variant mesh_node_or_grid_point_noField;
        
        private variant mesh_node_or_grid_point_coordinates_x_directionField;
        
        private variant mesh_node_or_grid_point_coordinates_y_directionField;
        
        private variant mesh_node_or_grid_point_coordinates_z_directionField;
        
        private variant construction_stageField;
        
        private variant design_situationField;
        
        private variant loadingField;
        
        private variant layer_noField;
        
        private variant layer_sideField;
        
        private variant moment_mxField;
        
        private variant moment_myField;
        
        private variant moment_mxyField;
        
        private variant shear_force_vxField;
        
        private variant shear_force_vyField;
        
        private variant axial_force_nxField;
        
        private variant axial_force_nyField;
        
        private variant axial_force_nxyField;
        
        private variant design_ratioField;
        
        private variant design_check_typeField;
        
        private variant design_check_formulaField;
        
        private variant design_check_descriptionField;
        
        private variant design_check_description_dummyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant surface_set {
            get {
                return this.surface_setField;
            }
            set {
                this.surface_setField = value;
                this.RaisePropertyChanged("surface_set");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant surface {
            get {
                return this.surfaceField;
            }
            set {
                this.surfaceField = value;
                this.RaisePropertyChanged("surface");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant mesh_node_or_grid_point_no {
            get {
                return this.mesh_node_or_grid_point_noField;
            }
            set {
                this.mesh_node_or_grid_point_noField = value;
                this.RaisePropertyChanged("mesh_node_or_grid_point_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant mesh_node_or_grid_point_coordinates_x_direction {
            get {
                return this.mesh_node_or_grid_point_coordinates_x_directionField;
            }
            set {
                this.mesh_node_or_grid_point_coordinates_x_directionField = value;
                this.RaisePropertyChanged("mesh_node_or_grid_point_coordinates_x_direction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant mesh_node_or_grid_point_coordinates_y_direction {
            get {
                return this.mesh_node_or_grid_point_coordinates_y_directionField;
            }
            set {
                this.mesh_node_or_grid_point_coordinates_y_directionField = value;
                this.RaisePropertyChanged("mesh_node_or_grid_point_coordinates_y_direction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant mesh_node_or_grid_point_coordinates_z_direction {
            get {
                return this.mesh_node_or_grid_point_coordinates_z_directionField;
            }
            set {
                this.mesh_node_or_grid_point_coordinates_z_directionField = value;
                this.RaisePropertyChanged("mesh_node_or_grid_point_coordinates_z_direction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant construction_stage {
            get {
                return this.construction_stageField;
            }
            set {
                this.construction_stageField = value;
                this.RaisePropertyChanged("construction_stage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_situation {
            get {
                return this.design_situationField;
            }
            set {
                this.design_situationField = value;
                this.RaisePropertyChanged("design_situation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant loading {
            get {
                return this.loadingField;
            }
            set {
                this.loadingField = value;
                this.RaisePropertyChanged("loading");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant layer_no {
            get {
                return this.layer_noField;
            }
            set {
                this.layer_noField = value;
                this.RaisePropertyChanged("layer_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant layer_side {
            get {
                return this.layer_sideField;
            }
            set {
                this.layer_sideField = value;
                this.RaisePropertyChanged("layer_side");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_mx {
            get {
                return this.moment_mxField;
            }
            set {
                this.moment_mxField = value;
                this.RaisePropertyChanged("moment_mx");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_my {
            get {
                return this.moment_myField;
            }
            set {
                this.moment_myField = value;
                this.RaisePropertyChanged("moment_my");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant moment_mxy {
            get {
                return this.moment_mxyField;
            }
            set {
                this.moment_mxyField = value;
                this.RaisePropertyChanged("moment_mxy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant shear_force_vx {
            get {
                return this.shear_force_vxField;
            }
            set {
                this.shear_force_vxField = value;
                this.RaisePropertyChanged("shear_force_vx");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant shear_force_vy {
            get {
                return this.shear_force_vyField;
            }
            set {
                this.shear_force_vyField = value;
                this.RaisePropertyChanged("shear_force_vy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant axial_force_nx {
            get {
                return this.axial_force_nxField;
            }
            set {
                this.axial_force_nxField = value;
                this.RaisePropertyChanged("axial_force_nx");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant axial_force_ny {
            get {
                return this.axial_force_nyField;
            }
            set {
                this.axial_force_nyField = value;
                this.RaisePropertyChanged("axial_force_ny");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant axial_force_nxy {
            get {
                return this.axial_force_nxyField;
            }
            set {
                this.axial_force_nxyField = value;
                this.RaisePropertyChanged("axial_force_nxy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_ratio {
            get {
                return this.design_ratioField;
            }
            set {
                this.design_ratioField = value;
                this.RaisePropertyChanged("design_ratio");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_type {
            get {
                return this.design_check_typeField;
            }
            set {
                this.design_check_typeField = value;
                this.RaisePropertyChanged("design_check_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_formula {
            get {
                return this.design_check_formulaField;
            }
            set {
                this.design_check_formulaField = value;
                this.RaisePropertyChanged("design_check_formula");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_description {
            get {
                return this.design_check_descriptionField;
            }
            set {
                this.design_check_descriptionField = value;
                this.RaisePropertyChanged("design_check_description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public variant design_check_description_dummy {
            get {
                return this.design_check_description_dummyField;
            }
            set {
                this.design_check_description_dummyField = value;
                this.RaisePropertyChanged("design_check_description_dummy");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class results_for_steel_design_governing_internal_forces_by_surface_row : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int noField;
        
        private string descriptionField;
        
        private results_for_steel_design_governing_internal_forces_by_surface rowField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int no {
            get {
                return this.noField;
            }
            set {
                this.noField = value;
                this.RaisePropertyChanged("no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public results_for_steel_design_governing_internal_forces_by_surface row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
                this.RaisePropertyChanged("row");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
