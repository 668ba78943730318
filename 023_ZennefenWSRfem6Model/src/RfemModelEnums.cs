namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    // An enum whose values no caller names holds one value, UNKNOWN, its default: XmlSerializer
    // (Mono's) rejects an enum without values, and with its Specified flag false the member is
    // not written. Values callers name are added beside it.
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_reference_type_at_end_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_reference_type_at_start_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_type_single_line_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum anchorage_end_anchor_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum anchorage_start_anchor_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum axes_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_bottom_side_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_line_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_single_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_symmetrical_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_top_side_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_uniformly_surrounding_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_unsymmetrical_bottom_side_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_unsymmetrical_top_side_calculated_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum case_object_types {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum free_polygon_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum free_polygon_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum free_polygon_load_load_projection {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum imperfection_case_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_axes_sequence {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_coordinate_system_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_directed_to_node_first_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_directed_to_node_second_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_origin_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_parallel_to_two_nodes_first_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_parallel_to_two_nodes_second_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_specific_direction_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_x_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_x_input_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_y_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_y_input_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_z_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_z_input_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_rotational_release_phi_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_translational_release_u_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_translational_release_u_y_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_translational_release_u_z_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_mesh_refinement_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_release_location {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_rotational_release_phi_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_translational_release_u_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_translational_release_u_y_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_translational_release_u_z_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_rotation_plane {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_rotation_specification_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_coordinate_system {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_rotational_restraint_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_rotational_restraint_y_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_rotational_restraint_z_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_spring_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_spring_y_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_spring_z_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_type {
        
        TYPE_ARC,
        
        TYPE_CIRCLE,
        
        TYPE_ELLIPSE,
        
        TYPE_NURBS,
        
        TYPE_PARABOLA,
        
        TYPE_POLYLINE,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum material_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum material_material_model {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_cross_section_alignment {
        
        E_MEMBER_CROSS_SECTION_ALIGNMENT_FREE,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_cross_section_distribution_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_eccentricity_specification_type {
        
        E_MEMBER_ECCENTRICITY_SPECIFICAION_TYPE_ABSOLUTE,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_axial_release_n_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_axial_release_vy_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_axial_release_vz_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_x_end {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_x_start {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_y_end {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_y_start {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_z_end {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_z_start {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_x_end {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_x_start {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_y_end {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_y_start {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_z_end {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_z_start {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_moment_release_mt_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_moment_release_my_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_moment_release_mz_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_imperfection_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_imperfection_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_section_design {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_standard_factor_enumeration {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_force_definition {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_geometry_definition {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_internal_force {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_nonlinearity_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_rotation_plane_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_rotation_specification_type {
        
        MEMBER_ROTATION_RELATIVE_TO_HELP_SURFACE,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_rotation_surface_plane_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_imperfection_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_imperfection_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_section_design {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_standard_factor_enumeration {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_force_definition {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_geometry_definition {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_internal_force {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_cross_section_alignment {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_curved_member_cantilevers_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_deflection_check_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_deflection_check_displacement_reference {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_grain_alignment {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_member_rib_surface_roughness_classification {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_result_beam_integrate_stresses_and_forces {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_rotation_plane_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_rotation_specification_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_rotation_surface_plane_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_deflection_check_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_deflection_check_displacement_reference {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_set_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_set_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum mesh_element_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum model_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_mesh_refinement_circular_length_arrangement {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_mesh_refinement_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_release_location {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_axial_release_n_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_axial_release_vy_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_axial_release_vz_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_local_axis_system_object_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_moment_release_mt_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_moment_release_my_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_moment_release_mz_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_axes_sequence {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_directed_to_node_first_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_directed_to_node_second_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_rotational_restraint_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_rotational_restraint_y_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_rotational_restraint_z_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_specific_direction_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_spring_x_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_spring_y_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_spring_z_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum object_types {
        
        E_OBJECT_TYPE_CROSS_SECTION,
        
        E_OBJECT_TYPE_DESIGN_SITUATION,
        
        E_OBJECT_TYPE_FREE_POLYGON_LOAD,
        
        E_OBJECT_TYPE_IMPERFECTION_CASE,
        
        E_OBJECT_TYPE_IMPOSED_LINE_DEFORMATION,
        
        E_OBJECT_TYPE_IMPOSED_NODAL_DEFORMATION,
        
        E_OBJECT_TYPE_LINE,
        
        E_OBJECT_TYPE_LINE_HINGE,
        
        E_OBJECT_TYPE_LINE_LOAD,
        
        E_OBJECT_TYPE_LINE_MESH_REFINEMENT,
        
        E_OBJECT_TYPE_LINE_RELEASE,
        
        E_OBJECT_TYPE_LINE_RELEASE_TYPE,
        
        E_OBJECT_TYPE_LINE_SUPPORT,
        
        E_OBJECT_TYPE_LOAD_CASE,
        
        E_OBJECT_TYPE_LOAD_COMBINATION,
        
        E_OBJECT_TYPE_MATERIAL,
        
        E_OBJECT_TYPE_MEMBER,
        
        E_OBJECT_TYPE_MEMBER_DEFINABLE_STIFFNESS,
        
        E_OBJECT_TYPE_MEMBER_ECCENTRICITY,
        
        E_OBJECT_TYPE_MEMBER_HINGE,
        
        E_OBJECT_TYPE_MEMBER_IMPERFECTION,
        
        E_OBJECT_TYPE_MEMBER_LOAD,
        
        E_OBJECT_TYPE_MEMBER_NONLINEARITY,
        
        E_OBJECT_TYPE_MEMBER_SET,
        
        E_OBJECT_TYPE_MEMBER_SET_IMPERFECTION,
        
        E_OBJECT_TYPE_MEMBER_SET_LOAD,
        
        E_OBJECT_TYPE_NODAL_LOAD,
        
        E_OBJECT_TYPE_NODAL_MESH_REFINEMENT,
        
        E_OBJECT_TYPE_NODAL_RELEASE,
        
        E_OBJECT_TYPE_NODAL_RELEASE_TYPE,
        
        E_OBJECT_TYPE_NODAL_SUPPORT,
        
        E_OBJECT_TYPE_NODE,
        
        E_OBJECT_TYPE_OPENING,
        
        E_OBJECT_TYPE_OPENING_LOAD,
        
        E_OBJECT_TYPE_RIGID_LINK,
        
        E_OBJECT_TYPE_SOLID,
        
        E_OBJECT_TYPE_SOLID_GAS,
        
        E_OBJECT_TYPE_SOLID_LOAD,
        
        E_OBJECT_TYPE_STATIC_ANALYSIS_SETTINGS,
        
        E_OBJECT_TYPE_SURFACE,
        
        E_OBJECT_TYPE_SURFACES_CONTACT,
        
        E_OBJECT_TYPE_SURFACES_CONTACT_TYPE,
        
        E_OBJECT_TYPE_SURFACE_ECCENTRICITY,
        
        E_OBJECT_TYPE_SURFACE_LOAD,
        
        E_OBJECT_TYPE_SURFACE_MESH_REFINEMENT,
        
        E_OBJECT_TYPE_SURFACE_RESULTS_ADJUSTMENT,
        
        E_OBJECT_TYPE_SURFACE_SUPPORT,
        
        E_OBJECT_TYPE_THICKNESS,
        
        MODEL_OBJECT_BASIC_MATERIAL,
        
        MODEL_OBJECT_CROSS_SECTION,
        
        MODEL_OBJECT_DESIGN_SITUATION,
        
        MODEL_OBJECT_FREE_POLYGON_LOAD,
        
        MODEL_OBJECT_IMPERFECTION_CASE,
        
        MODEL_OBJECT_IMPOSED_LINE_DEFORMATION,
        
        MODEL_OBJECT_IMPOSED_NODAL_DEFORMATION,
        
        MODEL_OBJECT_LINE,
        
        MODEL_OBJECT_LINE_HINGE,
        
        MODEL_OBJECT_LINE_LOAD,
        
        MODEL_OBJECT_LINE_MESH_REFINEMENT,
        
        MODEL_OBJECT_LINE_RELEASE,
        
        MODEL_OBJECT_LINE_RELEASE_TYPE,
        
        MODEL_OBJECT_LINE_SUPPORT,
        
        MODEL_OBJECT_LOAD_CASE,
        
        MODEL_OBJECT_LOAD_COMBINATION,
        
        MODEL_OBJECT_MEMBER,
        
        MODEL_OBJECT_MEMBER_DEFINABLE_STIFFNESS,
        
        MODEL_OBJECT_MEMBER_ECCENTRICITY,
        
        MODEL_OBJECT_MEMBER_HINGE,
        
        MODEL_OBJECT_MEMBER_IMPERFECTION,
        
        MODEL_OBJECT_MEMBER_LOAD,
        
        MODEL_OBJECT_MEMBER_NONLINEARITY,
        
        MODEL_OBJECT_MEMBER_SET,
        
        MODEL_OBJECT_MEMBER_SET_IMPERFECTION,
        
        MODEL_OBJECT_MEMBER_SET_LOAD,
        
        MODEL_OBJECT_NODAL_LOAD,
        
        MODEL_OBJECT_NODAL_MESH_REFINEMENT,
        
        MODEL_OBJECT_NODAL_RELEASE,
        
        MODEL_OBJECT_NODAL_RELEASE_TYPE,
        
        MODEL_OBJECT_NODAL_SUPPORT,
        
        MODEL_OBJECT_NODE,
        
        MODEL_OBJECT_OPENING,
        
        MODEL_OBJECT_OPENING_LOAD,
        
        MODEL_OBJECT_RIGID_LINK,
        
        MODEL_OBJECT_SOLID,
        
        MODEL_OBJECT_SOLID_GAS,
        
        MODEL_OBJECT_SOLID_LOAD,
        
        MODEL_OBJECT_STATIC_ANALYSIS_SETTINGS,
        
        MODEL_OBJECT_SURFACE,
        
        MODEL_OBJECT_SURFACES_CONTACT,
        
        MODEL_OBJECT_SURFACES_CONTACT_TYPE,
        
        MODEL_OBJECT_SURFACE_ECCENTRICITY,
        
        MODEL_OBJECT_SURFACE_LOAD,
        
        MODEL_OBJECT_SURFACE_MESH_REFINEMENT,
        
        MODEL_OBJECT_SURFACE_RESULTS_ADJUSTMENT,
        
        MODEL_OBJECT_SURFACE_SUPPORT,
        
        MODEL_OBJECT_THICKNESS,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum opening_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum opening_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum opening_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum operator_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum plausibility_check_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum rigid_link_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_gas_behaviour {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum spectral_analysis_envelope {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum static_analysis_settings_analysis_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_deflection_check_displacement_reference {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_deflection_check_reference_length_z_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_deflection_check_surface_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_eccentricity_thickness_alignment {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_geometry {
        
        GEOMETRY_NURBS,
        
        GEOMETRY_PLANE,
        
        GEOMETRY_QUADRANGLE,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_input_axes_axis {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_input_axes_rotation_specification_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_axis_definition_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_form_finding_calculation_method {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_form_finding_definition {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_load_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_load_distribution {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_load_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_transfer_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_adjustment_type_in_direction_u {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_adjustment_type_in_direction_v {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_projection_in_direction_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_shape {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_support_negative_nonlinearity_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_support_nonlinearity {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_support_positive_nonlinearity_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_type {
        
        E_SURFACE_TYPE_STANDARD,
        
        SURFACE_TYPE_STANDARD,
        
        TYPE_STANDARD,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_elastic_friction_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_parallel_to_surface {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_perpendicular_to_surface {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_rigid_friction_type {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_direction {
        
        UNKNOWN,
    }
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_type {
        
        UNKNOWN,
    }
}
