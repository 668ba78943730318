namespace Zennefen.WS.Rfem6.Model {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RfemModelClient : System.ServiceModel.ClientBase<IRfemModel>, IRfemModel {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_loading(get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_loading(request);
        }
        
        public results_for_aluminum_design_design_ratios_shear_walls_by_loading_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_loading(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_locationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_location(get_results_for_aluminum_design_design_ratios_shear_walls_by_locationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_location(request);
        }
        
        public results_for_aluminum_design_design_ratios_shear_walls_by_location_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_location(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_locationRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_materialResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_material(get_results_for_aluminum_design_design_ratios_shear_walls_by_materialRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_material(request);
        }
        
        public results_for_aluminum_design_design_ratios_shear_walls_by_material_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_material(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_materialRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_material(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_section(get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_section(request);
        }
        
        public results_for_aluminum_design_design_ratios_shear_walls_by_section_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_section(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_section(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallResponse IRfemModel.get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall(get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall(request);
        }
        
        public results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall_row[] get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallRequest inValue = new get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stage(get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stage(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_construction_stage_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stage(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stage(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_design_situation(get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_design_situation(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_design_situation_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_design_situation(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_design_situation(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_loadingResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_loading(get_results_for_aluminum_design_design_ratios_surfaces_by_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_loading(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_loading_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_loadingRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_loading(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_locationResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_location(get_results_for_aluminum_design_design_ratios_surfaces_by_locationRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_location(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_location_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_location(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_locationRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_locationRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_locationResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_location(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_materialResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_material(get_results_for_aluminum_design_design_ratios_surfaces_by_materialRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_material(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_material_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_material(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_materialRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_materialRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_materialResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_material(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_surface(get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_surface(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_surface_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_surface(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_surface(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_surface_set(get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_surface_set(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_surface_set_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_surface_set(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_surface_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessResponse IRfemModel.get_results_for_aluminum_design_design_ratios_surfaces_by_thickness(get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessRequest request) {
            return base.Channel.get_results_for_aluminum_design_design_ratios_surfaces_by_thickness(request);
        }
        
        public results_for_aluminum_design_design_ratios_surfaces_by_thickness_row[] get_results_for_aluminum_design_design_ratios_surfaces_by_thickness(object_location[] object_locations) {
            get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessRequest inValue = new get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_design_ratios_surfaces_by_thickness(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_deep_beamResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_deep_beam(get_results_for_aluminum_design_governing_internal_forces_by_deep_beamRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_deep_beam(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_deep_beam_row[] get_results_for_aluminum_design_governing_internal_forces_by_deep_beam(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_deep_beamRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_deep_beamRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_deep_beamResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_deep_beam(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends(get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends_row[] get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_memberResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member(get_results_for_aluminum_design_governing_internal_forces_by_memberRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_row[] get_results_for_aluminum_design_governing_internal_forces_by_member(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_memberRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_memberRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_endsResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_endsRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_ends(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_ends_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_ends(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_endsRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_endsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_endsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_ends(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_representativeResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_representative(get_results_for_aluminum_design_governing_internal_forces_by_member_representativeRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_representative(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_representative_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_representative(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_representativeRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_representative(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_representative_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_representative_ends(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_representative_ends_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_representative_ends(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_representative_ends(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_setResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_set(get_results_for_aluminum_design_governing_internal_forces_by_member_setRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_set(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_set_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_set(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_setRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_setRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_setResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_set_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_set_ends(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_set_ends_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_set_ends(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_set_ends(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative(get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_set_representative_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends_row[] get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_shear_wallResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_shear_wall(get_results_for_aluminum_design_governing_internal_forces_by_shear_wallRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_shear_wall(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_shear_wall_row[] get_results_for_aluminum_design_governing_internal_forces_by_shear_wall(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_shear_wallRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_shear_wallRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_shear_wallResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_shear_wall(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends(get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends_row[] get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_surfaceResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_surface(get_results_for_aluminum_design_governing_internal_forces_by_surfaceRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_surface(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_surface_row[] get_results_for_aluminum_design_governing_internal_forces_by_surface(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_surfaceRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_surfaceRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_surfaceResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_surface(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_internal_forces_by_surface_setResponse IRfemModel.get_results_for_aluminum_design_governing_internal_forces_by_surface_set(get_results_for_aluminum_design_governing_internal_forces_by_surface_setRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_internal_forces_by_surface_set(request);
        }
        
        public results_for_aluminum_design_governing_internal_forces_by_surface_set_row[] get_results_for_aluminum_design_governing_internal_forces_by_surface_set(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_internal_forces_by_surface_setRequest inValue = new get_results_for_aluminum_design_governing_internal_forces_by_surface_setRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_internal_forces_by_surface_setResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_internal_forces_by_surface_set(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_governing_loadingResponse IRfemModel.get_results_for_aluminum_design_governing_loading(get_results_for_aluminum_design_governing_loadingRequest request) {
            return base.Channel.get_results_for_aluminum_design_governing_loading(request);
        }
        
        public results_for_aluminum_design_governing_loading_row[] get_results_for_aluminum_design_governing_loading(object_location[] object_locations) {
            get_results_for_aluminum_design_governing_loadingRequest inValue = new get_results_for_aluminum_design_governing_loadingRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_governing_loadingResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_governing_loading(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_overview_errors_and_warningsResponse IRfemModel.get_results_for_aluminum_design_overview_errors_and_warnings(get_results_for_aluminum_design_overview_errors_and_warningsRequest request) {
            return base.Channel.get_results_for_aluminum_design_overview_errors_and_warnings(request);
        }
        
        public results_for_aluminum_design_overview_errors_and_warnings_row[] get_results_for_aluminum_design_overview_errors_and_warnings(object_location[] object_locations) {
            get_results_for_aluminum_design_overview_errors_and_warningsRequest inValue = new get_results_for_aluminum_design_overview_errors_and_warningsRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_overview_errors_and_warningsResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_overview_errors_and_warnings(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_overview_not_valid_deactivatedResponse IRfemModel.get_results_for_aluminum_design_overview_not_valid_deactivated(get_results_for_aluminum_design_overview_not_valid_deactivatedRequest request) {
            return base.Channel.get_results_for_aluminum_design_overview_not_valid_deactivated(request);
        }
        
        public results_for_aluminum_design_overview_not_valid_deactivated_row[] get_results_for_aluminum_design_overview_not_valid_deactivated(object_location[] object_locations) {
            get_results_for_aluminum_design_overview_not_valid_deactivatedRequest inValue = new get_results_for_aluminum_design_overview_not_valid_deactivatedRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_overview_not_valid_deactivatedResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_overview_not_valid_deactivated(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_slenderness_by_memberResponse IRfemModel.get_results_for_aluminum_design_slenderness_by_member(get_results_for_aluminum_design_slenderness_by_memberRequest request) {
            return base.Channel.get_results_for_aluminum_design_slenderness_by_member(request);
        }
        
        public results_for_aluminum_design_slenderness_by_member_row[] get_results_for_aluminum_design_slenderness_by_member(object_location[] object_locations) {
            get_results_for_aluminum_design_slenderness_by_memberRequest inValue = new get_results_for_aluminum_design_slenderness_by_memberRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_slenderness_by_memberResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_slenderness_by_member(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_slenderness_by_member_representativeResponse IRfemModel.get_results_for_aluminum_design_slenderness_by_member_representative(get_results_for_aluminum_design_slenderness_by_member_representativeRequest request) {
            return base.Channel.get_results_for_aluminum_design_slenderness_by_member_representative(request);
        }
        
        public results_for_aluminum_design_slenderness_by_member_representative_row[] get_results_for_aluminum_design_slenderness_by_member_representative(object_location[] object_locations) {
            get_results_for_aluminum_design_slenderness_by_member_representativeRequest inValue = new get_results_for_aluminum_design_slenderness_by_member_representativeRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_slenderness_by_member_representativeResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_slenderness_by_member_representative(inValue);
            return retVal.value;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_results_for_aluminum_design_slenderness_by_member_setResponse IRfemModel.get_results_for_aluminum_design_slenderness_by_member_set(get_results_for_aluminum_design_slenderness_by_member_setRequest request) {
            return base.Channel.get_results_for_aluminum_design_slenderness_by_member_set(request);
        }
        
        public results_for_aluminum_design_slenderness_by_member_set_row[] get_results_for_aluminum_design_slenderness_by_member_set(object_location[] object_locations) {
            get_results_for_aluminum_design_slenderness_by_member_setRequest inValue = new get_results_for_aluminum_design_slenderness_by_member_setRequest();
            inValue.object_locations = object_locations;
            get_results_for_aluminum_design_slenderness_by_member_setResponse retVal = ((IRfemModel)(this)).get_results_for_aluminum_design_slenderness_by_member_set(inValue);
            return retVal.value;
        }
    }
}
