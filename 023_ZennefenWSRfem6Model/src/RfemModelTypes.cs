namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    // Types that the operations of RfemModelClient take or return but whose members no caller
    // reads or writes yet; each holds no members until one does.
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class Dxf_file_model_object {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class Dxf_model_object {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class FE_1D_element {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class FE_2D_element {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class FE_3D_element {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class FE_node {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class accelerogram {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class action {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class action_combination {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class addon_list_type {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class aluminum_design_sls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class aluminum_design_uls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class aluminum_effective_lengths {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class aluminum_member_local_cross_section_reduction {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class aluminum_member_transverse_weld {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class block {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class block_info {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class borehole {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_grid {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_model_member_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_stories_centres_mass_rigidity_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_stories_forces_in_deep_beams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_stories_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_stories_interstory_drifts_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_stories_story_actions_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class building_story {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class calculation_diagram {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class calculation_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class calculation_result {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class center_of_gravity_and_objects_info {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class center_of_gravity_object {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class clipping_box {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class clipping_plane {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class combination_wizard {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class concrete_design_sls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class concrete_design_uls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class concrete_durability {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class concrete_effective_lengths {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class construction_stage {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class convergence_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class coordinate_system {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class critical_load_factors_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class cross_section_time_dependent_properties_and_child_items {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class cutting_pattern_analysis_point_coordinates_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class cutting_pattern_analysis_point_coordinates_with_allowances_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class cutting_pattern_analysis_statistics_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class deep_beam {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class deformed_mesh_options {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class design_overview_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class design_situation_type {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class design_support {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class dimension {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class effective_lengths_and_critical_loads_by_eigenvector_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class effective_lengths_and_critical_loads_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class eigenvectors_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class eigenvectors_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class eigenvectors_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class eigenvectors_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class errors_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class floor_set {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class formula_data {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class free_circular_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class free_concentrated_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class free_line_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class free_rectangular_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class global_parameter {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class ifc_file_model_object {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class ifc_model_object {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class intersection {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_grid_x_assignment_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_grid_y_assignment_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_grid_z_assignment_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_hinges_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_hinges_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_releases_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_releases_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_set {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_set_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class line_welded_joint {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class lines_slab_wall_connections_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class lines_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class load_cases_and_combinations {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class main_objects_to_activate {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_along_x_color_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_along_x_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_along_y_color_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_along_y_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_along_z_color_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_along_z_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_around_x_color_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_around_x_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_around_y_color_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_around_y_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_around_z_color_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_diagram_around_z_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_plastic_diagram_along_x_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_plastic_diagram_along_y_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_plastic_diagram_along_z_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_plastic_diagram_around_y_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_hinge_plastic_diagram_around_z_table_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_openings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_representative {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_result_intermediate_point {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_rotational_restraint {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_concrete_shear_reinforcement_span_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_concrete_longitudinal_reinforcement_items_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_concrete_shear_reinforcement_spans_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_curved_member_parameters_and_child_items {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_deflection_segments_y_axis_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_deflection_segments_z_axis_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_design_supports_on_internal_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_model_flange_dimensions_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_set_model_concrete_shear_reinforcement_spans_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_set_model_deflection_segments_y_axis_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_set_model_deflection_segments_z_axis_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_set_representative_member_set_model_design_supports_on_internal_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_shear_panel {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_spring {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_stiffness_modification {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_support {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class member_transverse_stiffener {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_by_eigenvector_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_contact_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_hinge_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_hinge_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_internal_forces_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_internal_forces_differences_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_internal_forces_primary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_local_plastic_deformation_ratios_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class members_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_effective_modal_masses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_masses_in_locations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_members_by_mode_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_mesh_nodes_by_mode_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_mode_shapes_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_mode_shapes_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_mode_shapes_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_mode_shapes_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_natural_frequencies_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_nodes_by_mode_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_participation_factors_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_settings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_solids_by_mode_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class modal_analysis_surfaces_by_mode_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class model_history_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class model_parameters_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class model_parameters_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_release_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodal_release_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodes_by_eigenvector_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodes_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodes_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nodes_support_forces_with_foundation_load_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_members_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_basic_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_basic_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_basic_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_basic_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_concrete_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_concrete_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_concrete_stresses_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_concrete_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_contact_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_design_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_elastic_stress_components_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_global_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_local_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_maximum_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_principal_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_principal_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_principal_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class nonlinear_stability_analysis_surfaces_principal_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class note {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class object_location {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class object_parameter_location {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class object_snap {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class optimization_settings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class printout_report_info {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class punching_reinforcement {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_building_model_member_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_building_stories_centres_mass_rigidity_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_building_stories_forces_in_deep_beams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_building_stories_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_building_stories_interstory_drifts_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_building_stories_story_actions_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_calculation_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_convergence_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_line_hinges_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_line_hinges_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_line_releases_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_line_releases_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_lines_slab_wall_connections_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_lines_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_contact_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_hinge_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_hinge_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_internal_forces_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_internal_forces_differences_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_internal_forces_primary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_local_plastic_deformation_ratios_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_members_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_nodal_release_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_nodal_release_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_nodes_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_nodes_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_nodes_support_forces_with_foundation_load_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_normalized_lateral_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_settings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_basic_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_basic_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_equivalent_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_equivalent_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_equivalent_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_gas_quantities_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_principal_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_solids_principal_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_summary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_plastic_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_basic_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_concrete_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_concrete_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_concrete_stresses_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_concrete_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_contact_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_contact_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_design_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_design_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_elastic_stress_components_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_elastic_stress_components_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_bach_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_mises_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_rankine_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_tresca_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_stresses_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_bach_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_mises_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_rankine_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_tresca_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_global_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_local_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_maximum_plastic_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_maximum_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_maximum_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_plastic_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_surfaces_principal_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class pushover_analysis_target_displacement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class reinforcement_direction {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class relationship_between_load_cases {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class response_spectrum {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class result_combination {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class result_section {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_design_ratios_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_deep_beam_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_set_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_set_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_shear_wall_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_internal_forces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_slenderness_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_slenderness_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_slenderness_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_aluminum_design_slenderness_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_component_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_component_series_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_start_end_by_component_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_start_end_by_component_series_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_start_end_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_start_end_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_start_end_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_design_ratios_members_start_end_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_governing_internal_forces_by_member_end_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_component_design_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_deep_beam_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_design_strips_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_design_strips_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_design_strips_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_nodes_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_ratios_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_design_strip_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_deep_beam_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_design_strip_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_design_strip_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_set_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_set_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_shear_wall_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_internal_forces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_member_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_member_representative_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_member_set_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_member_set_representative_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_design_strip_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_design_strips_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_not_covered_reinforcement_area_on_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_design_strip_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_design_strips_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_nodes_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_nodes_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_nodes_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_nodes_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_provided_reinforcement_area_on_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_design_strips_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_design_strips_by_design_strip_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_design_strips_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_design_strips_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_design_strips_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_nodes_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_nodes_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_nodes_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_nodes_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_nodes_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_nodes_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_required_reinforcement_area_on_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_shear_wall_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_design_surface_reinforcement_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_design_ratios_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_design_ratios_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_design_ratios_by_foundation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_design_ratios_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_design_ratios_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_foundations_geometry_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_governing_reactions_by_foundations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_governing_reactions_by_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_not_covered_reinforcement_by_foundation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_not_covered_reinforcement_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_provided_reinforcement_by_foundation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_provided_reinforcement_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_required_reinforcement_by_foundation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_concrete_foundations_required_reinforcement_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_solid_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_solids_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_layer_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_design_ratios_surfaces_solid_model_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_governing_internal_forces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_glass_design_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_brace_connection_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_brace_connection_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_design_ratios_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_deep_beam_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_set_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_set_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_internal_forces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_moment_frame_connection_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_moment_frame_connection_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_slenderness_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_slenderness_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_slenderness_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_slenderness_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_stability_bracing_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_design_stability_bracing_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_buckling_results_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_design_ratios_by_component_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_design_ratios_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_design_ratios_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_design_ratios_by_joint_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_design_ratios_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_design_ratios_by_node_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_preliminary_design_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_stiffness_analysis_results_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_steel_joints_stiffness_classification_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_deep_beam_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_set_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_set_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_shear_wall_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_internal_forces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_stresses_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_governing_stresses_by_solid_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_solid_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_solids_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_strains_on_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_line_welds_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_line_welds_by_line_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_line_welds_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_solids_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_solids_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_solids_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_solids_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_solids_by_solid_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_solids_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_range_on_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_deep_beams_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_representatives_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_member_set_representatives_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_members_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stress_ranges_on_shear_walls_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_deep_beams_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_line_welds_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_line_welds_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_line_welds_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_line_welds_by_line_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_line_welds_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_representatives_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_member_set_representatives_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_members_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_shear_walls_by_stress_point_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_solid_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_solid_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_solids_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_case_object_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_stress_analysis_stresses_on_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_beam_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_connectors_by_beam_panel_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_connectors_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_connectors_by_line_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_connectors_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_connectors_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_beam_panel_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_beam_panels_sheathing_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_deep_beams_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_member_set_representatives_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_members_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_shear_walls_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_construction_stage_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_design_situation_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_location_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_material_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_design_ratios_surfaces_by_thickness_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_deep_beam_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_deep_beam_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_set_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_set_representative_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_shear_wall_ends_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_shear_wall_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_surface_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_internal_forces_by_surface_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_governing_loading_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_overview_errors_and_warnings_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_overview_not_valid_deactivated_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_slenderness_by_member_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_slenderness_by_member_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_slenderness_by_member_set_representative_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class results_for_timber_design_slenderness_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class shear_wall {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class soil_massif {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid_contacts {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid_mesh_refinement {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid_set {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solid_set_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_basic_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_basic_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_by_eigenvector_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_equivalent_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_equivalent_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_equivalent_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_gas_quantities_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_principal_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class solids_principal_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_model_member_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_stories_centres_mass_rigidity_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_stories_forces_in_deep_beams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_stories_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_stories_interstory_drifts_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_stories_sensitivity_coefficients_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_building_stories_story_actions_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_line_hinges_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_line_hinges_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_line_releases_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_line_releases_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_lines_slab_wall_connections_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_lines_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_contact_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_hinge_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_hinge_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_internal_forces_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_internal_forces_differences_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_internal_forces_primary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_local_plastic_deformation_ratios_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_members_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_nodal_release_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_nodal_release_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_nodes_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_nodes_pseudo_accelerations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_nodes_pseudo_velocities_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_nodes_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_settings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_basic_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_equivalent_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_equivalent_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_gas_quantities_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_solids_principal_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_summary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_basic_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_basic_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_basic_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_basic_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_basic_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_contact_stresses_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_contact_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_design_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_design_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_elastic_stress_components_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_elastic_stress_components_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_stresses_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_total_strains_bach_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_total_strains_rankine_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_total_strains_tresca_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_global_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_local_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_maximum_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_maximum_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_principal_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_principal_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_principal_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_principal_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class spectral_analysis_surfaces_principal_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_analysis_settings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_building_model_member_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_building_stories_centres_mass_rigidity_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_building_stories_forces_in_deep_beams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_building_stories_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_building_stories_interstory_drifts_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_building_stories_story_actions_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_calculation_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_convergence_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_line_hinges_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_line_hinges_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_line_releases_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_line_releases_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_lines_slab_wall_connections_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_basic_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_basic_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_basic_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_contact_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_design_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_elastic_stress_components_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_plastic_strains_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_plastic_strains_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_plastic_strains_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_plastic_strains_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_stresses_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_stresses_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_stresses_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_stresses_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_total_strains_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_total_strains_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_total_strains_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_equivalent_total_strains_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_maximum_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_maximum_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_principal_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_principal_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class stability_incremental_analysis_surfaces_principal_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_members_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_basic_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_basic_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_basic_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_basic_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_concrete_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_concrete_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_concrete_stresses_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_concrete_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_contact_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_design_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_elastic_stress_components_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_plastic_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_plastic_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_plastic_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_plastic_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_stresses_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_stresses_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_stresses_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_stresses_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_global_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_local_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_maximum_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_principal_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_principal_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_principal_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class static_analysis_surfaces_principal_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_boundary_conditions {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_design_fr_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_design_seismic_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_design_sls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_design_uls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_effective_lengths {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class steel_member_local_cross_section_reduction {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class structure_modification {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class summary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_reinforcement {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_release {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_release_type {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_set {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_set_load {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surface_stiffness_modification {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_basic_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_basic_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_basic_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_by_eigenvector_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_contact_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_design_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_elastic_stress_components_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_plastic_strains_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_plastic_strains_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_plastic_strains_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_plastic_strains_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_stresses_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_stresses_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_stresses_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_stresses_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_total_strains_bach_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_total_strains_mises_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_total_strains_rankine_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_equivalent_total_strains_tresca_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_maximum_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_maximum_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_principal_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_principal_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class surfaces_principal_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class terrain {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class thickness_braced_panel_inner_studs_spacing_table {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_design_fr_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_design_sls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_design_uls_configuration {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_effective_lengths {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_member_local_cross_section_reduction {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_moisture_class {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_service_class {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class timber_service_conditions {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_building_model_member_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_building_stories_centres_mass_rigidity_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_building_stories_forces_in_deep_beams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_building_stories_forces_in_shear_walls_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_building_stories_interstory_drifts_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_building_stories_story_actions_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_calculation_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_convergence_diagrams_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_line_hinges_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_line_hinges_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_line_releases_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_line_releases_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_lines_slab_wall_connections_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_lines_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_contact_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_hinge_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_hinge_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_internal_forces_by_member_set_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_internal_forces_by_section_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_internal_forces_differences_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_internal_forces_primary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_local_plastic_deformation_ratios_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_shape_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_members_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodal_release_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodal_release_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodes_accelerations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodes_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodes_support_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodes_support_forces_with_foundation_load_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_nodes_velocities_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_basic_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_basic_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_basic_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_equivalent_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_equivalent_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_equivalent_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_gas_quantities_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_principal_plastic_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_solids_principal_total_strains_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_summary_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_basic_plastic_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_basic_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_bach_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_bach_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_mises_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_mises_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_rankine_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_rankine_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_tresca_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_equivalent_total_strains_tresca_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_global_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_global_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_local_deformations_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_local_deformations_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_maximum_plastic_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_maximum_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_maximum_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_internal_forces_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_internal_forces_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_plastic_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_plastic_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_stresses_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_stresses_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_total_strains_grid_points_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class time_history_analysis_surfaces_principal_total_strains_mesh_nodes_row {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class variant {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class visual_object {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class windSimulationMeshConfig {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class wind_profile {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class wind_simulation {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class wind_simulation_analysis_settings {
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public partial class wind_simulation_analysis_summary_row {
    }
}
