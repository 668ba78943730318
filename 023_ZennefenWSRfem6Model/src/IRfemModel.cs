namespace Zennefen.WS.Rfem6.Model {
    using System.ServiceModel;

    /// <summary>
    /// The service contract of the RFEM 6 model service: one operation per message pair that the
    /// RfemModelClient pieces forward through base.Channel. Document/literal with XmlSerializer,
    /// as the data classes beside it expect.
    /// </summary>
    [ServiceContract(Namespace="http://www.zennefen.com/rfem.xsd", ConfigurationName="Zennefen.WS.Rfem6.Model.IRfemModel")]
    public interface IRfemModel {
        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        begin_modificationResponse begin_modification(begin_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        cancel_modificationResponse cancel_modification(cancel_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        delete_allResponse delete_all(delete_allRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        finish_modificationResponse finish_modification(finish_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_Dxf_file_model_objectResponse get_Dxf_file_model_object(get_Dxf_file_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_Dxf_model_objectResponse get_Dxf_model_object(get_Dxf_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_1D_elementResponse get_FE_1D_element(get_FE_1D_elementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_2D_elementResponse get_FE_2D_element(get_FE_2D_elementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_3D_elementResponse get_FE_3D_element(get_FE_3D_elementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_mesh_indicesResponse get_FE_mesh_indices(get_FE_mesh_indicesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_node_deformed_meshResponse get_FE_node_deformed_mesh(get_FE_node_deformed_meshRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_node_initial_state_meshResponse get_FE_node_initial_state_mesh(get_FE_node_initial_state_meshRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_FE_node_original_meshResponse get_FE_node_original_mesh(get_FE_node_original_meshRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_all_object_numbersResponse get_all_object_numbers(get_all_object_numbersRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_blockResponse get_block(get_blockRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_block_infoResponse get_block_info(get_block_infoRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_boreholeResponse get_borehole(get_boreholeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_building_gridResponse get_building_grid(get_building_gridRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_building_storyResponse get_building_story(get_building_storyRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_calculation_diagramResponse get_calculation_diagram(get_calculation_diagramRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_calculation_errorsResponse get_calculation_errors(get_calculation_errorsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_center_of_gravity_and_objects_infoResponse get_center_of_gravity_and_objects_info(get_center_of_gravity_and_objects_infoRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_clipping_boxResponse get_clipping_box(get_clipping_boxRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_clipping_planeResponse get_clipping_plane(get_clipping_planeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_combination_wizardResponse get_combination_wizard(get_combination_wizardRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_concrete_design_sls_configurationResponse get_concrete_design_sls_configuration(get_concrete_design_sls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_concrete_design_uls_configurationResponse get_concrete_design_uls_configuration(get_concrete_design_uls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_concrete_durabilityResponse get_concrete_durability(get_concrete_durabilityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_concrete_effective_lengthsResponse get_concrete_effective_lengths(get_concrete_effective_lengthsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_construction_stageResponse get_construction_stage(get_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_coordinate_systemResponse get_coordinate_system(get_coordinate_systemRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_cross_sectionResponse get_cross_section(get_cross_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_deep_beamResponse get_deep_beam(get_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_design_overviewResponse get_design_overview(get_design_overviewRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_design_situationResponse get_design_situation(get_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_design_situation_typesResponse get_design_situation_types(get_design_situation_typesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_design_supportResponse get_design_support(get_design_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_dimensionResponse get_dimension(get_dimensionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_first_free_numberResponse get_first_free_number(get_first_free_numberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_floor_setResponse get_floor_set(get_floor_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_formulaResponse get_formula(get_formulaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_free_circular_loadResponse get_free_circular_load(get_free_circular_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_free_concentrated_loadResponse get_free_concentrated_load(get_free_concentrated_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_free_line_loadResponse get_free_line_load(get_free_line_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_free_polygon_loadResponse get_free_polygon_load(get_free_polygon_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_free_rectangular_loadResponse get_free_rectangular_load(get_free_rectangular_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_global_parameterResponse get_global_parameter(get_global_parameterRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_ifc_file_model_objectResponse get_ifc_file_model_object(get_ifc_file_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_ifc_model_objectResponse get_ifc_model_object(get_ifc_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_imperfection_caseResponse get_imperfection_case(get_imperfection_caseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_imposed_line_deformationResponse get_imposed_line_deformation(get_imposed_line_deformationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_imposed_nodal_deformationResponse get_imposed_nodal_deformation(get_imposed_nodal_deformationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_intersectionResponse get_intersection(get_intersectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_lineResponse get_line(get_lineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_hingeResponse get_line_hinge(get_line_hingeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_loadResponse get_line_load(get_line_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_mesh_refinementResponse get_line_mesh_refinement(get_line_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_releaseResponse get_line_release(get_line_releaseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_release_typeResponse get_line_release_type(get_line_release_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_setResponse get_line_set(get_line_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_set_loadResponse get_line_set_load(get_line_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_supportResponse get_line_support(get_line_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_line_welded_jointResponse get_line_welded_joint(get_line_welded_jointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_list_of_parameters_formula_allowed_forResponse get_list_of_parameters_formula_allowed_for(get_list_of_parameters_formula_allowed_forRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_list_of_printout_reportsResponse get_list_of_printout_reports(get_list_of_printout_reportsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_load_caseResponse get_load_case(get_load_caseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_load_cases_and_combinationsResponse get_load_cases_and_combinations(get_load_cases_and_combinationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_load_combinationResponse get_load_combination(get_load_combinationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_materialResponse get_material(get_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_memberResponse get_member(get_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_definable_stiffnessResponse get_member_definable_stiffness(get_member_definable_stiffnessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_eccentricityResponse get_member_eccentricity(get_member_eccentricityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_hingeResponse get_member_hinge(get_member_hingeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_imperfectionResponse get_member_imperfection(get_member_imperfectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_loadResponse get_member_load(get_member_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_nonlinearityResponse get_member_nonlinearity(get_member_nonlinearityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_setResponse get_member_set(get_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_set_imperfectionResponse get_member_set_imperfection(get_member_set_imperfectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_member_set_loadResponse get_member_set_load(get_member_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_mesh_settingsResponse get_mesh_settings(get_mesh_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_model_settings_and_optionsResponse get_model_settings_and_options(get_model_settings_and_optionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_nodal_loadResponse get_nodal_load(get_nodal_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_nodal_mesh_refinementResponse get_nodal_mesh_refinement(get_nodal_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_nodal_releaseResponse get_nodal_release(get_nodal_releaseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_nodal_release_typeResponse get_nodal_release_type(get_nodal_release_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_nodal_supportResponse get_nodal_support(get_nodal_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_nodeResponse get_node(get_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_openingResponse get_opening(get_openingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_opening_loadResponse get_opening_load(get_opening_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_result_combinationResponse get_result_combination(get_result_combinationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_result_sectionResponse get_result_section(get_result_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage(get_results_for_aluminum_design_design_ratios_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam(get_results_for_aluminum_design_design_ratios_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situation(get_results_for_aluminum_design_design_ratios_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_loading(get_results_for_aluminum_design_design_ratios_deep_beams_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_locationResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_location(get_results_for_aluminum_design_design_ratios_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_materialResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_material(get_results_for_aluminum_design_design_ratios_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionResponse get_results_for_aluminum_design_design_ratios_deep_beams_by_section(get_results_for_aluminum_design_design_ratios_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage(get_results_for_aluminum_design_design_ratios_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situation(get_results_for_aluminum_design_design_ratios_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_loading(get_results_for_aluminum_design_design_ratios_member_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_locationResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_location(get_results_for_aluminum_design_design_ratios_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_materialResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_material(get_results_for_aluminum_design_design_ratios_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representative(get_results_for_aluminum_design_design_ratios_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionResponse get_results_for_aluminum_design_design_ratios_member_representatives_by_section(get_results_for_aluminum_design_design_ratios_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loading(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_location(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_material(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionResponse get_results_for_aluminum_design_design_ratios_member_set_representatives_by_section(get_results_for_aluminum_design_design_ratios_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_construction_stageResponse get_results_for_aluminum_design_design_ratios_members_by_construction_stage(get_results_for_aluminum_design_design_ratios_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_design_situationResponse get_results_for_aluminum_design_design_ratios_members_by_design_situation(get_results_for_aluminum_design_design_ratios_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_loadingResponse get_results_for_aluminum_design_design_ratios_members_by_loading(get_results_for_aluminum_design_design_ratios_members_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_locationResponse get_results_for_aluminum_design_design_ratios_members_by_location(get_results_for_aluminum_design_design_ratios_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_materialResponse get_results_for_aluminum_design_design_ratios_members_by_material(get_results_for_aluminum_design_design_ratios_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_memberResponse get_results_for_aluminum_design_design_ratios_members_by_member(get_results_for_aluminum_design_design_ratios_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_member_setResponse get_results_for_aluminum_design_design_ratios_members_by_member_set(get_results_for_aluminum_design_design_ratios_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_members_by_sectionResponse get_results_for_aluminum_design_design_ratios_members_by_section(get_results_for_aluminum_design_design_ratios_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage(get_results_for_aluminum_design_design_ratios_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situation(get_results_for_aluminum_design_design_ratios_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_loading(get_results_for_aluminum_design_design_ratios_shear_walls_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_locationResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_location(get_results_for_aluminum_design_design_ratios_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_materialResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_material(get_results_for_aluminum_design_design_ratios_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_section(get_results_for_aluminum_design_design_ratios_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallResponse get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall(get_results_for_aluminum_design_design_ratios_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageResponse get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stage(get_results_for_aluminum_design_design_ratios_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationResponse get_results_for_aluminum_design_design_ratios_surfaces_by_design_situation(get_results_for_aluminum_design_design_ratios_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_loadingResponse get_results_for_aluminum_design_design_ratios_surfaces_by_loading(get_results_for_aluminum_design_design_ratios_surfaces_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_locationResponse get_results_for_aluminum_design_design_ratios_surfaces_by_location(get_results_for_aluminum_design_design_ratios_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_materialResponse get_results_for_aluminum_design_design_ratios_surfaces_by_material(get_results_for_aluminum_design_design_ratios_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceResponse get_results_for_aluminum_design_design_ratios_surfaces_by_surface(get_results_for_aluminum_design_design_ratios_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setResponse get_results_for_aluminum_design_design_ratios_surfaces_by_surface_set(get_results_for_aluminum_design_design_ratios_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessResponse get_results_for_aluminum_design_design_ratios_surfaces_by_thickness(get_results_for_aluminum_design_design_ratios_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_deep_beamResponse get_results_for_aluminum_design_governing_internal_forces_by_deep_beam(get_results_for_aluminum_design_governing_internal_forces_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsResponse get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends(get_results_for_aluminum_design_governing_internal_forces_by_deep_beam_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_memberResponse get_results_for_aluminum_design_governing_internal_forces_by_member(get_results_for_aluminum_design_governing_internal_forces_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_endsResponse get_results_for_aluminum_design_governing_internal_forces_by_member_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_representativeResponse get_results_for_aluminum_design_governing_internal_forces_by_member_representative(get_results_for_aluminum_design_governing_internal_forces_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsResponse get_results_for_aluminum_design_governing_internal_forces_by_member_representative_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_setResponse get_results_for_aluminum_design_governing_internal_forces_by_member_set(get_results_for_aluminum_design_governing_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsResponse get_results_for_aluminum_design_governing_internal_forces_by_member_set_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_set_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeResponse get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative(get_results_for_aluminum_design_governing_internal_forces_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsResponse get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_aluminum_design_governing_internal_forces_by_member_set_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_shear_wallResponse get_results_for_aluminum_design_governing_internal_forces_by_shear_wall(get_results_for_aluminum_design_governing_internal_forces_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsResponse get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends(get_results_for_aluminum_design_governing_internal_forces_by_shear_wall_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_surfaceResponse get_results_for_aluminum_design_governing_internal_forces_by_surface(get_results_for_aluminum_design_governing_internal_forces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_internal_forces_by_surface_setResponse get_results_for_aluminum_design_governing_internal_forces_by_surface_set(get_results_for_aluminum_design_governing_internal_forces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_governing_loadingResponse get_results_for_aluminum_design_governing_loading(get_results_for_aluminum_design_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_overview_errors_and_warningsResponse get_results_for_aluminum_design_overview_errors_and_warnings(get_results_for_aluminum_design_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_overview_not_valid_deactivatedResponse get_results_for_aluminum_design_overview_not_valid_deactivated(get_results_for_aluminum_design_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_slenderness_by_memberResponse get_results_for_aluminum_design_slenderness_by_member(get_results_for_aluminum_design_slenderness_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_slenderness_by_member_representativeResponse get_results_for_aluminum_design_slenderness_by_member_representative(get_results_for_aluminum_design_slenderness_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_slenderness_by_member_setResponse get_results_for_aluminum_design_slenderness_by_member_set(get_results_for_aluminum_design_slenderness_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_aluminum_design_slenderness_by_member_set_representativeResponse get_results_for_aluminum_design_slenderness_by_member_set_representative(get_results_for_aluminum_design_slenderness_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_building_model_member_forces_in_shear_wallsResponse get_results_for_building_model_member_forces_in_shear_walls(get_results_for_building_model_member_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_building_stories_centres_mass_rigidityResponse get_results_for_building_stories_centres_mass_rigidity(get_results_for_building_stories_centres_mass_rigidityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_building_stories_forces_in_deep_beamsResponse get_results_for_building_stories_forces_in_deep_beams(get_results_for_building_stories_forces_in_deep_beamsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_building_stories_forces_in_shear_wallsResponse get_results_for_building_stories_forces_in_shear_walls(get_results_for_building_stories_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_building_stories_interstory_driftsResponse get_results_for_building_stories_interstory_drifts(get_results_for_building_stories_interstory_driftsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_building_stories_story_actionsResponse get_results_for_building_stories_story_actions(get_results_for_building_stories_story_actionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_calculation_diagramsResponse get_results_for_calculation_diagrams(get_results_for_calculation_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_componentResponse get_results_for_component_design_design_ratios_members_by_component(get_results_for_component_design_design_ratios_members_by_componentRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_component_seriesResponse get_results_for_component_design_design_ratios_members_by_component_series(get_results_for_component_design_design_ratios_members_by_component_seriesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_construction_stageResponse get_results_for_component_design_design_ratios_members_by_construction_stage(get_results_for_component_design_design_ratios_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_design_situationResponse get_results_for_component_design_design_ratios_members_by_design_situation(get_results_for_component_design_design_ratios_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_loadingResponse get_results_for_component_design_design_ratios_members_by_loading(get_results_for_component_design_design_ratios_members_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_locationResponse get_results_for_component_design_design_ratios_members_by_location(get_results_for_component_design_design_ratios_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_by_memberResponse get_results_for_component_design_design_ratios_members_by_member(get_results_for_component_design_design_ratios_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_start_end_by_componentResponse get_results_for_component_design_design_ratios_members_start_end_by_component(get_results_for_component_design_design_ratios_members_start_end_by_componentRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_start_end_by_component_seriesResponse get_results_for_component_design_design_ratios_members_start_end_by_component_series(get_results_for_component_design_design_ratios_members_start_end_by_component_seriesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_start_end_by_construction_stageResponse get_results_for_component_design_design_ratios_members_start_end_by_construction_stage(get_results_for_component_design_design_ratios_members_start_end_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_start_end_by_design_situationResponse get_results_for_component_design_design_ratios_members_start_end_by_design_situation(get_results_for_component_design_design_ratios_members_start_end_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_start_end_by_loadingResponse get_results_for_component_design_design_ratios_members_start_end_by_loading(get_results_for_component_design_design_ratios_members_start_end_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_design_ratios_members_start_end_by_memberResponse get_results_for_component_design_design_ratios_members_start_end_by_member(get_results_for_component_design_design_ratios_members_start_end_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_governing_internal_forces_by_member_endResponse get_results_for_component_design_governing_internal_forces_by_member_end(get_results_for_component_design_governing_internal_forces_by_member_endRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_governing_loadingResponse get_results_for_component_design_governing_loading(get_results_for_component_design_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_component_design_overview_errors_and_warningsResponse get_results_for_component_design_overview_errors_and_warnings(get_results_for_component_design_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_deep_beam_reinforcementResponse get_results_for_concrete_design_deep_beam_reinforcement(get_results_for_concrete_design_deep_beam_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageResponse get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stage(get_results_for_concrete_design_design_ratios_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamResponse get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beam(get_results_for_concrete_design_design_ratios_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationResponse get_results_for_concrete_design_design_ratios_deep_beams_by_design_situation(get_results_for_concrete_design_design_ratios_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_loadingResponse get_results_for_concrete_design_design_ratios_deep_beams_by_loading(get_results_for_concrete_design_design_ratios_deep_beams_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_locationResponse get_results_for_concrete_design_design_ratios_deep_beams_by_location(get_results_for_concrete_design_design_ratios_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_materialResponse get_results_for_concrete_design_design_ratios_deep_beams_by_material(get_results_for_concrete_design_design_ratios_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_deep_beams_by_sectionResponse get_results_for_concrete_design_design_ratios_deep_beams_by_section(get_results_for_concrete_design_design_ratios_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageResponse get_results_for_concrete_design_design_ratios_design_strips_by_construction_stage(get_results_for_concrete_design_design_ratios_design_strips_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_design_situationResponse get_results_for_concrete_design_design_ratios_design_strips_by_design_situation(get_results_for_concrete_design_design_ratios_design_strips_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_design_stripResponse get_results_for_concrete_design_design_ratios_design_strips_by_design_strip(get_results_for_concrete_design_design_ratios_design_strips_by_design_stripRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_loadingResponse get_results_for_concrete_design_design_ratios_design_strips_by_loading(get_results_for_concrete_design_design_ratios_design_strips_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_locationResponse get_results_for_concrete_design_design_ratios_design_strips_by_location(get_results_for_concrete_design_design_ratios_design_strips_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_materialResponse get_results_for_concrete_design_design_ratios_design_strips_by_material(get_results_for_concrete_design_design_ratios_design_strips_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_design_strips_by_sectionResponse get_results_for_concrete_design_design_ratios_design_strips_by_section(get_results_for_concrete_design_design_ratios_design_strips_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageResponse get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stage(get_results_for_concrete_design_design_ratios_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationResponse get_results_for_concrete_design_design_ratios_member_representatives_by_design_situation(get_results_for_concrete_design_design_ratios_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_loadingResponse get_results_for_concrete_design_design_ratios_member_representatives_by_loading(get_results_for_concrete_design_design_ratios_member_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_locationResponse get_results_for_concrete_design_design_ratios_member_representatives_by_location(get_results_for_concrete_design_design_ratios_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_materialResponse get_results_for_concrete_design_design_ratios_member_representatives_by_material(get_results_for_concrete_design_design_ratios_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeResponse get_results_for_concrete_design_design_ratios_member_representatives_by_member_representative(get_results_for_concrete_design_design_ratios_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_representatives_by_sectionResponse get_results_for_concrete_design_design_ratios_member_representatives_by_section(get_results_for_concrete_design_design_ratios_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_concrete_design_design_ratios_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_loading(get_results_for_concrete_design_design_ratios_member_set_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_location(get_results_for_concrete_design_design_ratios_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_material(get_results_for_concrete_design_design_ratios_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionResponse get_results_for_concrete_design_design_ratios_member_set_representatives_by_section(get_results_for_concrete_design_design_ratios_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_construction_stageResponse get_results_for_concrete_design_design_ratios_members_by_construction_stage(get_results_for_concrete_design_design_ratios_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_design_situationResponse get_results_for_concrete_design_design_ratios_members_by_design_situation(get_results_for_concrete_design_design_ratios_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_loadingResponse get_results_for_concrete_design_design_ratios_members_by_loading(get_results_for_concrete_design_design_ratios_members_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_locationResponse get_results_for_concrete_design_design_ratios_members_by_location(get_results_for_concrete_design_design_ratios_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_materialResponse get_results_for_concrete_design_design_ratios_members_by_material(get_results_for_concrete_design_design_ratios_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_memberResponse get_results_for_concrete_design_design_ratios_members_by_member(get_results_for_concrete_design_design_ratios_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_member_setResponse get_results_for_concrete_design_design_ratios_members_by_member_set(get_results_for_concrete_design_design_ratios_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_members_by_sectionResponse get_results_for_concrete_design_design_ratios_members_by_section(get_results_for_concrete_design_design_ratios_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_construction_stageResponse get_results_for_concrete_design_design_ratios_nodes_by_construction_stage(get_results_for_concrete_design_design_ratios_nodes_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_design_situationResponse get_results_for_concrete_design_design_ratios_nodes_by_design_situation(get_results_for_concrete_design_design_ratios_nodes_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_loadingResponse get_results_for_concrete_design_design_ratios_nodes_by_loading(get_results_for_concrete_design_design_ratios_nodes_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_materialResponse get_results_for_concrete_design_design_ratios_nodes_by_material(get_results_for_concrete_design_design_ratios_nodes_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_nodeResponse get_results_for_concrete_design_design_ratios_nodes_by_node(get_results_for_concrete_design_design_ratios_nodes_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_surfaceResponse get_results_for_concrete_design_design_ratios_nodes_by_surface(get_results_for_concrete_design_design_ratios_nodes_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_nodes_by_thicknessResponse get_results_for_concrete_design_design_ratios_nodes_by_thickness(get_results_for_concrete_design_design_ratios_nodes_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stageResponse get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stage(get_results_for_concrete_design_design_ratios_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_design_situationResponse get_results_for_concrete_design_design_ratios_shear_walls_by_design_situation(get_results_for_concrete_design_design_ratios_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_loadingResponse get_results_for_concrete_design_design_ratios_shear_walls_by_loading(get_results_for_concrete_design_design_ratios_shear_walls_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_locationResponse get_results_for_concrete_design_design_ratios_shear_walls_by_location(get_results_for_concrete_design_design_ratios_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_materialResponse get_results_for_concrete_design_design_ratios_shear_walls_by_material(get_results_for_concrete_design_design_ratios_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_sectionResponse get_results_for_concrete_design_design_ratios_shear_walls_by_section(get_results_for_concrete_design_design_ratios_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wallResponse get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wall(get_results_for_concrete_design_design_ratios_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_construction_stageResponse get_results_for_concrete_design_design_ratios_surfaces_by_construction_stage(get_results_for_concrete_design_design_ratios_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_design_situationResponse get_results_for_concrete_design_design_ratios_surfaces_by_design_situation(get_results_for_concrete_design_design_ratios_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_loadingResponse get_results_for_concrete_design_design_ratios_surfaces_by_loading(get_results_for_concrete_design_design_ratios_surfaces_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_locationResponse get_results_for_concrete_design_design_ratios_surfaces_by_location(get_results_for_concrete_design_design_ratios_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_materialResponse get_results_for_concrete_design_design_ratios_surfaces_by_material(get_results_for_concrete_design_design_ratios_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_surfaceResponse get_results_for_concrete_design_design_ratios_surfaces_by_surface(get_results_for_concrete_design_design_ratios_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_surface_setResponse get_results_for_concrete_design_design_ratios_surfaces_by_surface_set(get_results_for_concrete_design_design_ratios_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_ratios_surfaces_by_thicknessResponse get_results_for_concrete_design_design_ratios_surfaces_by_thickness(get_results_for_concrete_design_design_ratios_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_design_strip_reinforcementResponse get_results_for_concrete_design_design_strip_reinforcement(get_results_for_concrete_design_design_strip_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_deep_beamResponse get_results_for_concrete_design_governing_internal_forces_by_deep_beam(get_results_for_concrete_design_governing_internal_forces_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_deep_beam_endsResponse get_results_for_concrete_design_governing_internal_forces_by_deep_beam_ends(get_results_for_concrete_design_governing_internal_forces_by_deep_beam_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_design_stripResponse get_results_for_concrete_design_governing_internal_forces_by_design_strip(get_results_for_concrete_design_governing_internal_forces_by_design_stripRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_design_strip_endsResponse get_results_for_concrete_design_governing_internal_forces_by_design_strip_ends(get_results_for_concrete_design_governing_internal_forces_by_design_strip_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_memberResponse get_results_for_concrete_design_governing_internal_forces_by_member(get_results_for_concrete_design_governing_internal_forces_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_endsResponse get_results_for_concrete_design_governing_internal_forces_by_member_ends(get_results_for_concrete_design_governing_internal_forces_by_member_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_representativeResponse get_results_for_concrete_design_governing_internal_forces_by_member_representative(get_results_for_concrete_design_governing_internal_forces_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_representative_endsResponse get_results_for_concrete_design_governing_internal_forces_by_member_representative_ends(get_results_for_concrete_design_governing_internal_forces_by_member_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_setResponse get_results_for_concrete_design_governing_internal_forces_by_member_set(get_results_for_concrete_design_governing_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_set_endsResponse get_results_for_concrete_design_governing_internal_forces_by_member_set_ends(get_results_for_concrete_design_governing_internal_forces_by_member_set_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_set_representativeResponse get_results_for_concrete_design_governing_internal_forces_by_member_set_representative(get_results_for_concrete_design_governing_internal_forces_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_endsResponse get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_concrete_design_governing_internal_forces_by_member_set_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_nodeResponse get_results_for_concrete_design_governing_internal_forces_by_node(get_results_for_concrete_design_governing_internal_forces_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_shear_wallResponse get_results_for_concrete_design_governing_internal_forces_by_shear_wall(get_results_for_concrete_design_governing_internal_forces_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_shear_wall_endsResponse get_results_for_concrete_design_governing_internal_forces_by_shear_wall_ends(get_results_for_concrete_design_governing_internal_forces_by_shear_wall_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_surfaceResponse get_results_for_concrete_design_governing_internal_forces_by_surface(get_results_for_concrete_design_governing_internal_forces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_internal_forces_by_surface_setResponse get_results_for_concrete_design_governing_internal_forces_by_surface_set(get_results_for_concrete_design_governing_internal_forces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_governing_loadingResponse get_results_for_concrete_design_governing_loading(get_results_for_concrete_design_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_member_reinforcementResponse get_results_for_concrete_design_member_reinforcement(get_results_for_concrete_design_member_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_member_representative_reinforcementResponse get_results_for_concrete_design_member_representative_reinforcement(get_results_for_concrete_design_member_representative_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_member_set_reinforcementResponse get_results_for_concrete_design_member_set_reinforcement(get_results_for_concrete_design_member_set_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_member_set_representative_reinforcementResponse get_results_for_concrete_design_member_set_representative_reinforcement(get_results_for_concrete_design_member_set_representative_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beamResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_sectionResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_stripResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_stripRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_sectionResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representativeResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_sectionResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_sectionResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_memberResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_setResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_sectionResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_sectionResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wallResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall(get_results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stageResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_locationResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_materialResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surfaceResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_setResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thicknessResponse get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness(get_results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_overview_errors_and_warningsResponse get_results_for_concrete_design_overview_errors_and_warnings(get_results_for_concrete_design_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_overview_not_valid_deactivatedResponse get_results_for_concrete_design_overview_not_valid_deactivated(get_results_for_concrete_design_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beamResponse get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_sectionResponse get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_stripResponse get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_stripRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_sectionResponse get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representativeResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_sectionResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_sectionResponse get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_members_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_members_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_memberResponse get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_setResponse get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_members_by_sectionResponse get_results_for_concrete_design_provided_reinforcement_area_on_members_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_nodeResponse get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surfaceResponse get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thicknessResponse get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness(get_results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_sectionResponse get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wallResponse get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall(get_results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_locationResponse get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_materialResponse get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surfaceResponse get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_setResponse get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thicknessResponse get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness(get_results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamResponse get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionResponse get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section(get_results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripResponse get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_stripRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionResponse get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section(get_results_for_concrete_design_required_reinforcement_area_on_design_strips_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeResponse get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionResponse get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section(get_results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeResponse get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionResponse get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section(get_results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_location(get_results_for_concrete_design_required_reinforcement_area_on_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_material(get_results_for_concrete_design_required_reinforcement_area_on_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_member(get_results_for_concrete_design_required_reinforcement_area_on_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_set(get_results_for_concrete_design_required_reinforcement_area_on_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_members_by_sectionResponse get_results_for_concrete_design_required_reinforcement_area_on_members_by_section(get_results_for_concrete_design_required_reinforcement_area_on_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_material(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_nodeResponse get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_node(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surfaceResponse get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thicknessResponse get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness(get_results_for_concrete_design_required_reinforcement_area_on_nodes_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_sectionResponse get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wallResponse get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall(get_results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stageResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situationResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_locationResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_materialResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surfaceResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_setResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thicknessResponse get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness(get_results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_shear_wall_reinforcementResponse get_results_for_concrete_design_shear_wall_reinforcement(get_results_for_concrete_design_shear_wall_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_design_surface_reinforcementResponse get_results_for_concrete_design_surface_reinforcement(get_results_for_concrete_design_surface_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_design_ratios_by_construction_stageResponse get_results_for_concrete_foundations_design_ratios_by_construction_stage(get_results_for_concrete_foundations_design_ratios_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_design_ratios_by_design_situationResponse get_results_for_concrete_foundations_design_ratios_by_design_situation(get_results_for_concrete_foundations_design_ratios_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_design_ratios_by_foundationResponse get_results_for_concrete_foundations_design_ratios_by_foundation(get_results_for_concrete_foundations_design_ratios_by_foundationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_design_ratios_by_loadingResponse get_results_for_concrete_foundations_design_ratios_by_loading(get_results_for_concrete_foundations_design_ratios_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_design_ratios_by_nodeResponse get_results_for_concrete_foundations_design_ratios_by_node(get_results_for_concrete_foundations_design_ratios_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_foundations_geometryResponse get_results_for_concrete_foundations_foundations_geometry(get_results_for_concrete_foundations_foundations_geometryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_governing_loadingResponse get_results_for_concrete_foundations_governing_loading(get_results_for_concrete_foundations_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_governing_reactions_by_foundationsResponse get_results_for_concrete_foundations_governing_reactions_by_foundations(get_results_for_concrete_foundations_governing_reactions_by_foundationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_governing_reactions_by_nodesResponse get_results_for_concrete_foundations_governing_reactions_by_nodes(get_results_for_concrete_foundations_governing_reactions_by_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_not_covered_reinforcement_by_foundationResponse get_results_for_concrete_foundations_not_covered_reinforcement_by_foundation(get_results_for_concrete_foundations_not_covered_reinforcement_by_foundationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_not_covered_reinforcement_by_nodeResponse get_results_for_concrete_foundations_not_covered_reinforcement_by_node(get_results_for_concrete_foundations_not_covered_reinforcement_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_overview_errors_and_warningsResponse get_results_for_concrete_foundations_overview_errors_and_warnings(get_results_for_concrete_foundations_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_overview_not_valid_deactivatedResponse get_results_for_concrete_foundations_overview_not_valid_deactivated(get_results_for_concrete_foundations_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_provided_reinforcement_by_foundationResponse get_results_for_concrete_foundations_provided_reinforcement_by_foundation(get_results_for_concrete_foundations_provided_reinforcement_by_foundationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_provided_reinforcement_by_nodeResponse get_results_for_concrete_foundations_provided_reinforcement_by_node(get_results_for_concrete_foundations_provided_reinforcement_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_required_reinforcement_by_foundationResponse get_results_for_concrete_foundations_required_reinforcement_by_foundation(get_results_for_concrete_foundations_required_reinforcement_by_foundationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_concrete_foundations_required_reinforcement_by_nodeResponse get_results_for_concrete_foundations_required_reinforcement_by_node(get_results_for_concrete_foundations_required_reinforcement_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_convergence_diagramsResponse get_results_for_convergence_diagrams(get_results_for_convergence_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_critical_load_factorsResponse get_results_for_critical_load_factors(get_results_for_critical_load_factorsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_cutting_pattern_analysis_point_coordinatesResponse get_results_for_cutting_pattern_analysis_point_coordinates(get_results_for_cutting_pattern_analysis_point_coordinatesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_cutting_pattern_analysis_point_coordinates_with_allowancesResponse get_results_for_cutting_pattern_analysis_point_coordinates_with_allowances(get_results_for_cutting_pattern_analysis_point_coordinates_with_allowancesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_cutting_pattern_analysis_statisticsResponse get_results_for_cutting_pattern_analysis_statistics(get_results_for_cutting_pattern_analysis_statisticsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_effective_lengths_and_critical_loads_by_eigenvectorResponse get_results_for_effective_lengths_and_critical_loads_by_eigenvector(get_results_for_effective_lengths_and_critical_loads_by_eigenvectorRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_effective_lengths_and_critical_loads_by_memberResponse get_results_for_effective_lengths_and_critical_loads_by_member(get_results_for_effective_lengths_and_critical_loads_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_eigenvectors_by_memberResponse get_results_for_eigenvectors_by_member(get_results_for_eigenvectors_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_eigenvectors_by_nodeResponse get_results_for_eigenvectors_by_node(get_results_for_eigenvectors_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_eigenvectors_by_solidResponse get_results_for_eigenvectors_by_solid(get_results_for_eigenvectors_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_eigenvectors_by_surfaceResponse get_results_for_eigenvectors_by_surface(get_results_for_eigenvectors_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_construction_stageResponse get_results_for_glass_design_design_ratios_solids_by_construction_stage(get_results_for_glass_design_design_ratios_solids_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_design_situationResponse get_results_for_glass_design_design_ratios_solids_by_design_situation(get_results_for_glass_design_design_ratios_solids_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_loadingResponse get_results_for_glass_design_design_ratios_solids_by_loading(get_results_for_glass_design_design_ratios_solids_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_locationResponse get_results_for_glass_design_design_ratios_solids_by_location(get_results_for_glass_design_design_ratios_solids_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_materialResponse get_results_for_glass_design_design_ratios_solids_by_material(get_results_for_glass_design_design_ratios_solids_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_solidResponse get_results_for_glass_design_design_ratios_solids_by_solid(get_results_for_glass_design_design_ratios_solids_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_solid_setResponse get_results_for_glass_design_design_ratios_solids_by_solid_set(get_results_for_glass_design_design_ratios_solids_by_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_solids_by_surfaceResponse get_results_for_glass_design_design_ratios_solids_by_surface(get_results_for_glass_design_design_ratios_solids_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_construction_stageResponse get_results_for_glass_design_design_ratios_surfaces_by_construction_stage(get_results_for_glass_design_design_ratios_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_design_situationResponse get_results_for_glass_design_design_ratios_surfaces_by_design_situation(get_results_for_glass_design_design_ratios_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_layerResponse get_results_for_glass_design_design_ratios_surfaces_by_layer(get_results_for_glass_design_design_ratios_surfaces_by_layerRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_loadingResponse get_results_for_glass_design_design_ratios_surfaces_by_loading(get_results_for_glass_design_design_ratios_surfaces_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_locationResponse get_results_for_glass_design_design_ratios_surfaces_by_location(get_results_for_glass_design_design_ratios_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_materialResponse get_results_for_glass_design_design_ratios_surfaces_by_material(get_results_for_glass_design_design_ratios_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_surfaceResponse get_results_for_glass_design_design_ratios_surfaces_by_surface(get_results_for_glass_design_design_ratios_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_by_thicknessResponse get_results_for_glass_design_design_ratios_surfaces_by_thickness(get_results_for_glass_design_design_ratios_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loading(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_location(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_material(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solid(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceResponse get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surface(get_results_for_glass_design_design_ratios_surfaces_solid_model_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_governing_internal_forces_by_surfaceResponse get_results_for_glass_design_governing_internal_forces_by_surface(get_results_for_glass_design_governing_internal_forces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_governing_loadingResponse get_results_for_glass_design_governing_loading(get_results_for_glass_design_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_overview_errors_and_warningsResponse get_results_for_glass_design_overview_errors_and_warnings(get_results_for_glass_design_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_glass_design_overview_not_valid_deactivatedResponse get_results_for_glass_design_overview_not_valid_deactivated(get_results_for_glass_design_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_line_hinges_deformationsResponse get_results_for_line_hinges_deformations(get_results_for_line_hinges_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_line_hinges_forcesResponse get_results_for_line_hinges_forces(get_results_for_line_hinges_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_line_releases_deformationsResponse get_results_for_line_releases_deformations(get_results_for_line_releases_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_line_releases_forcesResponse get_results_for_line_releases_forces(get_results_for_line_releases_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_lines_slab_wall_connectionsResponse get_results_for_lines_slab_wall_connections(get_results_for_lines_slab_wall_connectionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_lines_support_forcesResponse get_results_for_lines_support_forces(get_results_for_lines_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_by_eigenvectorResponse get_results_for_members_by_eigenvector(get_results_for_members_by_eigenvectorRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_contact_forcesResponse get_results_for_members_contact_forces(get_results_for_members_contact_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_global_deformationsResponse get_results_for_members_global_deformations(get_results_for_members_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_hinge_deformationsResponse get_results_for_members_hinge_deformations(get_results_for_members_hinge_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_hinge_forcesResponse get_results_for_members_hinge_forces(get_results_for_members_hinge_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_internal_forcesResponse get_results_for_members_internal_forces(get_results_for_members_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_internal_forces_by_member_setResponse get_results_for_members_internal_forces_by_member_set(get_results_for_members_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_internal_forces_by_sectionResponse get_results_for_members_internal_forces_by_section(get_results_for_members_internal_forces_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_internal_forces_differencesResponse get_results_for_members_internal_forces_differences(get_results_for_members_internal_forces_differencesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_internal_forces_primaryResponse get_results_for_members_internal_forces_primary(get_results_for_members_internal_forces_primaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_local_deformationsResponse get_results_for_members_local_deformations(get_results_for_members_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_local_plastic_deformation_ratiosResponse get_results_for_members_local_plastic_deformation_ratios(get_results_for_members_local_plastic_deformation_ratiosRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_members_strainsResponse get_results_for_members_strains(get_results_for_members_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_effective_modal_massesResponse get_results_for_modal_analysis_effective_modal_masses(get_results_for_modal_analysis_effective_modal_massesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_masses_in_locationsResponse get_results_for_modal_analysis_masses_in_locations(get_results_for_modal_analysis_masses_in_locationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_members_by_mode_shapeResponse get_results_for_modal_analysis_members_by_mode_shape(get_results_for_modal_analysis_members_by_mode_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_mesh_nodes_by_mode_shapeResponse get_results_for_modal_analysis_mesh_nodes_by_mode_shape(get_results_for_modal_analysis_mesh_nodes_by_mode_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_mode_shapes_by_memberResponse get_results_for_modal_analysis_mode_shapes_by_member(get_results_for_modal_analysis_mode_shapes_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_mode_shapes_by_mesh_nodeResponse get_results_for_modal_analysis_mode_shapes_by_mesh_node(get_results_for_modal_analysis_mode_shapes_by_mesh_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_mode_shapes_by_nodeResponse get_results_for_modal_analysis_mode_shapes_by_node(get_results_for_modal_analysis_mode_shapes_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_mode_shapes_by_solidResponse get_results_for_modal_analysis_mode_shapes_by_solid(get_results_for_modal_analysis_mode_shapes_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_mode_shapes_by_surfaceResponse get_results_for_modal_analysis_mode_shapes_by_surface(get_results_for_modal_analysis_mode_shapes_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_natural_frequenciesResponse get_results_for_modal_analysis_natural_frequencies(get_results_for_modal_analysis_natural_frequenciesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_nodes_by_mode_shapeResponse get_results_for_modal_analysis_nodes_by_mode_shape(get_results_for_modal_analysis_nodes_by_mode_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_participation_factorsResponse get_results_for_modal_analysis_participation_factors(get_results_for_modal_analysis_participation_factorsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_solids_by_mode_shapeResponse get_results_for_modal_analysis_solids_by_mode_shape(get_results_for_modal_analysis_solids_by_mode_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_modal_analysis_surfaces_by_mode_shapeResponse get_results_for_modal_analysis_surfaces_by_mode_shape(get_results_for_modal_analysis_surfaces_by_mode_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nodal_release_deformationsResponse get_results_for_nodal_release_deformations(get_results_for_nodal_release_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nodal_release_forcesResponse get_results_for_nodal_release_forces(get_results_for_nodal_release_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nodes_by_eigenvectorResponse get_results_for_nodes_by_eigenvector(get_results_for_nodes_by_eigenvectorRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nodes_deformationsResponse get_results_for_nodes_deformations(get_results_for_nodes_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nodes_support_forcesResponse get_results_for_nodes_support_forces(get_results_for_nodes_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nodes_support_forces_with_foundation_loadResponse get_results_for_nodes_support_forces_with_foundation_load(get_results_for_nodes_support_forces_with_foundation_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_members_shapeResponse get_results_for_nonlinear_stability_analysis_members_shape(get_results_for_nonlinear_stability_analysis_members_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsResponse get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_points(get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsResponse get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points(get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesResponse get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsResponse get_results_for_pushover_analysis_building_model_member_forces_in_shear_walls(get_results_for_pushover_analysis_building_model_member_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_building_stories_centres_mass_rigidityResponse get_results_for_pushover_analysis_building_stories_centres_mass_rigidity(get_results_for_pushover_analysis_building_stories_centres_mass_rigidityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsResponse get_results_for_pushover_analysis_building_stories_forces_in_deep_beams(get_results_for_pushover_analysis_building_stories_forces_in_deep_beamsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsResponse get_results_for_pushover_analysis_building_stories_forces_in_shear_walls(get_results_for_pushover_analysis_building_stories_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_building_stories_interstory_driftsResponse get_results_for_pushover_analysis_building_stories_interstory_drifts(get_results_for_pushover_analysis_building_stories_interstory_driftsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_building_stories_story_actionsResponse get_results_for_pushover_analysis_building_stories_story_actions(get_results_for_pushover_analysis_building_stories_story_actionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_calculation_diagramsResponse get_results_for_pushover_analysis_calculation_diagrams(get_results_for_pushover_analysis_calculation_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_convergence_diagramsResponse get_results_for_pushover_analysis_convergence_diagrams(get_results_for_pushover_analysis_convergence_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_line_hinges_deformationsResponse get_results_for_pushover_analysis_line_hinges_deformations(get_results_for_pushover_analysis_line_hinges_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_line_hinges_forcesResponse get_results_for_pushover_analysis_line_hinges_forces(get_results_for_pushover_analysis_line_hinges_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_line_releases_deformationsResponse get_results_for_pushover_analysis_line_releases_deformations(get_results_for_pushover_analysis_line_releases_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_line_releases_forcesResponse get_results_for_pushover_analysis_line_releases_forces(get_results_for_pushover_analysis_line_releases_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_lines_slab_wall_connectionsResponse get_results_for_pushover_analysis_lines_slab_wall_connections(get_results_for_pushover_analysis_lines_slab_wall_connectionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_lines_support_forcesResponse get_results_for_pushover_analysis_lines_support_forces(get_results_for_pushover_analysis_lines_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_contact_forcesResponse get_results_for_pushover_analysis_members_contact_forces(get_results_for_pushover_analysis_members_contact_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_global_deformationsResponse get_results_for_pushover_analysis_members_global_deformations(get_results_for_pushover_analysis_members_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_hinge_deformationsResponse get_results_for_pushover_analysis_members_hinge_deformations(get_results_for_pushover_analysis_members_hinge_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_hinge_forcesResponse get_results_for_pushover_analysis_members_hinge_forces(get_results_for_pushover_analysis_members_hinge_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_internal_forcesResponse get_results_for_pushover_analysis_members_internal_forces(get_results_for_pushover_analysis_members_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_internal_forces_by_member_setResponse get_results_for_pushover_analysis_members_internal_forces_by_member_set(get_results_for_pushover_analysis_members_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_internal_forces_by_sectionResponse get_results_for_pushover_analysis_members_internal_forces_by_section(get_results_for_pushover_analysis_members_internal_forces_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_internal_forces_differencesResponse get_results_for_pushover_analysis_members_internal_forces_differences(get_results_for_pushover_analysis_members_internal_forces_differencesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_internal_forces_primaryResponse get_results_for_pushover_analysis_members_internal_forces_primary(get_results_for_pushover_analysis_members_internal_forces_primaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_local_deformationsResponse get_results_for_pushover_analysis_members_local_deformations(get_results_for_pushover_analysis_members_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosResponse get_results_for_pushover_analysis_members_local_plastic_deformation_ratios(get_results_for_pushover_analysis_members_local_plastic_deformation_ratiosRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_shapeResponse get_results_for_pushover_analysis_members_shape(get_results_for_pushover_analysis_members_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_members_strainsResponse get_results_for_pushover_analysis_members_strains(get_results_for_pushover_analysis_members_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_nodal_release_deformationsResponse get_results_for_pushover_analysis_nodal_release_deformations(get_results_for_pushover_analysis_nodal_release_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_nodal_release_forcesResponse get_results_for_pushover_analysis_nodal_release_forces(get_results_for_pushover_analysis_nodal_release_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_nodes_deformationsResponse get_results_for_pushover_analysis_nodes_deformations(get_results_for_pushover_analysis_nodes_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_nodes_support_forcesResponse get_results_for_pushover_analysis_nodes_support_forces(get_results_for_pushover_analysis_nodes_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadResponse get_results_for_pushover_analysis_nodes_support_forces_with_foundation_load(get_results_for_pushover_analysis_nodes_support_forces_with_foundation_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_normalized_lateral_forcesResponse get_results_for_pushover_analysis_normalized_lateral_forces(get_results_for_pushover_analysis_normalized_lateral_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_basic_plastic_strainsResponse get_results_for_pushover_analysis_solids_basic_plastic_strains(get_results_for_pushover_analysis_solids_basic_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_basic_stressesResponse get_results_for_pushover_analysis_solids_basic_stresses(get_results_for_pushover_analysis_solids_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_basic_total_strainsResponse get_results_for_pushover_analysis_solids_basic_total_strains(get_results_for_pushover_analysis_solids_basic_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_deformationsResponse get_results_for_pushover_analysis_solids_deformations(get_results_for_pushover_analysis_solids_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_equivalent_plastic_strainsResponse get_results_for_pushover_analysis_solids_equivalent_plastic_strains(get_results_for_pushover_analysis_solids_equivalent_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_equivalent_stressesResponse get_results_for_pushover_analysis_solids_equivalent_stresses(get_results_for_pushover_analysis_solids_equivalent_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_equivalent_total_strainsResponse get_results_for_pushover_analysis_solids_equivalent_total_strains(get_results_for_pushover_analysis_solids_equivalent_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_gas_quantitiesResponse get_results_for_pushover_analysis_solids_gas_quantities(get_results_for_pushover_analysis_solids_gas_quantitiesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_principal_plastic_strainsResponse get_results_for_pushover_analysis_solids_principal_plastic_strains(get_results_for_pushover_analysis_solids_principal_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_principal_stressesResponse get_results_for_pushover_analysis_solids_principal_stresses(get_results_for_pushover_analysis_solids_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_solids_principal_total_strainsResponse get_results_for_pushover_analysis_solids_principal_total_strains(get_results_for_pushover_analysis_solids_principal_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_summaryResponse get_results_for_pushover_analysis_summary(get_results_for_pushover_analysis_summaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_internal_forcesResponse get_results_for_pushover_analysis_surfaces_basic_internal_forces(get_results_for_pushover_analysis_surfaces_basic_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_points(get_results_for_pushover_analysis_surfaces_basic_plastic_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_stressesResponse get_results_for_pushover_analysis_surfaces_basic_stresses(get_results_for_pushover_analysis_surfaces_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_points(get_results_for_pushover_analysis_surfaces_basic_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_basic_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_concrete_strains_grid_points(get_results_for_pushover_analysis_surfaces_concrete_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_concrete_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsResponse get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_points(get_results_for_pushover_analysis_surfaces_concrete_stresses_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_concrete_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_contact_stressesResponse get_results_for_pushover_analysis_surfaces_contact_stresses(get_results_for_pushover_analysis_surfaces_contact_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_contact_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_design_internal_forcesResponse get_results_for_pushover_analysis_surfaces_design_internal_forces(get_results_for_pushover_analysis_surfaces_design_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_pushover_analysis_surfaces_design_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_elastic_stress_componentsResponse get_results_for_pushover_analysis_surfaces_elastic_stress_components(get_results_for_pushover_analysis_surfaces_elastic_stress_componentsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_pushover_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_bachResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach(get_results_for_pushover_analysis_surfaces_equivalent_stresses_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_misesResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises(get_results_for_pushover_analysis_surfaces_equivalent_stresses_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankineResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine(get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_trescaResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca(get_results_for_pushover_analysis_surfaces_equivalent_stresses_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_global_deformationsResponse get_results_for_pushover_analysis_surfaces_global_deformations(get_results_for_pushover_analysis_surfaces_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_pushover_analysis_surfaces_global_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_local_deformationsResponse get_results_for_pushover_analysis_surfaces_local_deformations(get_results_for_pushover_analysis_surfaces_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_pushover_analysis_surfaces_local_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_points(get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_points(get_results_for_pushover_analysis_surfaces_maximum_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_internal_forcesResponse get_results_for_pushover_analysis_surfaces_principal_internal_forces(get_results_for_pushover_analysis_surfaces_principal_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_points(get_results_for_pushover_analysis_surfaces_principal_plastic_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_stressesResponse get_results_for_pushover_analysis_surfaces_principal_stresses(get_results_for_pushover_analysis_surfaces_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsResponse get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_points(get_results_for_pushover_analysis_surfaces_principal_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesResponse get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_pushover_analysis_surfaces_principal_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_pushover_analysis_target_displacementResponse get_results_for_pushover_analysis_target_displacement(get_results_for_pushover_analysis_target_displacementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_basic_plastic_strainsResponse get_results_for_solids_basic_plastic_strains(get_results_for_solids_basic_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_basic_stressesResponse get_results_for_solids_basic_stresses(get_results_for_solids_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_basic_total_strainsResponse get_results_for_solids_basic_total_strains(get_results_for_solids_basic_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_by_eigenvectorResponse get_results_for_solids_by_eigenvector(get_results_for_solids_by_eigenvectorRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_deformationsResponse get_results_for_solids_deformations(get_results_for_solids_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_equivalent_plastic_strainsResponse get_results_for_solids_equivalent_plastic_strains(get_results_for_solids_equivalent_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_equivalent_stressesResponse get_results_for_solids_equivalent_stresses(get_results_for_solids_equivalent_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_equivalent_total_strainsResponse get_results_for_solids_equivalent_total_strains(get_results_for_solids_equivalent_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_gas_quantitiesResponse get_results_for_solids_gas_quantities(get_results_for_solids_gas_quantitiesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_principal_plastic_strainsResponse get_results_for_solids_principal_plastic_strains(get_results_for_solids_principal_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_principal_stressesResponse get_results_for_solids_principal_stresses(get_results_for_solids_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_solids_principal_total_strainsResponse get_results_for_solids_principal_total_strains(get_results_for_solids_principal_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsResponse get_results_for_spectral_analysis_building_model_member_forces_in_shear_walls(get_results_for_spectral_analysis_building_model_member_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_stories_centres_mass_rigidityResponse get_results_for_spectral_analysis_building_stories_centres_mass_rigidity(get_results_for_spectral_analysis_building_stories_centres_mass_rigidityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsResponse get_results_for_spectral_analysis_building_stories_forces_in_deep_beams(get_results_for_spectral_analysis_building_stories_forces_in_deep_beamsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsResponse get_results_for_spectral_analysis_building_stories_forces_in_shear_walls(get_results_for_spectral_analysis_building_stories_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_stories_interstory_driftsResponse get_results_for_spectral_analysis_building_stories_interstory_drifts(get_results_for_spectral_analysis_building_stories_interstory_driftsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsResponse get_results_for_spectral_analysis_building_stories_sensitivity_coefficients(get_results_for_spectral_analysis_building_stories_sensitivity_coefficientsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_building_stories_story_actionsResponse get_results_for_spectral_analysis_building_stories_story_actions(get_results_for_spectral_analysis_building_stories_story_actionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_line_hinges_deformationsResponse get_results_for_spectral_analysis_line_hinges_deformations(get_results_for_spectral_analysis_line_hinges_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_line_hinges_forcesResponse get_results_for_spectral_analysis_line_hinges_forces(get_results_for_spectral_analysis_line_hinges_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_line_releases_deformationsResponse get_results_for_spectral_analysis_line_releases_deformations(get_results_for_spectral_analysis_line_releases_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_line_releases_forcesResponse get_results_for_spectral_analysis_line_releases_forces(get_results_for_spectral_analysis_line_releases_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_lines_slab_wall_connectionsResponse get_results_for_spectral_analysis_lines_slab_wall_connections(get_results_for_spectral_analysis_lines_slab_wall_connectionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_lines_support_forcesResponse get_results_for_spectral_analysis_lines_support_forces(get_results_for_spectral_analysis_lines_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_contact_forcesResponse get_results_for_spectral_analysis_members_contact_forces(get_results_for_spectral_analysis_members_contact_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_global_deformationsResponse get_results_for_spectral_analysis_members_global_deformations(get_results_for_spectral_analysis_members_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_hinge_deformationsResponse get_results_for_spectral_analysis_members_hinge_deformations(get_results_for_spectral_analysis_members_hinge_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_hinge_forcesResponse get_results_for_spectral_analysis_members_hinge_forces(get_results_for_spectral_analysis_members_hinge_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_internal_forcesResponse get_results_for_spectral_analysis_members_internal_forces(get_results_for_spectral_analysis_members_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_internal_forces_by_member_setResponse get_results_for_spectral_analysis_members_internal_forces_by_member_set(get_results_for_spectral_analysis_members_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_internal_forces_by_sectionResponse get_results_for_spectral_analysis_members_internal_forces_by_section(get_results_for_spectral_analysis_members_internal_forces_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_internal_forces_differencesResponse get_results_for_spectral_analysis_members_internal_forces_differences(get_results_for_spectral_analysis_members_internal_forces_differencesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_internal_forces_primaryResponse get_results_for_spectral_analysis_members_internal_forces_primary(get_results_for_spectral_analysis_members_internal_forces_primaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_local_deformationsResponse get_results_for_spectral_analysis_members_local_deformations(get_results_for_spectral_analysis_members_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosResponse get_results_for_spectral_analysis_members_local_plastic_deformation_ratios(get_results_for_spectral_analysis_members_local_plastic_deformation_ratiosRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_members_strainsResponse get_results_for_spectral_analysis_members_strains(get_results_for_spectral_analysis_members_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_nodal_release_deformationsResponse get_results_for_spectral_analysis_nodal_release_deformations(get_results_for_spectral_analysis_nodal_release_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_nodal_release_forcesResponse get_results_for_spectral_analysis_nodal_release_forces(get_results_for_spectral_analysis_nodal_release_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_nodes_deformationsResponse get_results_for_spectral_analysis_nodes_deformations(get_results_for_spectral_analysis_nodes_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_nodes_pseudo_accelerationsResponse get_results_for_spectral_analysis_nodes_pseudo_accelerations(get_results_for_spectral_analysis_nodes_pseudo_accelerationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_nodes_pseudo_velocitiesResponse get_results_for_spectral_analysis_nodes_pseudo_velocities(get_results_for_spectral_analysis_nodes_pseudo_velocitiesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_nodes_support_forcesResponse get_results_for_spectral_analysis_nodes_support_forces(get_results_for_spectral_analysis_nodes_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_basic_stressesResponse get_results_for_spectral_analysis_solids_basic_stresses(get_results_for_spectral_analysis_solids_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_basic_total_strainsResponse get_results_for_spectral_analysis_solids_basic_total_strains(get_results_for_spectral_analysis_solids_basic_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_deformationsResponse get_results_for_spectral_analysis_solids_deformations(get_results_for_spectral_analysis_solids_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_equivalent_stressesResponse get_results_for_spectral_analysis_solids_equivalent_stresses(get_results_for_spectral_analysis_solids_equivalent_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_equivalent_total_strainsResponse get_results_for_spectral_analysis_solids_equivalent_total_strains(get_results_for_spectral_analysis_solids_equivalent_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_gas_quantitiesResponse get_results_for_spectral_analysis_solids_gas_quantities(get_results_for_spectral_analysis_solids_gas_quantitiesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_principal_stressesResponse get_results_for_spectral_analysis_solids_principal_stresses(get_results_for_spectral_analysis_solids_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_solids_principal_total_strainsResponse get_results_for_spectral_analysis_solids_principal_total_strains(get_results_for_spectral_analysis_solids_principal_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_summaryResponse get_results_for_spectral_analysis_summary(get_results_for_spectral_analysis_summaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_basic_internal_forcesResponse get_results_for_spectral_analysis_surfaces_basic_internal_forces(get_results_for_spectral_analysis_surfaces_basic_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_spectral_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_basic_stressesResponse get_results_for_spectral_analysis_surfaces_basic_stresses(get_results_for_spectral_analysis_surfaces_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_spectral_analysis_surfaces_basic_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_pointsResponse get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_points(get_results_for_spectral_analysis_surfaces_basic_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_spectral_analysis_surfaces_basic_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_contact_stresses_grid_pointsResponse get_results_for_spectral_analysis_surfaces_contact_stresses_grid_points(get_results_for_spectral_analysis_surfaces_contact_stresses_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_spectral_analysis_surfaces_contact_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_design_internal_forcesResponse get_results_for_spectral_analysis_surfaces_design_internal_forces(get_results_for_spectral_analysis_surfaces_design_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_spectral_analysis_surfaces_design_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_elastic_stress_componentsResponse get_results_for_spectral_analysis_surfaces_elastic_stress_components(get_results_for_spectral_analysis_surfaces_elastic_stress_componentsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_spectral_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_bachResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach(get_results_for_spectral_analysis_surfaces_equivalent_stresses_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_misesResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises(get_results_for_spectral_analysis_surfaces_equivalent_stresses_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankineResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine(get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_trescaResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca(get_results_for_spectral_analysis_surfaces_equivalent_stresses_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_global_deformationsResponse get_results_for_spectral_analysis_surfaces_global_deformations(get_results_for_spectral_analysis_surfaces_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_spectral_analysis_surfaces_global_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_local_deformationsResponse get_results_for_spectral_analysis_surfaces_local_deformations(get_results_for_spectral_analysis_surfaces_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_spectral_analysis_surfaces_local_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_pointsResponse get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_points(get_results_for_spectral_analysis_surfaces_maximum_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_spectral_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_principal_internal_forcesResponse get_results_for_spectral_analysis_surfaces_principal_internal_forces(get_results_for_spectral_analysis_surfaces_principal_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_spectral_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_principal_stressesResponse get_results_for_spectral_analysis_surfaces_principal_stresses(get_results_for_spectral_analysis_surfaces_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_spectral_analysis_surfaces_principal_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_pointsResponse get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_points(get_results_for_spectral_analysis_surfaces_principal_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodesResponse get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_spectral_analysis_surfaces_principal_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_wallsResponse get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_walls(get_results_for_stability_incremental_analysis_building_model_member_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidityResponse get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidity(get_results_for_stability_incremental_analysis_building_stories_centres_mass_rigidityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beamsResponse get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beams(get_results_for_stability_incremental_analysis_building_stories_forces_in_deep_beamsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_wallsResponse get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_walls(get_results_for_stability_incremental_analysis_building_stories_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_building_stories_interstory_driftsResponse get_results_for_stability_incremental_analysis_building_stories_interstory_drifts(get_results_for_stability_incremental_analysis_building_stories_interstory_driftsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_building_stories_story_actionsResponse get_results_for_stability_incremental_analysis_building_stories_story_actions(get_results_for_stability_incremental_analysis_building_stories_story_actionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_calculation_diagramsResponse get_results_for_stability_incremental_analysis_calculation_diagrams(get_results_for_stability_incremental_analysis_calculation_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_convergence_diagramsResponse get_results_for_stability_incremental_analysis_convergence_diagrams(get_results_for_stability_incremental_analysis_convergence_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_line_hinges_deformationsResponse get_results_for_stability_incremental_analysis_line_hinges_deformations(get_results_for_stability_incremental_analysis_line_hinges_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_line_hinges_forcesResponse get_results_for_stability_incremental_analysis_line_hinges_forces(get_results_for_stability_incremental_analysis_line_hinges_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_line_releases_deformationsResponse get_results_for_stability_incremental_analysis_line_releases_deformations(get_results_for_stability_incremental_analysis_line_releases_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_line_releases_forcesResponse get_results_for_stability_incremental_analysis_line_releases_forces(get_results_for_stability_incremental_analysis_line_releases_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_lines_slab_wall_connectionsResponse get_results_for_stability_incremental_analysis_lines_slab_wall_connections(get_results_for_stability_incremental_analysis_lines_slab_wall_connectionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_lines_support_forcesResponse get_results_for_stability_incremental_analysis_lines_support_forces(get_results_for_stability_incremental_analysis_lines_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesResponse get_results_for_stability_incremental_analysis_surfaces_basic_internal_forces(get_results_for_stability_incremental_analysis_surfaces_basic_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsResponse get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strains(get_results_for_stability_incremental_analysis_surfaces_basic_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_basic_stressesResponse get_results_for_stability_incremental_analysis_surfaces_basic_stresses(get_results_for_stability_incremental_analysis_surfaces_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsResponse get_results_for_stability_incremental_analysis_surfaces_basic_total_strains(get_results_for_stability_incremental_analysis_surfaces_basic_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_contact_stressesResponse get_results_for_stability_incremental_analysis_surfaces_contact_stresses(get_results_for_stability_incremental_analysis_surfaces_contact_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesResponse get_results_for_stability_incremental_analysis_surfaces_design_internal_forces(get_results_for_stability_incremental_analysis_surfaces_design_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsResponse get_results_for_stability_incremental_analysis_surfaces_elastic_stress_components(get_results_for_stability_incremental_analysis_surfaces_elastic_stress_componentsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach(get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises(get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine(get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca(get_results_for_stability_incremental_analysis_surfaces_equivalent_plastic_strains_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bach(get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_mises(get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankine(get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_tresca(get_results_for_stability_incremental_analysis_surfaces_equivalent_stresses_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bach(get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_mises(get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankine(get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaResponse get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_tresca(get_results_for_stability_incremental_analysis_surfaces_equivalent_total_strains_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_global_deformationsResponse get_results_for_stability_incremental_analysis_surfaces_global_deformations(get_results_for_stability_incremental_analysis_surfaces_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_local_deformationsResponse get_results_for_stability_incremental_analysis_surfaces_local_deformations(get_results_for_stability_incremental_analysis_surfaces_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsResponse get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strains(get_results_for_stability_incremental_analysis_surfaces_maximum_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsResponse get_results_for_stability_incremental_analysis_surfaces_maximum_total_strains(get_results_for_stability_incremental_analysis_surfaces_maximum_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesResponse get_results_for_stability_incremental_analysis_surfaces_principal_internal_forces(get_results_for_stability_incremental_analysis_surfaces_principal_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsResponse get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strains(get_results_for_stability_incremental_analysis_surfaces_principal_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_principal_stressesResponse get_results_for_stability_incremental_analysis_surfaces_principal_stresses(get_results_for_stability_incremental_analysis_surfaces_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsResponse get_results_for_stability_incremental_analysis_surfaces_principal_total_strains(get_results_for_stability_incremental_analysis_surfaces_principal_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_members_shapeResponse get_results_for_static_analysis_members_shape(get_results_for_static_analysis_members_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodesResponse get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_static_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_static_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodesResponse get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_basic_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodes(get_results_for_static_analysis_surfaces_basic_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_concrete_strains_grid_pointsResponse get_results_for_static_analysis_surfaces_concrete_strains_grid_points(get_results_for_static_analysis_surfaces_concrete_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodes(get_results_for_static_analysis_surfaces_concrete_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_concrete_stresses_grid_pointsResponse get_results_for_static_analysis_surfaces_concrete_stresses_grid_points(get_results_for_static_analysis_surfaces_concrete_stresses_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodesResponse get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_concrete_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodesResponse get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_contact_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodesResponse get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodes(get_results_for_static_analysis_surfaces_design_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodesResponse get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodes(get_results_for_static_analysis_surfaces_elastic_stress_components_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_global_deformations_mesh_nodesResponse get_results_for_static_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_static_analysis_surfaces_global_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_local_deformations_mesh_nodesResponse get_results_for_static_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_static_analysis_surfaces_local_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_static_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_static_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodesResponse get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_static_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_static_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodesResponse get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_static_analysis_surfaces_principal_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodesResponse get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_static_analysis_surfaces_principal_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_brace_connection_by_memberResponse get_results_for_steel_design_brace_connection_by_member(get_results_for_steel_design_brace_connection_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_brace_connection_by_member_setResponse get_results_for_steel_design_brace_connection_by_member_set(get_results_for_steel_design_brace_connection_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_construction_stageResponse get_results_for_steel_design_design_ratios_deep_beams_by_construction_stage(get_results_for_steel_design_design_ratios_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_deep_beamResponse get_results_for_steel_design_design_ratios_deep_beams_by_deep_beam(get_results_for_steel_design_design_ratios_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_design_situationResponse get_results_for_steel_design_design_ratios_deep_beams_by_design_situation(get_results_for_steel_design_design_ratios_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_loadingResponse get_results_for_steel_design_design_ratios_deep_beams_by_loading(get_results_for_steel_design_design_ratios_deep_beams_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_locationResponse get_results_for_steel_design_design_ratios_deep_beams_by_location(get_results_for_steel_design_design_ratios_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_materialResponse get_results_for_steel_design_design_ratios_deep_beams_by_material(get_results_for_steel_design_design_ratios_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_deep_beams_by_sectionResponse get_results_for_steel_design_design_ratios_deep_beams_by_section(get_results_for_steel_design_design_ratios_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_construction_stageResponse get_results_for_steel_design_design_ratios_member_representatives_by_construction_stage(get_results_for_steel_design_design_ratios_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_design_situationResponse get_results_for_steel_design_design_ratios_member_representatives_by_design_situation(get_results_for_steel_design_design_ratios_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_loadingResponse get_results_for_steel_design_design_ratios_member_representatives_by_loading(get_results_for_steel_design_design_ratios_member_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_locationResponse get_results_for_steel_design_design_ratios_member_representatives_by_location(get_results_for_steel_design_design_ratios_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_materialResponse get_results_for_steel_design_design_ratios_member_representatives_by_material(get_results_for_steel_design_design_ratios_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_member_representativeResponse get_results_for_steel_design_design_ratios_member_representatives_by_member_representative(get_results_for_steel_design_design_ratios_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_representatives_by_sectionResponse get_results_for_steel_design_design_ratios_member_representatives_by_section(get_results_for_steel_design_design_ratios_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stageResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_steel_design_design_ratios_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situationResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_steel_design_design_ratios_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_loadingResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_loading(get_results_for_steel_design_design_ratios_member_set_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_locationResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_location(get_results_for_steel_design_design_ratios_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_materialResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_material(get_results_for_steel_design_design_ratios_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representativeResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative(get_results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_member_set_representatives_by_sectionResponse get_results_for_steel_design_design_ratios_member_set_representatives_by_section(get_results_for_steel_design_design_ratios_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_construction_stageResponse get_results_for_steel_design_design_ratios_members_by_construction_stage(get_results_for_steel_design_design_ratios_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_design_situationResponse get_results_for_steel_design_design_ratios_members_by_design_situation(get_results_for_steel_design_design_ratios_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_loadingResponse get_results_for_steel_design_design_ratios_members_by_loading(get_results_for_steel_design_design_ratios_members_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_locationResponse get_results_for_steel_design_design_ratios_members_by_location(get_results_for_steel_design_design_ratios_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_materialResponse get_results_for_steel_design_design_ratios_members_by_material(get_results_for_steel_design_design_ratios_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_memberResponse get_results_for_steel_design_design_ratios_members_by_member(get_results_for_steel_design_design_ratios_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_member_setResponse get_results_for_steel_design_design_ratios_members_by_member_set(get_results_for_steel_design_design_ratios_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_members_by_sectionResponse get_results_for_steel_design_design_ratios_members_by_section(get_results_for_steel_design_design_ratios_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageResponse get_results_for_steel_design_design_ratios_shear_walls_by_construction_stage(get_results_for_steel_design_design_ratios_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_design_situationResponse get_results_for_steel_design_design_ratios_shear_walls_by_design_situation(get_results_for_steel_design_design_ratios_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_loadingResponse get_results_for_steel_design_design_ratios_shear_walls_by_loading(get_results_for_steel_design_design_ratios_shear_walls_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_locationResponse get_results_for_steel_design_design_ratios_shear_walls_by_location(get_results_for_steel_design_design_ratios_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_materialResponse get_results_for_steel_design_design_ratios_shear_walls_by_material(get_results_for_steel_design_design_ratios_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_sectionResponse get_results_for_steel_design_design_ratios_shear_walls_by_section(get_results_for_steel_design_design_ratios_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallResponse get_results_for_steel_design_design_ratios_shear_walls_by_shear_wall(get_results_for_steel_design_design_ratios_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_construction_stageResponse get_results_for_steel_design_design_ratios_surfaces_by_construction_stage(get_results_for_steel_design_design_ratios_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_design_situationResponse get_results_for_steel_design_design_ratios_surfaces_by_design_situation(get_results_for_steel_design_design_ratios_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_loadingResponse get_results_for_steel_design_design_ratios_surfaces_by_loading(get_results_for_steel_design_design_ratios_surfaces_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_locationResponse get_results_for_steel_design_design_ratios_surfaces_by_location(get_results_for_steel_design_design_ratios_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_materialResponse get_results_for_steel_design_design_ratios_surfaces_by_material(get_results_for_steel_design_design_ratios_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_surfaceResponse get_results_for_steel_design_design_ratios_surfaces_by_surface(get_results_for_steel_design_design_ratios_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_surface_setResponse get_results_for_steel_design_design_ratios_surfaces_by_surface_set(get_results_for_steel_design_design_ratios_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_design_ratios_surfaces_by_thicknessResponse get_results_for_steel_design_design_ratios_surfaces_by_thickness(get_results_for_steel_design_design_ratios_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_deep_beamResponse get_results_for_steel_design_governing_internal_forces_by_deep_beam(get_results_for_steel_design_governing_internal_forces_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsResponse get_results_for_steel_design_governing_internal_forces_by_deep_beam_ends(get_results_for_steel_design_governing_internal_forces_by_deep_beam_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_memberResponse get_results_for_steel_design_governing_internal_forces_by_member(get_results_for_steel_design_governing_internal_forces_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_endsResponse get_results_for_steel_design_governing_internal_forces_by_member_ends(get_results_for_steel_design_governing_internal_forces_by_member_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_representativeResponse get_results_for_steel_design_governing_internal_forces_by_member_representative(get_results_for_steel_design_governing_internal_forces_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_representative_endsResponse get_results_for_steel_design_governing_internal_forces_by_member_representative_ends(get_results_for_steel_design_governing_internal_forces_by_member_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_setResponse get_results_for_steel_design_governing_internal_forces_by_member_set(get_results_for_steel_design_governing_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_set_endsResponse get_results_for_steel_design_governing_internal_forces_by_member_set_ends(get_results_for_steel_design_governing_internal_forces_by_member_set_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_set_representativeResponse get_results_for_steel_design_governing_internal_forces_by_member_set_representative(get_results_for_steel_design_governing_internal_forces_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsResponse get_results_for_steel_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_steel_design_governing_internal_forces_by_member_set_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_shear_wallResponse get_results_for_steel_design_governing_internal_forces_by_shear_wall(get_results_for_steel_design_governing_internal_forces_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsResponse get_results_for_steel_design_governing_internal_forces_by_shear_wall_ends(get_results_for_steel_design_governing_internal_forces_by_shear_wall_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_surfaceResponse get_results_for_steel_design_governing_internal_forces_by_surface(get_results_for_steel_design_governing_internal_forces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_internal_forces_by_surface_setResponse get_results_for_steel_design_governing_internal_forces_by_surface_set(get_results_for_steel_design_governing_internal_forces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_governing_loadingResponse get_results_for_steel_design_governing_loading(get_results_for_steel_design_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_moment_frame_connection_by_memberResponse get_results_for_steel_design_moment_frame_connection_by_member(get_results_for_steel_design_moment_frame_connection_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_moment_frame_connection_by_member_setResponse get_results_for_steel_design_moment_frame_connection_by_member_set(get_results_for_steel_design_moment_frame_connection_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_overview_errors_and_warningsResponse get_results_for_steel_design_overview_errors_and_warnings(get_results_for_steel_design_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_overview_not_valid_deactivatedResponse get_results_for_steel_design_overview_not_valid_deactivated(get_results_for_steel_design_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_slenderness_by_memberResponse get_results_for_steel_design_slenderness_by_member(get_results_for_steel_design_slenderness_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_slenderness_by_member_representativeResponse get_results_for_steel_design_slenderness_by_member_representative(get_results_for_steel_design_slenderness_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_slenderness_by_member_setResponse get_results_for_steel_design_slenderness_by_member_set(get_results_for_steel_design_slenderness_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_slenderness_by_member_set_representativeResponse get_results_for_steel_design_slenderness_by_member_set_representative(get_results_for_steel_design_slenderness_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_stability_bracing_by_memberResponse get_results_for_steel_design_stability_bracing_by_member(get_results_for_steel_design_stability_bracing_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_design_stability_bracing_by_member_setResponse get_results_for_steel_design_stability_bracing_by_member_set(get_results_for_steel_design_stability_bracing_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_buckling_resultsResponse get_results_for_steel_joints_buckling_results(get_results_for_steel_joints_buckling_resultsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_design_ratios_by_componentResponse get_results_for_steel_joints_design_ratios_by_component(get_results_for_steel_joints_design_ratios_by_componentRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_design_ratios_by_construction_stageResponse get_results_for_steel_joints_design_ratios_by_construction_stage(get_results_for_steel_joints_design_ratios_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_design_ratios_by_design_situationResponse get_results_for_steel_joints_design_ratios_by_design_situation(get_results_for_steel_joints_design_ratios_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_design_ratios_by_jointResponse get_results_for_steel_joints_design_ratios_by_joint(get_results_for_steel_joints_design_ratios_by_jointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_design_ratios_by_loadingResponse get_results_for_steel_joints_design_ratios_by_loading(get_results_for_steel_joints_design_ratios_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_design_ratios_by_nodeResponse get_results_for_steel_joints_design_ratios_by_node(get_results_for_steel_joints_design_ratios_by_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_preliminary_designResponse get_results_for_steel_joints_preliminary_design(get_results_for_steel_joints_preliminary_designRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_stiffness_analysis_resultsResponse get_results_for_steel_joints_stiffness_analysis_results(get_results_for_steel_joints_stiffness_analysis_resultsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_steel_joints_stiffness_classificationResponse get_results_for_steel_joints_stiffness_classification(get_results_for_steel_joints_stiffness_classificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_deep_beamResponse get_results_for_stress_analysis_governing_internal_forces_by_deep_beam(get_results_for_stress_analysis_governing_internal_forces_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsResponse get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends(get_results_for_stress_analysis_governing_internal_forces_by_deep_beam_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_memberResponse get_results_for_stress_analysis_governing_internal_forces_by_member(get_results_for_stress_analysis_governing_internal_forces_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_endsResponse get_results_for_stress_analysis_governing_internal_forces_by_member_ends(get_results_for_stress_analysis_governing_internal_forces_by_member_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_representativeResponse get_results_for_stress_analysis_governing_internal_forces_by_member_representative(get_results_for_stress_analysis_governing_internal_forces_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsResponse get_results_for_stress_analysis_governing_internal_forces_by_member_representative_ends(get_results_for_stress_analysis_governing_internal_forces_by_member_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_setResponse get_results_for_stress_analysis_governing_internal_forces_by_member_set(get_results_for_stress_analysis_governing_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsResponse get_results_for_stress_analysis_governing_internal_forces_by_member_set_ends(get_results_for_stress_analysis_governing_internal_forces_by_member_set_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeResponse get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative(get_results_for_stress_analysis_governing_internal_forces_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsResponse get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends(get_results_for_stress_analysis_governing_internal_forces_by_member_set_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_shear_wallResponse get_results_for_stress_analysis_governing_internal_forces_by_shear_wall(get_results_for_stress_analysis_governing_internal_forces_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsResponse get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends(get_results_for_stress_analysis_governing_internal_forces_by_shear_wall_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_surfaceResponse get_results_for_stress_analysis_governing_internal_forces_by_surface(get_results_for_stress_analysis_governing_internal_forces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_internal_forces_by_surface_setResponse get_results_for_stress_analysis_governing_internal_forces_by_surface_set(get_results_for_stress_analysis_governing_internal_forces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_loadingResponse get_results_for_stress_analysis_governing_loading(get_results_for_stress_analysis_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_stresses_by_solidResponse get_results_for_stress_analysis_governing_stresses_by_solid(get_results_for_stress_analysis_governing_stresses_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_governing_stresses_by_solid_setResponse get_results_for_stress_analysis_governing_stresses_by_solid_set(get_results_for_stress_analysis_governing_stresses_by_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_overview_errors_and_warningsResponse get_results_for_stress_analysis_overview_errors_and_warnings(get_results_for_stress_analysis_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_overview_not_valid_deactivatedResponse get_results_for_stress_analysis_overview_not_valid_deactivated(get_results_for_stress_analysis_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_case_objectResponse get_results_for_stress_analysis_strains_on_solids_by_case_object(get_results_for_stress_analysis_strains_on_solids_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_construction_stageResponse get_results_for_stress_analysis_strains_on_solids_by_construction_stage(get_results_for_stress_analysis_strains_on_solids_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_design_situationResponse get_results_for_stress_analysis_strains_on_solids_by_design_situation(get_results_for_stress_analysis_strains_on_solids_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_locationResponse get_results_for_stress_analysis_strains_on_solids_by_location(get_results_for_stress_analysis_strains_on_solids_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_materialResponse get_results_for_stress_analysis_strains_on_solids_by_material(get_results_for_stress_analysis_strains_on_solids_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_solidResponse get_results_for_stress_analysis_strains_on_solids_by_solid(get_results_for_stress_analysis_strains_on_solids_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_solid_setResponse get_results_for_stress_analysis_strains_on_solids_by_solid_set(get_results_for_stress_analysis_strains_on_solids_by_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_solids_by_surfaceResponse get_results_for_stress_analysis_strains_on_solids_by_surface(get_results_for_stress_analysis_strains_on_solids_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_case_objectResponse get_results_for_stress_analysis_strains_on_surfaces_by_case_object(get_results_for_stress_analysis_strains_on_surfaces_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_construction_stageResponse get_results_for_stress_analysis_strains_on_surfaces_by_construction_stage(get_results_for_stress_analysis_strains_on_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_design_situationResponse get_results_for_stress_analysis_strains_on_surfaces_by_design_situation(get_results_for_stress_analysis_strains_on_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_locationResponse get_results_for_stress_analysis_strains_on_surfaces_by_location(get_results_for_stress_analysis_strains_on_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_materialResponse get_results_for_stress_analysis_strains_on_surfaces_by_material(get_results_for_stress_analysis_strains_on_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_surfaceResponse get_results_for_stress_analysis_strains_on_surfaces_by_surface(get_results_for_stress_analysis_strains_on_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_surface_setResponse get_results_for_stress_analysis_strains_on_surfaces_by_surface_set(get_results_for_stress_analysis_strains_on_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_strains_on_surfaces_by_thicknessResponse get_results_for_stress_analysis_strains_on_surfaces_by_thickness(get_results_for_stress_analysis_strains_on_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situationResponse get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situation(get_results_for_stress_analysis_stress_range_on_line_welds_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_line_welds_by_lineResponse get_results_for_stress_analysis_stress_range_on_line_welds_by_line(get_results_for_stress_analysis_stress_range_on_line_welds_by_lineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_line_welds_by_locationResponse get_results_for_stress_analysis_stress_range_on_line_welds_by_location(get_results_for_stress_analysis_stress_range_on_line_welds_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_solids_by_design_situationResponse get_results_for_stress_analysis_stress_range_on_solids_by_design_situation(get_results_for_stress_analysis_stress_range_on_solids_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_solids_by_locationResponse get_results_for_stress_analysis_stress_range_on_solids_by_location(get_results_for_stress_analysis_stress_range_on_solids_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_solids_by_materialResponse get_results_for_stress_analysis_stress_range_on_solids_by_material(get_results_for_stress_analysis_stress_range_on_solids_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_solids_by_solidResponse get_results_for_stress_analysis_stress_range_on_solids_by_solid(get_results_for_stress_analysis_stress_range_on_solids_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_solids_by_solid_setResponse get_results_for_stress_analysis_stress_range_on_solids_by_solid_set(get_results_for_stress_analysis_stress_range_on_solids_by_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_solids_by_surfaceResponse get_results_for_stress_analysis_stress_range_on_solids_by_surface(get_results_for_stress_analysis_stress_range_on_solids_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situationResponse get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situation(get_results_for_stress_analysis_stress_range_on_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_locationResponse get_results_for_stress_analysis_stress_range_on_surfaces_by_location(get_results_for_stress_analysis_stress_range_on_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_materialResponse get_results_for_stress_analysis_stress_range_on_surfaces_by_material(get_results_for_stress_analysis_stress_range_on_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_surfaceResponse get_results_for_stress_analysis_stress_range_on_surfaces_by_surface(get_results_for_stress_analysis_stress_range_on_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_setResponse get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_set(get_results_for_stress_analysis_stress_range_on_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_range_on_surfaces_by_thicknessResponse get_results_for_stress_analysis_stress_range_on_surfaces_by_thickness(get_results_for_stress_analysis_stress_range_on_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamResponse get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationResponse get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationResponse get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_location(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialResponse get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_material(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionResponse get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_section(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointResponse get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point(get_results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationResponse get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation(get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationResponse get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_location(get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialResponse get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_material(get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeResponse get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative(get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionResponse get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_section(get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointResponse get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point(get_results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationResponse get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation(get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationResponse get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location(get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialResponse get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material(get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeResponse get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative(get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionResponse get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section(get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointResponse get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point(get_results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationResponse get_results_for_stress_analysis_stress_ranges_on_members_by_design_situation(get_results_for_stress_analysis_stress_ranges_on_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_locationResponse get_results_for_stress_analysis_stress_ranges_on_members_by_location(get_results_for_stress_analysis_stress_ranges_on_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_materialResponse get_results_for_stress_analysis_stress_ranges_on_members_by_material(get_results_for_stress_analysis_stress_ranges_on_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_memberResponse get_results_for_stress_analysis_stress_ranges_on_members_by_member(get_results_for_stress_analysis_stress_ranges_on_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_member_setResponse get_results_for_stress_analysis_stress_ranges_on_members_by_member_set(get_results_for_stress_analysis_stress_ranges_on_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_sectionResponse get_results_for_stress_analysis_stress_ranges_on_members_by_section(get_results_for_stress_analysis_stress_ranges_on_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointResponse get_results_for_stress_analysis_stress_ranges_on_members_by_stress_point(get_results_for_stress_analysis_stress_ranges_on_members_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationResponse get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation(get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationResponse get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_location(get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialResponse get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_material(get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionResponse get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_section(get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallResponse get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall(get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_pointResponse get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point(get_results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_case_objectResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_case_object(get_results_for_stress_analysis_stresses_on_deep_beams_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage(get_results_for_stress_analysis_stresses_on_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beamResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam(get_results_for_stress_analysis_stresses_on_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situationResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situation(get_results_for_stress_analysis_stresses_on_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_locationResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_location(get_results_for_stress_analysis_stresses_on_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_materialResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_material(get_results_for_stress_analysis_stresses_on_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_sectionResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_section(get_results_for_stress_analysis_stresses_on_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_pointResponse get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_point(get_results_for_stress_analysis_stresses_on_deep_beams_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_case_objectResponse get_results_for_stress_analysis_stresses_on_line_welds_by_case_object(get_results_for_stress_analysis_stresses_on_line_welds_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stage(get_results_for_stress_analysis_stresses_on_line_welds_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_design_situationResponse get_results_for_stress_analysis_stresses_on_line_welds_by_design_situation(get_results_for_stress_analysis_stresses_on_line_welds_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_lineResponse get_results_for_stress_analysis_stresses_on_line_welds_by_line(get_results_for_stress_analysis_stresses_on_line_welds_by_lineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_line_welds_by_locationResponse get_results_for_stress_analysis_stresses_on_line_welds_by_location(get_results_for_stress_analysis_stresses_on_line_welds_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_case_objectResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_case_object(get_results_for_stress_analysis_stresses_on_member_representatives_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage(get_results_for_stress_analysis_stresses_on_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situationResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situation(get_results_for_stress_analysis_stresses_on_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_locationResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_location(get_results_for_stress_analysis_stresses_on_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_materialResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_material(get_results_for_stress_analysis_stresses_on_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representativeResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representative(get_results_for_stress_analysis_stresses_on_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_sectionResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_section(get_results_for_stress_analysis_stresses_on_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_pointResponse get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_point(get_results_for_stress_analysis_stresses_on_member_representatives_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_objectResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situationResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_locationResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_location(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_materialResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_material(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representativeResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_sectionResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_section(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_pointResponse get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point(get_results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_case_objectResponse get_results_for_stress_analysis_stresses_on_members_by_case_object(get_results_for_stress_analysis_stresses_on_members_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_members_by_construction_stage(get_results_for_stress_analysis_stresses_on_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_design_situationResponse get_results_for_stress_analysis_stresses_on_members_by_design_situation(get_results_for_stress_analysis_stresses_on_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_locationResponse get_results_for_stress_analysis_stresses_on_members_by_location(get_results_for_stress_analysis_stresses_on_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_materialResponse get_results_for_stress_analysis_stresses_on_members_by_material(get_results_for_stress_analysis_stresses_on_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_memberResponse get_results_for_stress_analysis_stresses_on_members_by_member(get_results_for_stress_analysis_stresses_on_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_member_setResponse get_results_for_stress_analysis_stresses_on_members_by_member_set(get_results_for_stress_analysis_stresses_on_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_sectionResponse get_results_for_stress_analysis_stresses_on_members_by_section(get_results_for_stress_analysis_stresses_on_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_members_by_stress_pointResponse get_results_for_stress_analysis_stresses_on_members_by_stress_point(get_results_for_stress_analysis_stresses_on_members_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_case_objectResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_case_object(get_results_for_stress_analysis_stresses_on_shear_walls_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage(get_results_for_stress_analysis_stresses_on_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situationResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situation(get_results_for_stress_analysis_stresses_on_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_locationResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_location(get_results_for_stress_analysis_stresses_on_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_materialResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_material(get_results_for_stress_analysis_stresses_on_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_sectionResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_section(get_results_for_stress_analysis_stresses_on_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wallResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall(get_results_for_stress_analysis_stresses_on_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_pointResponse get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_point(get_results_for_stress_analysis_stresses_on_shear_walls_by_stress_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_case_objectResponse get_results_for_stress_analysis_stresses_on_solids_by_case_object(get_results_for_stress_analysis_stresses_on_solids_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_solids_by_construction_stage(get_results_for_stress_analysis_stresses_on_solids_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_design_situationResponse get_results_for_stress_analysis_stresses_on_solids_by_design_situation(get_results_for_stress_analysis_stresses_on_solids_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_locationResponse get_results_for_stress_analysis_stresses_on_solids_by_location(get_results_for_stress_analysis_stresses_on_solids_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_materialResponse get_results_for_stress_analysis_stresses_on_solids_by_material(get_results_for_stress_analysis_stresses_on_solids_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_solidResponse get_results_for_stress_analysis_stresses_on_solids_by_solid(get_results_for_stress_analysis_stresses_on_solids_by_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_solid_setResponse get_results_for_stress_analysis_stresses_on_solids_by_solid_set(get_results_for_stress_analysis_stresses_on_solids_by_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_solids_by_surfaceResponse get_results_for_stress_analysis_stresses_on_solids_by_surface(get_results_for_stress_analysis_stresses_on_solids_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_case_objectResponse get_results_for_stress_analysis_stresses_on_surfaces_by_case_object(get_results_for_stress_analysis_stresses_on_surfaces_by_case_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stageResponse get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stage(get_results_for_stress_analysis_stresses_on_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_design_situationResponse get_results_for_stress_analysis_stresses_on_surfaces_by_design_situation(get_results_for_stress_analysis_stresses_on_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_locationResponse get_results_for_stress_analysis_stresses_on_surfaces_by_location(get_results_for_stress_analysis_stresses_on_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_materialResponse get_results_for_stress_analysis_stresses_on_surfaces_by_material(get_results_for_stress_analysis_stresses_on_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_surfaceResponse get_results_for_stress_analysis_stresses_on_surfaces_by_surface(get_results_for_stress_analysis_stresses_on_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_surface_setResponse get_results_for_stress_analysis_stresses_on_surfaces_by_surface_set(get_results_for_stress_analysis_stresses_on_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_stress_analysis_stresses_on_surfaces_by_thicknessResponse get_results_for_stress_analysis_stresses_on_surfaces_by_thickness(get_results_for_stress_analysis_stresses_on_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_summaryResponse get_results_for_summary(get_results_for_summaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_basic_internal_forcesResponse get_results_for_surfaces_basic_internal_forces(get_results_for_surfaces_basic_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_basic_plastic_strainsResponse get_results_for_surfaces_basic_plastic_strains(get_results_for_surfaces_basic_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_basic_stressesResponse get_results_for_surfaces_basic_stresses(get_results_for_surfaces_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_basic_total_strainsResponse get_results_for_surfaces_basic_total_strains(get_results_for_surfaces_basic_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_by_eigenvectorResponse get_results_for_surfaces_by_eigenvector(get_results_for_surfaces_by_eigenvectorRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_contact_stressesResponse get_results_for_surfaces_contact_stresses(get_results_for_surfaces_contact_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_design_internal_forcesResponse get_results_for_surfaces_design_internal_forces(get_results_for_surfaces_design_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_elastic_stress_componentsResponse get_results_for_surfaces_elastic_stress_components(get_results_for_surfaces_elastic_stress_componentsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_plastic_strains_bachResponse get_results_for_surfaces_equivalent_plastic_strains_bach(get_results_for_surfaces_equivalent_plastic_strains_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_plastic_strains_misesResponse get_results_for_surfaces_equivalent_plastic_strains_mises(get_results_for_surfaces_equivalent_plastic_strains_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_plastic_strains_rankineResponse get_results_for_surfaces_equivalent_plastic_strains_rankine(get_results_for_surfaces_equivalent_plastic_strains_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_plastic_strains_trescaResponse get_results_for_surfaces_equivalent_plastic_strains_tresca(get_results_for_surfaces_equivalent_plastic_strains_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_stresses_bachResponse get_results_for_surfaces_equivalent_stresses_bach(get_results_for_surfaces_equivalent_stresses_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_stresses_misesResponse get_results_for_surfaces_equivalent_stresses_mises(get_results_for_surfaces_equivalent_stresses_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_stresses_rankineResponse get_results_for_surfaces_equivalent_stresses_rankine(get_results_for_surfaces_equivalent_stresses_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_stresses_trescaResponse get_results_for_surfaces_equivalent_stresses_tresca(get_results_for_surfaces_equivalent_stresses_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_total_strains_bachResponse get_results_for_surfaces_equivalent_total_strains_bach(get_results_for_surfaces_equivalent_total_strains_bachRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_total_strains_misesResponse get_results_for_surfaces_equivalent_total_strains_mises(get_results_for_surfaces_equivalent_total_strains_misesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_total_strains_rankineResponse get_results_for_surfaces_equivalent_total_strains_rankine(get_results_for_surfaces_equivalent_total_strains_rankineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_equivalent_total_strains_trescaResponse get_results_for_surfaces_equivalent_total_strains_tresca(get_results_for_surfaces_equivalent_total_strains_trescaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_global_deformationsResponse get_results_for_surfaces_global_deformations(get_results_for_surfaces_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_local_deformationsResponse get_results_for_surfaces_local_deformations(get_results_for_surfaces_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_maximum_plastic_strainsResponse get_results_for_surfaces_maximum_plastic_strains(get_results_for_surfaces_maximum_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_maximum_total_strainsResponse get_results_for_surfaces_maximum_total_strains(get_results_for_surfaces_maximum_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_principal_internal_forcesResponse get_results_for_surfaces_principal_internal_forces(get_results_for_surfaces_principal_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_principal_plastic_strainsResponse get_results_for_surfaces_principal_plastic_strains(get_results_for_surfaces_principal_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_principal_stressesResponse get_results_for_surfaces_principal_stresses(get_results_for_surfaces_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_surfaces_principal_total_strainsResponse get_results_for_surfaces_principal_total_strains(get_results_for_surfaces_principal_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panel(get_results_for_timber_design_design_ratios_beam_panels_beam_by_beam_panelRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage(get_results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation(get_results_for_timber_design_design_ratios_beam_panels_beam_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_loading(get_results_for_timber_design_design_ratios_beam_panels_beam_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_location(get_results_for_timber_design_design_ratios_beam_panels_beam_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_material(get_results_for_timber_design_design_ratios_beam_panels_beam_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_member(get_results_for_timber_design_design_ratios_beam_panels_beam_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_set(get_results_for_timber_design_design_ratios_beam_panels_beam_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionResponse get_results_for_timber_design_design_ratios_beam_panels_beam_by_section(get_results_for_timber_design_design_ratios_beam_panels_beam_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelResponse get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panelRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationResponse get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineResponse get_results_for_timber_design_design_ratios_beam_panels_connectors_by_line(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_lineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingResponse get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loading(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationResponse get_results_for_timber_design_design_ratios_beam_panels_connectors_by_location(get_results_for_timber_design_design_ratios_beam_panels_connectors_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panelRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_location(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_material(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessResponse get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness(get_results_for_timber_design_design_ratios_beam_panels_sheathing_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageResponse get_results_for_timber_design_design_ratios_deep_beams_by_construction_stage(get_results_for_timber_design_design_ratios_deep_beams_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamResponse get_results_for_timber_design_design_ratios_deep_beams_by_deep_beam(get_results_for_timber_design_design_ratios_deep_beams_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_design_situationResponse get_results_for_timber_design_design_ratios_deep_beams_by_design_situation(get_results_for_timber_design_design_ratios_deep_beams_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_loadingResponse get_results_for_timber_design_design_ratios_deep_beams_by_loading(get_results_for_timber_design_design_ratios_deep_beams_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_locationResponse get_results_for_timber_design_design_ratios_deep_beams_by_location(get_results_for_timber_design_design_ratios_deep_beams_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_materialResponse get_results_for_timber_design_design_ratios_deep_beams_by_material(get_results_for_timber_design_design_ratios_deep_beams_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_deep_beams_by_sectionResponse get_results_for_timber_design_design_ratios_deep_beams_by_section(get_results_for_timber_design_design_ratios_deep_beams_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageResponse get_results_for_timber_design_design_ratios_member_representatives_by_construction_stage(get_results_for_timber_design_design_ratios_member_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_design_situationResponse get_results_for_timber_design_design_ratios_member_representatives_by_design_situation(get_results_for_timber_design_design_ratios_member_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_loadingResponse get_results_for_timber_design_design_ratios_member_representatives_by_loading(get_results_for_timber_design_design_ratios_member_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_locationResponse get_results_for_timber_design_design_ratios_member_representatives_by_location(get_results_for_timber_design_design_ratios_member_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_materialResponse get_results_for_timber_design_design_ratios_member_representatives_by_material(get_results_for_timber_design_design_ratios_member_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeResponse get_results_for_timber_design_design_ratios_member_representatives_by_member_representative(get_results_for_timber_design_design_ratios_member_representatives_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_representatives_by_sectionResponse get_results_for_timber_design_design_ratios_member_representatives_by_section(get_results_for_timber_design_design_ratios_member_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage(get_results_for_timber_design_design_ratios_member_set_representatives_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situationResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situation(get_results_for_timber_design_design_ratios_member_set_representatives_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_loadingResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_loading(get_results_for_timber_design_design_ratios_member_set_representatives_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_locationResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_location(get_results_for_timber_design_design_ratios_member_set_representatives_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_materialResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_material(get_results_for_timber_design_design_ratios_member_set_representatives_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representativeResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative(get_results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_member_set_representatives_by_sectionResponse get_results_for_timber_design_design_ratios_member_set_representatives_by_section(get_results_for_timber_design_design_ratios_member_set_representatives_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_construction_stageResponse get_results_for_timber_design_design_ratios_members_by_construction_stage(get_results_for_timber_design_design_ratios_members_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_design_situationResponse get_results_for_timber_design_design_ratios_members_by_design_situation(get_results_for_timber_design_design_ratios_members_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_loadingResponse get_results_for_timber_design_design_ratios_members_by_loading(get_results_for_timber_design_design_ratios_members_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_locationResponse get_results_for_timber_design_design_ratios_members_by_location(get_results_for_timber_design_design_ratios_members_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_materialResponse get_results_for_timber_design_design_ratios_members_by_material(get_results_for_timber_design_design_ratios_members_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_memberResponse get_results_for_timber_design_design_ratios_members_by_member(get_results_for_timber_design_design_ratios_members_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_member_setResponse get_results_for_timber_design_design_ratios_members_by_member_set(get_results_for_timber_design_design_ratios_members_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_members_by_sectionResponse get_results_for_timber_design_design_ratios_members_by_section(get_results_for_timber_design_design_ratios_members_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_construction_stageResponse get_results_for_timber_design_design_ratios_shear_walls_by_construction_stage(get_results_for_timber_design_design_ratios_shear_walls_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_design_situationResponse get_results_for_timber_design_design_ratios_shear_walls_by_design_situation(get_results_for_timber_design_design_ratios_shear_walls_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_loadingResponse get_results_for_timber_design_design_ratios_shear_walls_by_loading(get_results_for_timber_design_design_ratios_shear_walls_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_locationResponse get_results_for_timber_design_design_ratios_shear_walls_by_location(get_results_for_timber_design_design_ratios_shear_walls_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_materialResponse get_results_for_timber_design_design_ratios_shear_walls_by_material(get_results_for_timber_design_design_ratios_shear_walls_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_sectionResponse get_results_for_timber_design_design_ratios_shear_walls_by_section(get_results_for_timber_design_design_ratios_shear_walls_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_shear_walls_by_shear_wallResponse get_results_for_timber_design_design_ratios_shear_walls_by_shear_wall(get_results_for_timber_design_design_ratios_shear_walls_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_construction_stageResponse get_results_for_timber_design_design_ratios_surfaces_by_construction_stage(get_results_for_timber_design_design_ratios_surfaces_by_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_design_situationResponse get_results_for_timber_design_design_ratios_surfaces_by_design_situation(get_results_for_timber_design_design_ratios_surfaces_by_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_loadingResponse get_results_for_timber_design_design_ratios_surfaces_by_loading(get_results_for_timber_design_design_ratios_surfaces_by_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_locationResponse get_results_for_timber_design_design_ratios_surfaces_by_location(get_results_for_timber_design_design_ratios_surfaces_by_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_materialResponse get_results_for_timber_design_design_ratios_surfaces_by_material(get_results_for_timber_design_design_ratios_surfaces_by_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_surfaceResponse get_results_for_timber_design_design_ratios_surfaces_by_surface(get_results_for_timber_design_design_ratios_surfaces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_surface_setResponse get_results_for_timber_design_design_ratios_surfaces_by_surface_set(get_results_for_timber_design_design_ratios_surfaces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_design_ratios_surfaces_by_thicknessResponse get_results_for_timber_design_design_ratios_surfaces_by_thickness(get_results_for_timber_design_design_ratios_surfaces_by_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_deep_beamResponse get_results_for_timber_design_governing_internal_forces_by_deep_beam(get_results_for_timber_design_governing_internal_forces_by_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_deep_beam_endsResponse get_results_for_timber_design_governing_internal_forces_by_deep_beam_ends(get_results_for_timber_design_governing_internal_forces_by_deep_beam_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_memberResponse get_results_for_timber_design_governing_internal_forces_by_member(get_results_for_timber_design_governing_internal_forces_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_endsResponse get_results_for_timber_design_governing_internal_forces_by_member_ends(get_results_for_timber_design_governing_internal_forces_by_member_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_representativeResponse get_results_for_timber_design_governing_internal_forces_by_member_representative(get_results_for_timber_design_governing_internal_forces_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_representative_endsResponse get_results_for_timber_design_governing_internal_forces_by_member_representative_ends(get_results_for_timber_design_governing_internal_forces_by_member_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_setResponse get_results_for_timber_design_governing_internal_forces_by_member_set(get_results_for_timber_design_governing_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_set_endsResponse get_results_for_timber_design_governing_internal_forces_by_member_set_ends(get_results_for_timber_design_governing_internal_forces_by_member_set_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_set_representativeResponse get_results_for_timber_design_governing_internal_forces_by_member_set_representative(get_results_for_timber_design_governing_internal_forces_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_member_set_representative_endsResponse get_results_for_timber_design_governing_internal_forces_by_member_set_representative_ends(get_results_for_timber_design_governing_internal_forces_by_member_set_representative_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_shear_wallResponse get_results_for_timber_design_governing_internal_forces_by_shear_wall(get_results_for_timber_design_governing_internal_forces_by_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_shear_wall_endsResponse get_results_for_timber_design_governing_internal_forces_by_shear_wall_ends(get_results_for_timber_design_governing_internal_forces_by_shear_wall_endsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_surfaceResponse get_results_for_timber_design_governing_internal_forces_by_surface(get_results_for_timber_design_governing_internal_forces_by_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_internal_forces_by_surface_setResponse get_results_for_timber_design_governing_internal_forces_by_surface_set(get_results_for_timber_design_governing_internal_forces_by_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_governing_loadingResponse get_results_for_timber_design_governing_loading(get_results_for_timber_design_governing_loadingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_overview_errors_and_warningsResponse get_results_for_timber_design_overview_errors_and_warnings(get_results_for_timber_design_overview_errors_and_warningsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_overview_not_valid_deactivatedResponse get_results_for_timber_design_overview_not_valid_deactivated(get_results_for_timber_design_overview_not_valid_deactivatedRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_slenderness_by_memberResponse get_results_for_timber_design_slenderness_by_member(get_results_for_timber_design_slenderness_by_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_slenderness_by_member_representativeResponse get_results_for_timber_design_slenderness_by_member_representative(get_results_for_timber_design_slenderness_by_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_slenderness_by_member_setResponse get_results_for_timber_design_slenderness_by_member_set(get_results_for_timber_design_slenderness_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_timber_design_slenderness_by_member_set_representativeResponse get_results_for_timber_design_slenderness_by_member_set_representative(get_results_for_timber_design_slenderness_by_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_building_model_member_forces_in_shear_wallsResponse get_results_for_time_history_analysis_building_model_member_forces_in_shear_walls(get_results_for_time_history_analysis_building_model_member_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_building_stories_centres_mass_rigidityResponse get_results_for_time_history_analysis_building_stories_centres_mass_rigidity(get_results_for_time_history_analysis_building_stories_centres_mass_rigidityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_building_stories_forces_in_deep_beamsResponse get_results_for_time_history_analysis_building_stories_forces_in_deep_beams(get_results_for_time_history_analysis_building_stories_forces_in_deep_beamsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_building_stories_forces_in_shear_wallsResponse get_results_for_time_history_analysis_building_stories_forces_in_shear_walls(get_results_for_time_history_analysis_building_stories_forces_in_shear_wallsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_building_stories_interstory_driftsResponse get_results_for_time_history_analysis_building_stories_interstory_drifts(get_results_for_time_history_analysis_building_stories_interstory_driftsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_building_stories_story_actionsResponse get_results_for_time_history_analysis_building_stories_story_actions(get_results_for_time_history_analysis_building_stories_story_actionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_calculation_diagramsResponse get_results_for_time_history_analysis_calculation_diagrams(get_results_for_time_history_analysis_calculation_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_convergence_diagramsResponse get_results_for_time_history_analysis_convergence_diagrams(get_results_for_time_history_analysis_convergence_diagramsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_line_hinges_deformationsResponse get_results_for_time_history_analysis_line_hinges_deformations(get_results_for_time_history_analysis_line_hinges_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_line_hinges_forcesResponse get_results_for_time_history_analysis_line_hinges_forces(get_results_for_time_history_analysis_line_hinges_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_line_releases_deformationsResponse get_results_for_time_history_analysis_line_releases_deformations(get_results_for_time_history_analysis_line_releases_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_line_releases_forcesResponse get_results_for_time_history_analysis_line_releases_forces(get_results_for_time_history_analysis_line_releases_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_lines_slab_wall_connectionsResponse get_results_for_time_history_analysis_lines_slab_wall_connections(get_results_for_time_history_analysis_lines_slab_wall_connectionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_lines_support_forcesResponse get_results_for_time_history_analysis_lines_support_forces(get_results_for_time_history_analysis_lines_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_contact_forcesResponse get_results_for_time_history_analysis_members_contact_forces(get_results_for_time_history_analysis_members_contact_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_global_deformationsResponse get_results_for_time_history_analysis_members_global_deformations(get_results_for_time_history_analysis_members_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_hinge_deformationsResponse get_results_for_time_history_analysis_members_hinge_deformations(get_results_for_time_history_analysis_members_hinge_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_hinge_forcesResponse get_results_for_time_history_analysis_members_hinge_forces(get_results_for_time_history_analysis_members_hinge_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_internal_forcesResponse get_results_for_time_history_analysis_members_internal_forces(get_results_for_time_history_analysis_members_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_internal_forces_by_member_setResponse get_results_for_time_history_analysis_members_internal_forces_by_member_set(get_results_for_time_history_analysis_members_internal_forces_by_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_internal_forces_by_sectionResponse get_results_for_time_history_analysis_members_internal_forces_by_section(get_results_for_time_history_analysis_members_internal_forces_by_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_internal_forces_differencesResponse get_results_for_time_history_analysis_members_internal_forces_differences(get_results_for_time_history_analysis_members_internal_forces_differencesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_internal_forces_primaryResponse get_results_for_time_history_analysis_members_internal_forces_primary(get_results_for_time_history_analysis_members_internal_forces_primaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_local_deformationsResponse get_results_for_time_history_analysis_members_local_deformations(get_results_for_time_history_analysis_members_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosResponse get_results_for_time_history_analysis_members_local_plastic_deformation_ratios(get_results_for_time_history_analysis_members_local_plastic_deformation_ratiosRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_shapeResponse get_results_for_time_history_analysis_members_shape(get_results_for_time_history_analysis_members_shapeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_members_strainsResponse get_results_for_time_history_analysis_members_strains(get_results_for_time_history_analysis_members_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodal_release_deformationsResponse get_results_for_time_history_analysis_nodal_release_deformations(get_results_for_time_history_analysis_nodal_release_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodal_release_forcesResponse get_results_for_time_history_analysis_nodal_release_forces(get_results_for_time_history_analysis_nodal_release_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodes_accelerationsResponse get_results_for_time_history_analysis_nodes_accelerations(get_results_for_time_history_analysis_nodes_accelerationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodes_deformationsResponse get_results_for_time_history_analysis_nodes_deformations(get_results_for_time_history_analysis_nodes_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodes_support_forcesResponse get_results_for_time_history_analysis_nodes_support_forces(get_results_for_time_history_analysis_nodes_support_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadResponse get_results_for_time_history_analysis_nodes_support_forces_with_foundation_load(get_results_for_time_history_analysis_nodes_support_forces_with_foundation_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_nodes_velocitiesResponse get_results_for_time_history_analysis_nodes_velocities(get_results_for_time_history_analysis_nodes_velocitiesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_basic_plastic_strainsResponse get_results_for_time_history_analysis_solids_basic_plastic_strains(get_results_for_time_history_analysis_solids_basic_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_basic_stressesResponse get_results_for_time_history_analysis_solids_basic_stresses(get_results_for_time_history_analysis_solids_basic_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_basic_total_strainsResponse get_results_for_time_history_analysis_solids_basic_total_strains(get_results_for_time_history_analysis_solids_basic_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_deformationsResponse get_results_for_time_history_analysis_solids_deformations(get_results_for_time_history_analysis_solids_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_equivalent_plastic_strainsResponse get_results_for_time_history_analysis_solids_equivalent_plastic_strains(get_results_for_time_history_analysis_solids_equivalent_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_equivalent_stressesResponse get_results_for_time_history_analysis_solids_equivalent_stresses(get_results_for_time_history_analysis_solids_equivalent_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_equivalent_total_strainsResponse get_results_for_time_history_analysis_solids_equivalent_total_strains(get_results_for_time_history_analysis_solids_equivalent_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_gas_quantitiesResponse get_results_for_time_history_analysis_solids_gas_quantities(get_results_for_time_history_analysis_solids_gas_quantitiesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_principal_plastic_strainsResponse get_results_for_time_history_analysis_solids_principal_plastic_strains(get_results_for_time_history_analysis_solids_principal_plastic_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_principal_stressesResponse get_results_for_time_history_analysis_solids_principal_stresses(get_results_for_time_history_analysis_solids_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_solids_principal_total_strainsResponse get_results_for_time_history_analysis_solids_principal_total_strains(get_results_for_time_history_analysis_solids_principal_total_strainsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_summaryResponse get_results_for_time_history_analysis_summary(get_results_for_time_history_analysis_summaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_basic_internal_forcesResponse get_results_for_time_history_analysis_surfaces_basic_internal_forces(get_results_for_time_history_analysis_surfaces_basic_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodes(get_results_for_time_history_analysis_surfaces_basic_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsResponse get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_points(get_results_for_time_history_analysis_surfaces_basic_plastic_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_basic_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes(get_results_for_time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_global_deformationsResponse get_results_for_time_history_analysis_surfaces_global_deformations(get_results_for_time_history_analysis_surfaces_global_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodes(get_results_for_time_history_analysis_surfaces_global_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_local_deformationsResponse get_results_for_time_history_analysis_surfaces_local_deformations(get_results_for_time_history_analysis_surfaces_local_deformationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodes(get_results_for_time_history_analysis_surfaces_local_deformations_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsResponse get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_points(get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsResponse get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_points(get_results_for_time_history_analysis_surfaces_maximum_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_maximum_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_internal_forcesResponse get_results_for_time_history_analysis_surfaces_principal_internal_forces(get_results_for_time_history_analysis_surfaces_principal_internal_forcesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_internal_forces_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsResponse get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_points(get_results_for_time_history_analysis_surfaces_principal_plastic_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_plastic_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_stressesResponse get_results_for_time_history_analysis_surfaces_principal_stresses(get_results_for_time_history_analysis_surfaces_principal_stressesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_stresses_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsResponse get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_points(get_results_for_time_history_analysis_surfaces_principal_total_strains_grid_pointsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesResponse get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodes(get_results_for_time_history_analysis_surfaces_principal_total_strains_mesh_nodesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_results_for_wind_simulation_analysis_summaryResponse get_results_for_wind_simulation_analysis_summary(get_results_for_wind_simulation_analysis_summaryRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_rigid_linkResponse get_rigid_link(get_rigid_linkRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_session_idResponse get_session_id(get_session_idRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_shear_wallResponse get_shear_wall(get_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_soil_massifResponse get_soil_massif(get_soil_massifRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solidResponse get_solid(get_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solid_contactsResponse get_solid_contacts(get_solid_contactsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solid_gasResponse get_solid_gas(get_solid_gasRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solid_loadResponse get_solid_load(get_solid_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solid_mesh_refinementResponse get_solid_mesh_refinement(get_solid_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solid_setResponse get_solid_set(get_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_solid_set_loadResponse get_solid_set_load(get_solid_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_spectral_analysis_settingsResponse get_spectral_analysis_settings(get_spectral_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_stability_analysis_settingsResponse get_stability_analysis_settings(get_stability_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_static_analysis_settingsResponse get_static_analysis_settings(get_static_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_boundary_conditionsResponse get_steel_boundary_conditions(get_steel_boundary_conditionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_design_fr_configurationResponse get_steel_design_fr_configuration(get_steel_design_fr_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_design_seismic_configurationResponse get_steel_design_seismic_configuration(get_steel_design_seismic_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_design_sls_configurationResponse get_steel_design_sls_configuration(get_steel_design_sls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_design_uls_configurationResponse get_steel_design_uls_configuration(get_steel_design_uls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_effective_lengthsResponse get_steel_effective_lengths(get_steel_effective_lengthsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_steel_member_local_cross_section_reductionResponse get_steel_member_local_cross_section_reduction(get_steel_member_local_cross_section_reductionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_structure_modificationResponse get_structure_modification(get_structure_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surfaceResponse get_surface(get_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_eccentricityResponse get_surface_eccentricity(get_surface_eccentricityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_loadResponse get_surface_load(get_surface_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_mesh_refinementResponse get_surface_mesh_refinement(get_surface_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_reinforcementResponse get_surface_reinforcement(get_surface_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_releaseResponse get_surface_release(get_surface_releaseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_release_typeResponse get_surface_release_type(get_surface_release_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_results_adjustmentResponse get_surface_results_adjustment(get_surface_results_adjustmentRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_setResponse get_surface_set(get_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_set_loadResponse get_surface_set_load(get_surface_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_stiffness_modificationResponse get_surface_stiffness_modification(get_surface_stiffness_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surface_supportResponse get_surface_support(get_surface_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surfaces_contactResponse get_surfaces_contact(get_surfaces_contactRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_surfaces_contact_typeResponse get_surfaces_contact_type(get_surfaces_contact_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_terrainResponse get_terrain(get_terrainRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_thicknessResponse get_thickness(get_thicknessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_design_fr_configurationResponse get_timber_design_fr_configuration(get_timber_design_fr_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_design_sls_configurationResponse get_timber_design_sls_configuration(get_timber_design_sls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_design_uls_configurationResponse get_timber_design_uls_configuration(get_timber_design_uls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_effective_lengthsResponse get_timber_effective_lengths(get_timber_effective_lengthsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_member_local_cross_section_reductionResponse get_timber_member_local_cross_section_reduction(get_timber_member_local_cross_section_reductionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_moisture_classResponse get_timber_moisture_class(get_timber_moisture_classRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_service_classResponse get_timber_service_class(get_timber_service_classRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_timber_service_conditionsResponse get_timber_service_conditions(get_timber_service_conditionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_visual_objectResponse get_visual_object(get_visual_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_wind_profileResponse get_wind_profile(get_wind_profileRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_wind_simulationResponse get_wind_simulation(get_wind_simulationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        get_wind_simulation_analysis_settingsResponse get_wind_simulation_analysis_settings(get_wind_simulation_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        has_any_resultsResponse has_any_results(has_any_resultsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        has_resultsResponse has_results(has_resultsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        import_blockResponse import_block(import_blockRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        plausibility_checkResponse plausibility_check(plausibility_checkRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        print_printout_reportResponse print_printout_report(print_printout_reportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        resetResponse reset(resetRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        run_scriptResponse run_script(run_scriptRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        saveResponse save(saveRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_Dxf_file_model_objectResponse set_Dxf_file_model_object(set_Dxf_file_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_Dxf_model_objectResponse set_Dxf_model_object(set_Dxf_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_accelerogramResponse set_accelerogram(set_accelerogramRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_actionResponse set_action(set_actionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_action_combinationResponse set_action_combination(set_action_combinationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_addon_statusesResponse set_addon_statuses(set_addon_statusesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_aluminum_design_sls_configurationResponse set_aluminum_design_sls_configuration(set_aluminum_design_sls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_aluminum_design_uls_configurationResponse set_aluminum_design_uls_configuration(set_aluminum_design_uls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_aluminum_effective_lengthsResponse set_aluminum_effective_lengths(set_aluminum_effective_lengthsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_aluminum_member_local_cross_section_reductionResponse set_aluminum_member_local_cross_section_reduction(set_aluminum_member_local_cross_section_reductionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_aluminum_member_transverse_weldResponse set_aluminum_member_transverse_weld(set_aluminum_member_transverse_weldRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_blockResponse set_block(set_blockRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_boreholeResponse set_borehole(set_boreholeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_building_gridResponse set_building_grid(set_building_gridRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_building_storyResponse set_building_story(set_building_storyRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_calculation_diagramResponse set_calculation_diagram(set_calculation_diagramRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_clipping_boxResponse set_clipping_box(set_clipping_boxRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_clipping_planeResponse set_clipping_plane(set_clipping_planeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_combination_wizardResponse set_combination_wizard(set_combination_wizardRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_concrete_design_sls_configurationResponse set_concrete_design_sls_configuration(set_concrete_design_sls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_concrete_design_uls_configurationResponse set_concrete_design_uls_configuration(set_concrete_design_uls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_concrete_durabilityResponse set_concrete_durability(set_concrete_durabilityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_concrete_effective_lengthsResponse set_concrete_effective_lengths(set_concrete_effective_lengthsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_construction_stageResponse set_construction_stage(set_construction_stageRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_coordinate_systemResponse set_coordinate_system(set_coordinate_systemRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_cross_sectionResponse set_cross_section(set_cross_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_deep_beamResponse set_deep_beam(set_deep_beamRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_design_situationResponse set_design_situation(set_design_situationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_design_supportResponse set_design_support(set_design_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_dimensionResponse set_dimension(set_dimensionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_floor_setResponse set_floor_set(set_floor_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_formulaResponse set_formula(set_formulaRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_free_circular_loadResponse set_free_circular_load(set_free_circular_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_free_concentrated_loadResponse set_free_concentrated_load(set_free_concentrated_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_free_line_loadResponse set_free_line_load(set_free_line_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_free_polygon_loadResponse set_free_polygon_load(set_free_polygon_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_free_rectangular_loadResponse set_free_rectangular_load(set_free_rectangular_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_global_parameterResponse set_global_parameter(set_global_parameterRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_ifc_file_model_objectResponse set_ifc_file_model_object(set_ifc_file_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_ifc_model_objectResponse set_ifc_model_object(set_ifc_model_objectRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_imperfection_caseResponse set_imperfection_case(set_imperfection_caseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_imposed_line_deformationResponse set_imposed_line_deformation(set_imposed_line_deformationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_imposed_nodal_deformationResponse set_imposed_nodal_deformation(set_imposed_nodal_deformationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_intersectionResponse set_intersection(set_intersectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_lineResponse set_line(set_lineRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_hingeResponse set_line_hinge(set_line_hingeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_loadResponse set_line_load(set_line_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_mesh_refinementResponse set_line_mesh_refinement(set_line_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_releaseResponse set_line_release(set_line_releaseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_release_typeResponse set_line_release_type(set_line_release_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_setResponse set_line_set(set_line_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_set_loadResponse set_line_set_load(set_line_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_supportResponse set_line_support(set_line_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_line_welded_jointResponse set_line_welded_joint(set_line_welded_jointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_load_caseResponse set_load_case(set_load_caseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_load_cases_and_combinationsResponse set_load_cases_and_combinations(set_load_cases_and_combinationsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_load_combinationResponse set_load_combination(set_load_combinationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_main_objects_to_activateResponse set_main_objects_to_activate(set_main_objects_to_activateRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_materialResponse set_material(set_materialRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_memberResponse set_member(set_memberRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_definable_stiffnessResponse set_member_definable_stiffness(set_member_definable_stiffnessRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_eccentricityResponse set_member_eccentricity(set_member_eccentricityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_hingeResponse set_member_hinge(set_member_hingeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_imperfectionResponse set_member_imperfection(set_member_imperfectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_loadResponse set_member_load(set_member_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_nonlinearityResponse set_member_nonlinearity(set_member_nonlinearityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_openingsResponse set_member_openings(set_member_openingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_representativeResponse set_member_representative(set_member_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_result_intermediate_pointResponse set_member_result_intermediate_point(set_member_result_intermediate_pointRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_rotational_restraintResponse set_member_rotational_restraint(set_member_rotational_restraintRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_setResponse set_member_set(set_member_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_set_imperfectionResponse set_member_set_imperfection(set_member_set_imperfectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_set_loadResponse set_member_set_load(set_member_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_set_representativeResponse set_member_set_representative(set_member_set_representativeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_shear_panelResponse set_member_shear_panel(set_member_shear_panelRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_springResponse set_member_spring(set_member_springRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_stiffness_modificationResponse set_member_stiffness_modification(set_member_stiffness_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_supportResponse set_member_support(set_member_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_member_transverse_stiffenerResponse set_member_transverse_stiffener(set_member_transverse_stiffenerRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_mesh_settingsResponse set_mesh_settings(set_mesh_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_modal_analysis_settingsResponse set_modal_analysis_settings(set_modal_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_model_historyResponse set_model_history(set_model_historyRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_model_idResponse set_model_id(set_model_idRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_model_parametersResponse set_model_parameters(set_model_parametersRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_model_parameters_locationResponse set_model_parameters_location(set_model_parameters_locationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_model_settings_and_optionsResponse set_model_settings_and_options(set_model_settings_and_optionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_model_typeResponse set_model_type(set_model_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_nodal_loadResponse set_nodal_load(set_nodal_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_nodal_mesh_refinementResponse set_nodal_mesh_refinement(set_nodal_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_nodal_releaseResponse set_nodal_release(set_nodal_releaseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_nodal_release_typeResponse set_nodal_release_type(set_nodal_release_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_nodal_supportResponse set_nodal_support(set_nodal_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_nodeResponse set_node(set_nodeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_noteResponse set_note(set_noteRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_object_snapResponse set_object_snap(set_object_snapRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_openingResponse set_opening(set_openingRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_opening_loadResponse set_opening_load(set_opening_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_optimization_settingsResponse set_optimization_settings(set_optimization_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_punching_reinforcementResponse set_punching_reinforcement(set_punching_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_pushover_analysis_settingsResponse set_pushover_analysis_settings(set_pushover_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_reinforcement_directionResponse set_reinforcement_direction(set_reinforcement_directionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_relationship_between_load_casesResponse set_relationship_between_load_cases(set_relationship_between_load_casesRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_response_spectrumResponse set_response_spectrum(set_response_spectrumRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_result_combinationResponse set_result_combination(set_result_combinationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_result_sectionResponse set_result_section(set_result_sectionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_rigid_linkResponse set_rigid_link(set_rigid_linkRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_selected_objectsResponse set_selected_objects(set_selected_objectsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_shear_wallResponse set_shear_wall(set_shear_wallRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_soil_massifResponse set_soil_massif(set_soil_massifRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solidResponse set_solid(set_solidRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solid_contactsResponse set_solid_contacts(set_solid_contactsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solid_gasResponse set_solid_gas(set_solid_gasRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solid_loadResponse set_solid_load(set_solid_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solid_mesh_refinementResponse set_solid_mesh_refinement(set_solid_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solid_setResponse set_solid_set(set_solid_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_solid_set_loadResponse set_solid_set_load(set_solid_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_spectral_analysis_settingsResponse set_spectral_analysis_settings(set_spectral_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_stability_analysis_settingsResponse set_stability_analysis_settings(set_stability_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_static_analysis_settingsResponse set_static_analysis_settings(set_static_analysis_settingsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_boundary_conditionsResponse set_steel_boundary_conditions(set_steel_boundary_conditionsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_design_fr_configurationResponse set_steel_design_fr_configuration(set_steel_design_fr_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_design_seismic_configurationResponse set_steel_design_seismic_configuration(set_steel_design_seismic_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_design_sls_configurationResponse set_steel_design_sls_configuration(set_steel_design_sls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_design_uls_configurationResponse set_steel_design_uls_configuration(set_steel_design_uls_configurationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_effective_lengthsResponse set_steel_effective_lengths(set_steel_effective_lengthsRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_steel_member_local_cross_section_reductionResponse set_steel_member_local_cross_section_reduction(set_steel_member_local_cross_section_reductionRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_structure_modificationResponse set_structure_modification(set_structure_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surfaceResponse set_surface(set_surfaceRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_eccentricityResponse set_surface_eccentricity(set_surface_eccentricityRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_loadResponse set_surface_load(set_surface_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_mesh_refinementResponse set_surface_mesh_refinement(set_surface_mesh_refinementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_reinforcementResponse set_surface_reinforcement(set_surface_reinforcementRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_releaseResponse set_surface_release(set_surface_releaseRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_release_typeResponse set_surface_release_type(set_surface_release_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_results_adjustmentResponse set_surface_results_adjustment(set_surface_results_adjustmentRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_setResponse set_surface_set(set_surface_setRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_set_loadResponse set_surface_set_load(set_surface_set_loadRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_stiffness_modificationResponse set_surface_stiffness_modification(set_surface_stiffness_modificationRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surface_supportResponse set_surface_support(set_surface_supportRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surfaces_contactResponse set_surfaces_contact(set_surfaces_contactRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_surfaces_contact_typeResponse set_surfaces_contact_type(set_surfaces_contact_typeRequest request);

        [OperationContract]
        [XmlSerializerFormat(SupportFaults=true)]
        set_thicknessResponse set_thickness(set_thicknessRequest request);
    }
}
