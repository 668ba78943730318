/*
 * Declares enum types for XmlSerializer, each marked Serializable and placed under one shared
 * XmlType namespace. XmlSerializer writes and reads an enum member by its name, so every name here
 * is the exact, case-sensitive text exchanged. The integer behind a name is only its position: the
 * first member is 0, and that is what an unset field or default(T) holds. Every enum with more
 * than one member lists its names in ordinal order, except that surface_type places two names
 * after TYPE_WITHOUT_THICKNESS. As a result, names such as NONE often sit mid-list rather than at
 * 0. Renaming a member changes the text sent and accepted; inserting one shifts later integers but
 * leaves the XML alone.
 */
namespace Zennefen.WS.Rfem6.Model {
    using System.Xml.Serialization;
    
    // An enum whose values no caller names holds one value, UNKNOWN, its default: XmlSerializer
    // (Mono's) rejects an enum without values, and with its Specified flag false the member is
    // not written. Values callers name are added beside it. An enum whose member names the model
    // service gives (most of those 103 offers as value lists) holds them all, in the service's order.
    
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_reference_type {
        
        /// <summary>
        /// Being the sole member, UNKNOWN is also the default, so a field of this type reads
        /// UNKNOWN unless set. It is also the only text XmlSerializer can map to this type, so a
        /// reply carrying any other name for such a field cannot be read into it.
        /// </summary>
        UNKNOWN,
    }
    
    /// <summary>
    /// This type and additional_offset_reference_type_at_start_type both hold UNKNOWN at 0, but
    /// they are separate types, so assigning one to the other needs an explicit cast.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_reference_type_at_end_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This holds the same single UNKNOWN as the at_end type above; since XML carries names, a cast
    /// between the two can only ever produce UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_reference_type_at_start_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// With no TypeName given, XmlType takes the XML type name from the enum's own name, so
    /// renaming this enum changes the schema type it stands for as well as the C# name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This holds just UNKNOWN at 0 and shares that name with additional_offset_type, yet it is a
    /// distinct type, so a switch or overload written for one does not accept the other.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum additional_offset_type_single_line_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This and anchorage_start_anchor_type below form a pair holding one UNKNOWN each; adding a
    /// name to one leaves the other unable to read it.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum anchorage_end_anchor_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Nothing links this declaration to anchorage_end_anchor_type, so its member list has to be
    /// extended on its own.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum anchorage_start_anchor_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Only UNKNOWN is defined here; line_grid_axes_sequence and nodal_support_axes_sequence are
    /// separate enums, and only the latter lists orders such as SEQUENCE_XYZ.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum axes_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The eight bar_size_designation enums from here through the unsymmetrical top-side type each
    /// hold only UNKNOWN. They are distinct types, so each gains names independently.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_bottom_side_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Enum.IsDefined on this type is true for 0 and false for any other integer.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_line_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Enum.GetValues returns one element here, so a loop over its values runs exactly once.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_single_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// A cast such as (bar_size_designation_symmetrical_calculated_type)1 compiles, but
    /// XmlSerializer refuses to write it because no member has that value.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_symmetrical_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the top-side partner of bar_size_designation_bottom_side_calculated_type. Both hold
    /// only UNKNOWN, so their integers agree, but the compiler still treats them as unrelated.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_top_side_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// ToString() on the only member gives UNKNOWN, the same text XmlSerializer emits when the
    /// field is written.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_uniformly_surrounding_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0, like every other bar_size_designation enum in this group.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_unsymmetrical_bottom_side_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the last of the bar_size_designation group and matches the unsymmetrical bottom-side
    /// type above member for member.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum bar_size_designation_unsymmetrical_top_side_calculated_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Only UNKNOWN is defined here, unlike object_types further down with its 96 names. An
    /// object_types value cast to this type maps to UNKNOWN only when it is
    /// E_OBJECT_TYPE_CROSS_SECTION, at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum case_object_types {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The three free_polygon_load enums hold only UNKNOWN, while opening_load_load_direction,
    /// _distribution and _type list names. The two sets are separate types even where their
    /// suffixes match.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum free_polygon_load_load_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN, so a switch over this type has one real case besides default.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum free_polygon_load_load_distribution {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the projection companion of the two above; all three free_polygon_load enums read as
    /// UNKNOWN until names are added to each.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum free_polygon_load_load_projection {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds just UNKNOWN at 0, so default(imperfection_case_type) cannot be told apart from a
    /// value that was actually received.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum imperfection_case_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The fifteen line_grid enums from here through line_grid_z_input_type are all placeholders.
    /// Where nodal_support enums share a suffix (axes_sequence, the directed_to_node axes,
    /// specific_direction_type) those carry names, but they cannot be assigned here without a cast.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_axes_sequence {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN. line_support_coordinate_system lists COORDINATE_SYSTEM_GLOBAL and
    /// COORDINATE_SYSTEM_LOCAL, but it is a separate type.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_coordinate_system_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is a first-axis placeholder; nodal_support_directed_to_node_first_axis holds AXIS_X,
    /// AXIS_Y and AXIS_Z, none of which can be read into this type.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_directed_to_node_first_axis {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This second-axis companion of the type above also holds just UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_directed_to_node_second_axis {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN, so Enum.GetValues yields a single element.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_origin_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the first-axis placeholder for the parallel_to_two_nodes case and is separate from
    /// the directed_to_node pair above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_parallel_to_two_nodes_first_axis {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the second-axis partner of the type above; both default to UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_parallel_to_two_nodes_second_axis {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN, unlike nodal_support_specific_direction_type, whose five names start at
    /// DIRECTION_TYPE_DIRECTED_TO_NODE.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_specific_direction_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Any other integer cast to line_grid_type makes XmlSerializer fail when writing, because
    /// UNKNOWN is the only name it can emit.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The x, y and z direction enums are three distinct single-member types, so none can be
    /// assigned to another without a cast.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_x_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Each axis has its own direction enum and its own input-type enum; this is the x input type,
    /// paired with line_grid_x_direction.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_x_input_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the y counterpart of line_grid_x_direction and holds UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_y_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the y input type, paired with line_grid_y_direction.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_y_input_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the z direction placeholder, the third of the per-axis direction enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_z_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the last line_grid enum and, like the other fourteen, holds only UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_grid_z_input_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// These thirteen names appear word for word and in the same order in sixteen enums: the four
    /// line_hinge release enums, six line_support enums and six nodal_support enums. Because the
    /// list is in ordinal order, the default at 0 is NONLINEARITY_TYPE_DIAGRAM, not
    /// NONLINEARITY_TYPE_NONE.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_rotational_release_phi_x_nonlinearity {
        
        /// <summary>
        /// This is value 0, so an unset field of this type reads NONLINEARITY_TYPE_DIAGRAM; code
        /// that wants NONLINEARITY_TYPE_NONE has to set it explicitly.
        /// </summary>
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        /// <summary>
        /// _1_2 sorts before _1_PLUS_2 because the character 2 comes before P in ordinal order,
        /// which puts them at 7 and 8.
        /// </summary>
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        /// <summary>
        /// Counting positions: DIAGRAM is 0, the four FAILURE names are 1 to 4,
        /// FORCE_MOMENT_DIAGRAM is 5 and the four FRICTION names are 6 to 9. NONE is therefore 10,
        /// PARTIAL_ACTIVITY 11 and STIFFNESS_DIAGRAM 12.
        /// </summary>
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This has the same thirteen names as the phi_x enum above at the same values, so an integer
    /// cast between them keeps the name, although the types stay distinct.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_translational_release_u_x_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the u_y release list, identical in names and values to u_x.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_translational_release_u_y_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the u_z release list and the last of the four line_hinge enums sharing the thirteen
    /// names.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_hinge_translational_release_u_z_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// There are nine names. Each global axis appears twice, with _PROJECTED on the even value and
    /// _TRUE right after it: X at 0 and 1, Y at 2 and 3, Z at 4 and 5. LOCAL_X, LOCAL_Y and LOCAL_Z
    /// follow at 6 to 8, and the default is the X _PROJECTED name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_load_load_direction {
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U_TRUE,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V_TRUE,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W_TRUE,
        
        LOAD_DIRECTION_LOCAL_X,
        
        LOAD_DIRECTION_LOCAL_Y,
        
        LOAD_DIRECTION_LOCAL_Z,
    }
    
    /// <summary>
    /// There are eleven names, from LOAD_DISTRIBUTION_CONCENTRATED_1 at 0 to
    /// LOAD_DISTRIBUTION_VARYING at 10. LOAD_DISTRIBUTION_UNIFORM is 8, so a zero-initialised field
    /// is CONCENTRATED_1, not UNIFORM.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_load_load_distribution {
        
        LOAD_DISTRIBUTION_CONCENTRATED_1,
        
        LOAD_DISTRIBUTION_CONCENTRATED_2,
        
        /// <summary>
        /// The lowercase x in 2x2 is part of the name and is matched case-sensitively. It sorts
        /// after CONCENTRATED_2, which it extends, and before CONCENTRATED_N, because 2 comes
        /// before N.
        /// </summary>
        LOAD_DISTRIBUTION_CONCENTRATED_2x2,
        
        LOAD_DISTRIBUTION_CONCENTRATED_N,
        
        LOAD_DISTRIBUTION_CONCENTRATED_VARYING,
        
        LOAD_DISTRIBUTION_PARABOLIC,
        
        LOAD_DISTRIBUTION_TAPERED,
        
        LOAD_DISTRIBUTION_TRAPEZOIDAL,
        
        LOAD_DISTRIBUTION_UNIFORM,
        
        LOAD_DISTRIBUTION_UNIFORM_TOTAL,
        
        LOAD_DISTRIBUTION_VARYING,
    }
    
    /// <summary>
    /// Of the three names, the mass entry is spelled E_TYPE_MASS here and in
    /// member_set_load_load_type, but nodal_load_load_type has LOAD_TYPE_MASS. Names therefore do
    /// not carry over between enums by pattern. LOAD_TYPE_FORCE is 1 here.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_load_load_type {
        
        E_TYPE_MASS,
        
        LOAD_TYPE_FORCE,
        
        LOAD_TYPE_MOMENT,
    }
    
    /// <summary>
    /// Holds only UNKNOWN; nodal_mesh_refinement_type, by contrast, lists TYPE_CIRCULAR and
    /// TYPE_RECTANGULAR.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_mesh_refinement_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This placeholder matches nodal_release_release_location in suffix, and that enum also holds
    /// only UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_release_location {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The four line_release_type nonlinearity enums hold only UNKNOWN, while the line_hinge enums
    /// with the same phi_x and u_x, u_y, u_z suffixes carry the thirteen names. The two sets are
    /// not interchangeable.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_rotational_release_phi_x_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the u_x placeholder of the line_release_type group.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_translational_release_u_x_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the u_y placeholder, with UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_translational_release_u_y_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the u_z placeholder and the last of the four line_release_type nonlinearity enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_release_type_translational_release_u_z_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// ROTATION_PLANE_XY is 0 and so the default; ROTATION_PLANE_XZ is 1.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_rotation_plane {
        
        ROTATION_PLANE_XY,
        
        ROTATION_PLANE_XZ,
    }
    
    /// <summary>
    /// Three names ending in ANGLE, HELP_NODE and INSIDE_NODE sit at 0, 1 and 2, so the ANGLE name
    /// is what an unset field holds.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_rotation_specification_type {
        
        COORDINATE_SYSTEM_ROTATION_VIA_ANGLE,
        
        COORDINATE_SYSTEM_ROTATION_VIA_HELP_NODE,
        
        COORDINATE_SYSTEM_ROTATION_VIA_INSIDE_NODE,
    }
    
    /// <summary>
    /// COORDINATE_SYSTEM_GLOBAL is 0 and COORDINATE_SYSTEM_LOCAL is 1, so an unset field reads
    /// GLOBAL.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_coordinate_system {
        
        COORDINATE_SYSTEM_GLOBAL,
        
        COORDINATE_SYSTEM_LOCAL,
    }
    
    /// <summary>
    /// This is the first of the six line_support nonlinearity enums and carries the thirteen names
    /// in line_hinge's order, with NONLINEARITY_TYPE_NONE again at 10.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_rotational_restraint_x_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the y restraint list, identical in names and values to the x one above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_rotational_restraint_y_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the z restraint list, completing the three rotational_restraint enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_rotational_restraint_z_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// The spring enums for x, y and z repeat the list again. Each axis has its own type, so
    /// setting a y field from an x value needs a cast even though the integers agree.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_spring_x_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the y spring list, identical to x.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_spring_y_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the z spring list, the last line_support enum with the thirteen names.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_support_spring_z_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// There are ten names. TYPE_ARC is 0, so an unset field of this type reads TYPE_ARC, while
    /// TYPE_POLYLINE is 8 and TYPE_SPLINE is 9.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum line_type {
        
        TYPE_ARC,
        
        TYPE_CIRCLE,
        
        TYPE_CUT_VIA_SECTION,
        
        TYPE_CUT_VIA_TWO_LINES,
        
        TYPE_ELLIPSE,
        
        TYPE_ELLIPTICAL_ARC,
        
        TYPE_NURBS,
        
        TYPE_PARABOLA,
        
        TYPE_POLYLINE,
        
        TYPE_SPLINE,
    }
    
    /// <summary>
    /// There are five names, with NONE last at 4; DERIVED_G at 0 is what an unset field holds.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum material_definition_type {
        
        DERIVED_G,
        
        DERIVED_NU,
        
        /// <summary>
        /// E_G_NO_NU comes before E_G_NU because O sorts before U after the shared E_G_N, which
        /// makes them 2 and 3.
        /// </summary>
        E_G_NO_NU,
        
        E_G_NU,
        
        NONE,
    }
    
    /// <summary>
    /// There are sixteen names: ten ISOTROPIC ones at 0 to 9 and six ORTHOTROPIC ones at 10 to 15.
    /// MODEL_ISOTROPIC_LINEAR_ELASTIC is 1, so the default is MODEL_ISOTROPIC_DAMAGE_2D_3D.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum material_material_model {
        
        MODEL_ISOTROPIC_DAMAGE_2D_3D,
        
        MODEL_ISOTROPIC_LINEAR_ELASTIC,
        
        MODEL_ISOTROPIC_MASONRY_PLASTIC_2D,
        
        MODEL_ISOTROPIC_NONLINEAR_ELASTIC_1D,
        
        MODEL_ISOTROPIC_NONLINEAR_ELASTIC_2D_3D,
        
        MODEL_ISOTROPIC_PLASTIC_1D,
        
        MODEL_ISOTROPIC_PLASTIC_2D_3D,
        
        MODEL_ISOTROPIC_SOIL_NONLINEAR_ELASTIC_3D,
        
        MODEL_ISOTROPIC_SOIL_PLASTIC_3D,
        
        MODEL_ISOTROPIC_TIMBER_LINEAR_ELASTIC_MEMBERS,
        
        MODEL_ORTHOTROPIC_2D,
        
        MODEL_ORTHOTROPIC_3D,
        
        MODEL_ORTHOTROPIC_MASONRY_PLASTIC_2D,
        
        MODEL_ORTHOTROPIC_PLASTIC_2D,
        
        MODEL_ORTHOTROPIC_PLASTIC_3D,
        
        MODEL_ORTHOTROPIC_TIMBER_LINEAR_ELASTIC_SURFACES,
    }
    
    /// <summary>
    /// This is the first of fourteen span_position enums, paired as definition_format_type and
    /// reference_type under the member, member_representative, member_set and
    /// member_set_representative prefixes. Every one holds only UNKNOWN, and each is a separate
    /// type.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the member pair started above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The single name here is not UNKNOWN, so the default at 0 is
    /// E_MEMBER_CROSS_SECTION_ALIGNMENT_FREE.
    /// member_set_representative_member_model_cross_section_alignment, in contrast, holds only
    /// UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_cross_section_alignment {
        
        E_MEMBER_CROSS_SECTION_ALIGNMENT_FREE,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_cross_section_distribution_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Its one member is at 0 and is therefore also the default. The name is sent character for
    /// character as spelled here, so any change to its spelling changes the text XmlSerializer
    /// writes and accepts.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_eccentricity_specification_type {
        
        E_MEMBER_ECCENTRICITY_SPECIFICAION_TYPE_ABSOLUTE,
    }
    
    /// <summary>
    /// The member_hinge axial release enums for n, vy and vz hold only UNKNOWN, unlike the thirteen
    /// names of the line_hinge release enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_axial_release_n_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the vy axial release placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_axial_release_vy_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the vz axial release placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_axial_release_vz_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Twelve member_hinge diagram enums follow: along and around x, y and z, each at end and
    /// start. All hold only UNKNOWN, and end and start are distinct types even for the same axis.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_x_end {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the start-side partner of the along-x end enum.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_x_start {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the along-y end placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_y_end {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the along-y start placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_y_start {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the along-z end placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_z_end {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the along-z start placeholder, the last of the along group.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_along_z_start {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The around group begins here, with x at the end side.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_x_end {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the around-x start placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_x_start {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the around-y end placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_y_end {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the around-y start placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_y_start {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the around-z end placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_z_end {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the around-z start placeholder and the last of the twelve diagram enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_diagram_around_z_start {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The moment release enums for mt, my and mz hold only UNKNOWN, like the axial release enums
    /// above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_moment_release_mt_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the my moment release placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_moment_release_my_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the mz moment release placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_hinge_moment_release_mz_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The five member_imperfection enums from here hold only UNKNOWN, and member_set_imperfection
    /// has five enums with the same suffixes that are also placeholders.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_definition_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the imperfection direction placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_imperfection_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the imperfection type placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_imperfection_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the section design placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_section_design {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the standard factor placeholder, the last member_imperfection enum.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_imperfection_standard_factor_enumeration {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// These member_load form_finding enums hold only UNKNOWN.
    /// member_set_load_form_finding_definition_type, _force_definition, _geometry_definition and
    /// _internal_force carry names for the same suffixes but are separate types.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_definition_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the force definition placeholder; its member_set_load counterpart lists nine names.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_force_definition {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the geometry definition placeholder; its member_set_load counterpart lists five
    /// names.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_geometry_definition {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the internal force placeholder; its member_set_load counterpart lists COMPRESSION
    /// and TENSION.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_form_finding_internal_force {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// member_load direction, distribution and type hold only UNKNOWN, while their member_set_load
    /// counterparts hold 11, 12 and 16 names, none of which can be read here.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_load_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the distribution placeholder for member loads.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_load_distribution {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the load type placeholder for member loads.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_load_load_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_nonlinearity_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the member_representative items pair of span_position enums, both holding UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the pair above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the member_representative span_span pair, again holding UNKNOWN only.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the span_span pair.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_rotation_plane_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The single name here is not UNKNOWN, so MEMBER_ROTATION_RELATIVE_TO_HELP_SURFACE is the
    /// default. member_set_representative_member_model_rotation_specification_type holds UNKNOWN
    /// instead.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_rotation_specification_type {
        
        MEMBER_ROTATION_RELATIVE_TO_HELP_SURFACE,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_rotation_surface_plane_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the member_set items pair of span_position enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the member_set pair.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// The five member_set_imperfection enums mirror the member_imperfection suffixes and are
    /// likewise UNKNOWN-only.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_definition_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the direction placeholder for set imperfections.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_imperfection_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the type placeholder for set imperfections.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_imperfection_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the section design placeholder for set imperfections.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_section_design {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the standard factor placeholder, the last set imperfection enum.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_imperfection_standard_factor_enumeration {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// FORM_FINDING_TYPE_FORCE is 0 and FORM_FINDING_TYPE_GEOMETRIC is 1, so an unset field selects
    /// FORCE.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_definition_type {
        
        FORM_FINDING_TYPE_FORCE,
        
        FORM_FINDING_TYPE_GEOMETRIC,
    }
    
    /// <summary>
    /// There are nine names, from the _AVERAGE name at 0 to _TENSION_AT_J_END at 8. The
    /// MINIMAL_TENSION names come before MINIMUM_FORCE because A sorts before U after MINIM.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_force_definition {
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_AVERAGE,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_DENSITY,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_HORIZONTAL_TENSION_COMPONENT,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_MAXIMUM_FORCE_IN_MEMBER,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_MINIMAL_TENSION_AT_I_END,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_MINIMAL_TENSION_AT_J_END,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_MINIMUM_FORCE_IN_MEMBER,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_TENSION_AT_I_END,
        
        FORM_FINDING_FORCE_INPUT_PARAMETER_TENSION_AT_J_END,
    }
    
    /// <summary>
    /// There are five names: _LENGTH is 0 and _UNSTRESSED_LENGTH is 4. LOW_POINT_VERTICAL_SAG sits
    /// between LENGTH and MAXIMUM because E sorts before O.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_geometry_definition {
        
        FORM_FINDING_GEOMETRIC_INPUT_PARAMETER_LENGTH,
        
        FORM_FINDING_GEOMETRIC_INPUT_PARAMETER_LOW_POINT_VERTICAL_SAG,
        
        FORM_FINDING_GEOMETRIC_INPUT_PARAMETER_MAXIMUM_VERTICAL_SAG,
        
        FORM_FINDING_GEOMETRIC_INPUT_PARAMETER_SAG,
        
        FORM_FINDING_GEOMETRIC_INPUT_PARAMETER_UNSTRESSED_LENGTH,
    }
    
    /// <summary>
    /// COMPRESSION is at 0 and TENSION at 1, so the default is COMPRESSION.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_form_finding_internal_force {
        
        FORM_FINDING_INTERNAL_FORCE_COMPRESSION,
        
        FORM_FINDING_INTERNAL_FORCE_TENSION,
    }
    
    /// <summary>
    /// There are eleven names. The first nine match line_load_load_direction name for name and
    /// value, 0 to 8, and LOAD_DIRECTION_PRINCIPAL_U and _V follow at 9 and 10. A line_load value
    /// cast to this type keeps its name, but values 9 and 10 have no line_load name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_load_direction {
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U_TRUE,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V_TRUE,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W_TRUE,
        
        LOAD_DIRECTION_LOCAL_X,
        
        LOAD_DIRECTION_LOCAL_Y,
        
        LOAD_DIRECTION_LOCAL_Z,
        
        LOAD_DIRECTION_PRINCIPAL_U,
        
        LOAD_DIRECTION_PRINCIPAL_V,
    }
    
    /// <summary>
    /// There are twelve names: the eleven of line_load_load_distribution at the same values, plus
    /// LOAD_DISTRIBUTION_VARYING_IN_Z at 11, which sorts directly after VARYING because it extends
    /// that name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_load_distribution {
        
        LOAD_DISTRIBUTION_CONCENTRATED_1,
        
        LOAD_DISTRIBUTION_CONCENTRATED_2,
        
        LOAD_DISTRIBUTION_CONCENTRATED_2x2,
        
        LOAD_DISTRIBUTION_CONCENTRATED_N,
        
        LOAD_DISTRIBUTION_CONCENTRATED_VARYING,
        
        LOAD_DISTRIBUTION_PARABOLIC,
        
        LOAD_DISTRIBUTION_TAPERED,
        
        LOAD_DISTRIBUTION_TRAPEZOIDAL,
        
        LOAD_DISTRIBUTION_UNIFORM,
        
        LOAD_DISTRIBUTION_UNIFORM_TOTAL,
        
        LOAD_DISTRIBUTION_VARYING,
        
        LOAD_DISTRIBUTION_VARYING_IN_Z,
    }
    
    /// <summary>
    /// There are sixteen names. LOAD_TYPE_FORCE is 4 here but 1 in both line_load_load_type and
    /// nodal_load_load_type, so an integer cast between these enums changes the name. Converting
    /// through the name text keeps it.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_load_load_type {
        
        E_TYPE_MASS,
        
        LOAD_TYPE_AXIAL_DISPLACEMENT,
        
        LOAD_TYPE_AXIAL_STRAIN,
        
        LOAD_TYPE_DISPLACEMENT,
        
        LOAD_TYPE_FORCE,
        
        LOAD_TYPE_FORM_FINDING,
        
        LOAD_TYPE_INITIAL_PRESTRESS,
        
        LOAD_TYPE_MOMENT,
        
        LOAD_TYPE_PIPE_CONTENT_FULL,
        
        LOAD_TYPE_PIPE_CONTENT_PARTIAL,
        
        LOAD_TYPE_PIPE_INTERNAL_PRESSURE,
        
        LOAD_TYPE_PRECAMBER,
        
        LOAD_TYPE_ROTARY_MOTION,
        
        LOAD_TYPE_ROTATION,
        
        LOAD_TYPE_TEMPERATURE,
        
        LOAD_TYPE_TEMPERATURE_CHANGE,
    }
    
    /// <summary>
    /// This is the member_set_representative span_span pair, UNKNOWN-only.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_concrete_longitudinal_reinforcement_span_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the pair above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_concrete_longitudinal_reinforcement_span_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Twelve member_set_representative_member_model enums start here, all UNKNOWN-only. Some share
    /// suffixes with member enums that carry names, such as cross_section_alignment and
    /// rotation_specification_type, but gain nothing from them.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the member_model items pair.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds UNKNOWN, whereas member_cross_section_alignment's only name is
    /// E_MEMBER_CROSS_SECTION_ALIGNMENT_FREE.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_cross_section_alignment {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the cantilevers type placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_curved_member_cantilevers_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the deflection check direction placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_deflection_check_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is a placeholder; surface_deflection_check_displacement_reference holds three names for
    /// a similar suffix, but it is a separate type.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_deflection_check_displacement_reference {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the grain alignment placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_grain_alignment {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the rib surface roughness placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_member_rib_surface_roughness_classification {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the result beam placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_result_beam_integrate_stresses_and_forces {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the rotation plane placeholder, UNKNOWN like member_rotation_plane_type.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_rotation_plane_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds UNKNOWN, unlike member_rotation_specification_type, whose only name is
    /// MEMBER_ROTATION_RELATIVE_TO_HELP_SURFACE.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_rotation_specification_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the rotation surface plane placeholder, the last of the twelve member_model enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_model_rotation_surface_plane_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Five member_set_representative_member_set_model enums begin here, all placeholders; their
    /// deflection_check pair matches the member_model pair in suffix only.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_span_position_definition_format_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the reference_type half of the member_set_model items pair.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_concrete_longitudinal_reinforcement_items_span_position_reference_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the deflection check direction placeholder for the member_set_model group.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_deflection_check_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the displacement reference placeholder for the member_set_model group.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_deflection_check_displacement_reference {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN, whereas member_set_set_type below lists SET_TYPE_CONTINUOUS and
    /// SET_TYPE_GROUP.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_representative_member_set_model_set_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// SET_TYPE_CONTINUOUS at 0 is the default and SET_TYPE_GROUP is 1.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_set_set_type {
        
        SET_TYPE_CONTINUOUS,
        
        SET_TYPE_GROUP,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum member_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum mesh_element_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum model_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// There are six names. Unlike the line, member set and opening load directions, the global
    /// names here have no _PROJECTED or _TRUE suffix, so LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U
    /// is the whole name at 0 and LOCAL_Z is 5.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_load_load_direction {
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W,
        
        LOAD_DIRECTION_LOCAL_X,
        
        LOAD_DIRECTION_LOCAL_Y,
        
        LOAD_DIRECTION_LOCAL_Z,
    }
    
    /// <summary>
    /// LOAD_TYPE_COMPONENTS at 0 is the default, followed by FORCE at 1, MASS at 2 and MOMENT at 3.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_load_load_type {
        
        LOAD_TYPE_COMPONENTS,
        
        LOAD_TYPE_FORCE,
        
        LOAD_TYPE_MASS,
        
        LOAD_TYPE_MOMENT,
    }
    
    /// <summary>
    /// LENGTH_ARRANGEMENT_COMBINED is 0, GRADUALLY is 1 and RADIAL is 2, so the default is
    /// COMBINED.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_mesh_refinement_circular_length_arrangement {
        
        LENGTH_ARRANGEMENT_COMBINED,
        
        LENGTH_ARRANGEMENT_GRADUALLY,
        
        LENGTH_ARRANGEMENT_RADIAL,
    }
    
    /// <summary>
    /// TYPE_CIRCULAR is at 0 and TYPE_RECTANGULAR at 1.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_mesh_refinement_type {
        
        TYPE_CIRCULAR,
        
        TYPE_RECTANGULAR,
    }
    
    /// <summary>
    /// Holds only UNKNOWN, matching line_release_release_location.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_release_location {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Seven nodal_release_type enums from here hold only UNKNOWN, unlike the nodal_support
    /// nonlinearity enums, which carry the thirteen names.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_axial_release_n_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the vy axial release placeholder for nodal release types.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_axial_release_vy_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the vz axial release placeholder for nodal release types.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_axial_release_vz_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the local axis system object type placeholder; object_types is not related to it.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_local_axis_system_object_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the mt moment release placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_moment_release_mt_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the my moment release placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_moment_release_my_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the mz moment release placeholder, the last nodal_release_type enum.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_release_type_moment_release_mz_nonlinearity {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// There are six names, one for each ordering of X, Y and Z, sorted so that SEQUENCE_XYZ is 0
    /// and SEQUENCE_ZYX is 5.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_axes_sequence {
        
        SEQUENCE_XYZ,
        
        SEQUENCE_XZY,
        
        SEQUENCE_YXZ,
        
        SEQUENCE_YZX,
        
        SEQUENCE_ZXY,
        
        SEQUENCE_ZYX,
    }
    
    /// <summary>
    /// AXIS_X is 0, AXIS_Y 1 and AXIS_Z 2. The second-axis enum below repeats them as a separate
    /// type, and surface_input_axes_axis has only AXIS_X and AXIS_Y.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_directed_to_node_first_axis {
        
        AXIS_X,
        
        AXIS_Y,
        
        AXIS_Z,
    }
    
    /// <summary>
    /// This has the same three names and values as the first-axis enum above.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_directed_to_node_second_axis {
        
        AXIS_X,
        
        AXIS_Y,
        
        AXIS_Z,
    }
    
    /// <summary>
    /// The six nodal_support nonlinearity enums repeat the thirteen-name list from line_hinge, with
    /// NONLINEARITY_TYPE_NONE at 10 and DIAGRAM at 0 as the default.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_rotational_restraint_x_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the y restraint list, identical to x.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_rotational_restraint_y_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the z restraint list, the last rotational_restraint enum.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_rotational_restraint_z_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// There are five names: DIRECTION_TYPE_DIRECTED_TO_NODE is 0 and
    /// DIRECTION_TYPE_ROTATED_VIA_3_ANGLES is 4.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_specific_direction_type {
        
        DIRECTION_TYPE_DIRECTED_TO_NODE,
        
        DIRECTION_TYPE_PARALLEL_TO_CS_OF_LINE,
        
        DIRECTION_TYPE_PARALLEL_TO_CS_OF_MEMBER,
        
        DIRECTION_TYPE_PARALLEL_TO_TWO_NODES,
        
        DIRECTION_TYPE_ROTATED_VIA_3_ANGLES,
    }
    
    /// <summary>
    /// This is the nodal_support x spring list, with the same thirteen names at the same values.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_spring_x_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the y spring list.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_spring_y_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// This is the z spring list, the last of the sixteen enums sharing the thirteen names.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum nodal_support_spring_z_nonlinearity {
        
        NONLINEARITY_TYPE_DIAGRAM,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_ALL_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_NEGATIVE,
        
        NONLINEARITY_TYPE_FAILURE_IF_POSITIVE,
        
        NONLINEARITY_TYPE_FORCE_MOMENT_DIAGRAM,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_1_PLUS_2,
        
        NONLINEARITY_TYPE_FRICTION_DIRECTION_2,
        
        NONLINEARITY_TYPE_NONE,
        
        NONLINEARITY_TYPE_PARTIAL_ACTIVITY,
        
        NONLINEARITY_TYPE_STIFFNESS_DIAGRAM,
    }
    
    /// <summary>
    /// There are 96 names in two blocks of 48: E_OBJECT_TYPE_ names at 0 to 47, then MODEL_OBJECT_
    /// names at 48 to 95. get_all_object_numbers takes one of these, so the block a caller picks
    /// decides the text sent. An unset object_types holds E_OBJECT_TYPE_CROSS_SECTION.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum object_types {
        
        /// <summary>
        /// This is value 0. Within each block, ordinal order puts SURFACES_CONTACT before
        /// SURFACE_ECCENTRICITY, because S sorts before the underscore.
        /// </summary>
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
        
        /// <summary>
        /// E_OBJECT_TYPE_MATERIAL, at 15, has no MODEL_OBJECT_MATERIAL partner; the second block
        /// instead starts with MODEL_OBJECT_BASIC_MATERIAL. Apart from that, both blocks list the
        /// same suffixes.
        /// </summary>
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
        
        /// <summary>
        /// No fixed offset converts between the blocks. E_OBJECT_TYPE_CROSS_SECTION (0) pairs by
        /// suffix with MODEL_OBJECT_CROSS_SECTION (49), but E_OBJECT_TYPE_MEMBER (16) pairs with
        /// MODEL_OBJECT_MEMBER (64), because BASIC_MATERIAL sits at 48.
        /// </summary>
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
    
    /// <summary>
    /// There are seven names. The six global _PROJECTED and _TRUE names at 0 to 5 match
    /// line_load_load_direction, then LOAD_DIRECTION_LOCAL_Z is at 6, where line_load has LOCAL_X.
    /// An integer cast between the two therefore turns 6 into LOCAL_X.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum opening_load_load_direction {
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_X_OR_USER_DEFINED_U_TRUE,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_Y_OR_USER_DEFINED_V_TRUE,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W_PROJECTED,
        
        LOAD_DIRECTION_GLOBAL_Z_OR_USER_DEFINED_W_TRUE,
        
        LOAD_DIRECTION_LOCAL_Z,
    }
    
    /// <summary>
    /// LOAD_DISTRIBUTION_LINEAR_TRAPEZOIDAL is at 0 and UNIFORM_TRAPEZOIDAL at 1.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum opening_load_load_distribution {
        
        LOAD_DISTRIBUTION_LINEAR_TRAPEZOIDAL,
        
        LOAD_DISTRIBUTION_UNIFORM_TRAPEZOIDAL,
    }
    
    /// <summary>
    /// The single member LOAD_TYPE_FORCE is at 0; it shares its name but not its value with
    /// LOAD_TYPE_FORCE in member_set_load_load_type, which is 4.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum opening_load_load_type {
        
        LOAD_TYPE_FORCE,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum operator_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum plausibility_check_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// TYPE_DIAPHRAGM is 0, TYPE_LINE_TO_LINE 1 and TYPE_LINE_TO_SURFACE 2.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum rigid_link_type {
        
        TYPE_DIAPHRAGM,
        
        TYPE_LINE_TO_LINE,
        
        TYPE_LINE_TO_SURFACE,
    }
    
    /// <summary>
    /// The four solid_load enums from here hold only UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_gas_behaviour {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the solid load direction placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_load_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the solid load distribution placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_load_distribution {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the solid load type placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_load_load_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum solid_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum spectral_analysis_envelope {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum static_analysis_settings_analysis_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// There are three names: the _DEFORMED_USER_DEFINED_REFERENCE_PLANE name is 0 and so the
    /// default, and _UNDEFORMED_SYSTEM is 2.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_deflection_check_displacement_reference {
        
        DEFLECTION_CHECK_DISPLACEMENT_REFERENCE_DEFORMED_USER_DEFINED_REFERENCE_PLANE,
        
        DEFLECTION_CHECK_DISPLACEMENT_REFERENCE_PARALLEL_SURFACE,
        
        DEFLECTION_CHECK_DISPLACEMENT_REFERENCE_UNDEFORMED_SYSTEM,
    }
    
    /// <summary>
    /// BY_MAXIMUM_BOUNDARY_LINE is 0, BY_MINIMUM_BOUNDARY_LINE 1 and MANUALLY 2.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_deflection_check_reference_length_z_definition_type {
        
        DEFLECTION_CHECK_REFERENCE_LENGTH_DEFINITION_TYPE_BY_MAXIMUM_BOUNDARY_LINE,
        
        DEFLECTION_CHECK_REFERENCE_LENGTH_DEFINITION_TYPE_BY_MINIMUM_BOUNDARY_LINE,
        
        DEFLECTION_CHECK_REFERENCE_LENGTH_DEFINITION_TYPE_MANUALLY,
    }
    
    /// <summary>
    /// DEFLECTION_CHECK_SURFACE_TYPE_CANTILEVER is at 0 and DOUBLE_SUPPORTED at 1.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_deflection_check_surface_type {
        
        DEFLECTION_CHECK_SURFACE_TYPE_CANTILEVER,
        
        DEFLECTION_CHECK_SURFACE_TYPE_DOUBLE_SUPPORTED,
    }
    
    /// <summary>
    /// Holds only UNKNOWN at 0.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_eccentricity_thickness_alignment {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// GEOMETRY_NURBS at 0 is the default rather than GEOMETRY_PLANE, which is 2.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_geometry {
        
        GEOMETRY_NURBS,
        
        GEOMETRY_PIPE,
        
        GEOMETRY_PLANE,
        
        GEOMETRY_QUADRANGLE,
        
        GEOMETRY_ROTATED,
    }
    
    /// <summary>
    /// Only AXIS_X and AXIS_Y are defined, at 0 and 1; there is no AXIS_Z as in the nodal_support
    /// axis enums.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_input_axes_axis {
        
        AXIS_X,
        
        AXIS_Y,
    }
    
    /// <summary>
    /// There are four names, from the ANGULAR_ROTATION name at 0 to PARALLEL_TO_LINES at 3.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_input_axes_rotation_specification_type {
        
        INPUT_AXES_ROTATION_SPECIFICATION_TYPE_ANGULAR_ROTATION,
        
        INPUT_AXES_ROTATION_SPECIFICATION_TYPE_DIRECT_TO_POINT,
        
        INPUT_AXES_ROTATION_SPECIFICATION_TYPE_PARALLEL_TO_COORDINATE_SYSTEM,
        
        INPUT_AXES_ROTATION_SPECIFICATION_TYPE_PARALLEL_TO_LINES,
    }
    
    /// <summary>
    /// Six surface_load enums from here hold only UNKNOWN.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_axis_definition_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the form finding calculation method placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_form_finding_calculation_method {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the form finding definition placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_form_finding_definition {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the surface load direction placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_load_direction {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the surface load distribution placeholder.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_load_distribution {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// This is the surface load type placeholder, the last of the six.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_load_type {
        
        UNKNOWN,
    }
    
    /// <summary>
    /// LOAD_TRANSFER_DIRECTION_IN_BOTH is 0, IN_X 1 and IN_Y 2, so the default is IN_BOTH.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_load_transfer_direction {
        
        LOAD_TRANSFER_DIRECTION_IN_BOTH,
        
        LOAD_TRANSFER_DIRECTION_IN_X,
        
        LOAD_TRANSFER_DIRECTION_IN_Y,
    }
    
    /// <summary>
    /// There are six names, shared with the v-direction enum below at the same values. NONE is 3
    /// and ZERO is 5, so an unset field reads AVERAGING_OF_MX_MXY_VX_NX_NXY, not NONE.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_adjustment_type_in_direction_u {
        
        AVERAGING_OF_MX_MXY_VX_NX_NXY,
        
        AVERAGING_OF_MY_MXY_VY_NY_NXY,
        
        CONTACT_STRESS_AREA,
        
        NONE,
        
        USER_DEFINED,
        
        ZERO,
    }
    
    /// <summary>
    /// Because the lists agree, an integer cast between the u and v enums keeps the name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_adjustment_type_in_direction_v {
        
        AVERAGING_OF_MX_MXY_VX_NX_NXY,
        
        AVERAGING_OF_MY_MXY_VY_NY_NXY,
        
        CONTACT_STRESS_AREA,
        
        NONE,
        
        USER_DEFINED,
        
        ZERO,
    }
    
    /// <summary>
    /// GLOBAL_IN_X is 0, through GLOBAL_IN_Z at 2, then PERPENDICULAR at 3 and VECTOR at 4.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_projection_in_direction_type {
        
        GLOBAL_IN_X,
        
        GLOBAL_IN_Y,
        
        GLOBAL_IN_Z,
        
        PERPENDICULAR,
        
        VECTOR,
    }
    
    /// <summary>
    /// SHAPE_CIRCLE is 0, SHAPE_ELLIPSE 1, SHAPE_POLYGON 2 and SHAPE_RECTANGLE 3.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_results_adjustment_shape {
        
        SHAPE_CIRCLE,
        
        SHAPE_ELLIPSE,
        
        SHAPE_POLYGON,
        
        SHAPE_RECTANGLE,
    }
    
    /// <summary>
    /// Of the three names, the first two match surface_support_positive_nonlinearity_type at 0 and
    /// 1. The third ends in SIGMA_Z_MINUS here and SIGMA_Z_PLUS there, so names agree only up to
    /// value 1.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_support_negative_nonlinearity_type {
        
        NONLINEARITY_DEFINITION_TYPE_BASIC_UNDIRECTIONAL_ACTION,
        
        NONLINEARITY_DEFINITION_TYPE_FRICTION_PLANE_XY,
        
        NONLINEARITY_DEFINITION_TYPE_YIELDING_CONTACT_STRESS_SIGMA_Z_MINUS,
    }
    
    /// <summary>
    /// NONLINEARITY_NONE is 2, the last value; the default at 0 is
    /// NONLINEARITY_FAILURE_IF_NEGATIVE_CONTACT_STRESS_Z.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_support_nonlinearity {
        
        NONLINEARITY_FAILURE_IF_NEGATIVE_CONTACT_STRESS_Z,
        
        NONLINEARITY_FAILURE_IF_POSITIVE_CONTACT_STRESS_Z,
        
        NONLINEARITY_NONE,
    }
    
    /// <summary>
    /// This is the positive-side partner of the negative enum above; only its value 2 differs in
    /// name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_support_positive_nonlinearity_type {
        
        NONLINEARITY_DEFINITION_TYPE_BASIC_UNDIRECTIONAL_ACTION,
        
        NONLINEARITY_DEFINITION_TYPE_FRICTION_PLANE_XY,
        
        NONLINEARITY_DEFINITION_TYPE_YIELDING_CONTACT_STRESS_SIGMA_Z_PLUS,
    }
    
    /// <summary>
    /// There are twelve names: ten TYPE_ names in ordinal order at 0 to 9, then
    /// E_SURFACE_TYPE_STANDARD at 10 and SURFACE_TYPE_STANDARD at 11, outside that order.
    /// TYPE_FLOOR is the default, and TYPE_STANDARD is 7.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surface_type {
        
        TYPE_FLOOR,
        
        TYPE_FLOOR_DIAPHRAGM,
        
        TYPE_FLOOR_SEMIRIGID,
        
        TYPE_GROUNDWATER,
        
        TYPE_LOAD_TRANSFER,
        
        TYPE_MEMBRANE,
        
        TYPE_RIGID,
        
        TYPE_STANDARD,
        
        TYPE_WITHOUT_MEMBRANE_TENSION,
        
        TYPE_WITHOUT_THICKNESS,
        
        /// <summary>
        /// Existing integers stay put only if new names go after SURFACE_TYPE_STANDARD; inserting
        /// among the TYPE_ names would move this one off 10. XML output is unaffected either way.
        /// </summary>
        E_SURFACE_TYPE_STANDARD,
        
        SURFACE_TYPE_STANDARD,
    }
    
    /// <summary>
    /// FRICTION_COEFFICIENT is 0 and LIMIT_STRESS 1, the same names and values as
    /// surfaces_contact_type_rigid_friction_type, though the two types stay separate.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_elastic_friction_type {
        
        FRICTION_COEFFICIENT,
        
        LIMIT_STRESS,
    }
    
    /// <summary>
    /// There are five names. FULL_FORCE_TRANSMISSION is 3 here but 2 in the perpendicular enum
    /// below, so an integer cast between the two changes the name.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_parallel_to_surface {
        
        ELASTIC_FRICTION,
        
        ELASTIC_SURFACE,
        
        FAILURE_IF_CONTACT_PERPENDICULAR_TO_SURFACES_FAILED,
        
        FULL_FORCE_TRANSMISSION,
        
        RIGID_FRICTION,
    }
    
    /// <summary>
    /// FAILURE_UNDER_COMPRESSION at 0 is the default, and FULL_FORCE_TRANSMISSION is 2.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_perpendicular_to_surface {
        
        FAILURE_UNDER_COMPRESSION,
        
        FAILURE_UNDER_TENSION,
        
        FULL_FORCE_TRANSMISSION,
    }
    
    /// <summary>
    /// This matches the elastic friction enum name for name and value.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum surfaces_contact_type_rigid_friction_type {
        
        FRICTION_COEFFICIENT,
        
        LIMIT_STRESS,
    }
    
    /// <summary>
    /// There are five names. The two IN_SMALL names sort first because S comes before X, Y and Z,
    /// so THICKNESS_DIRECTION_IN_X is 2 and IN_Z is 4.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_direction {
        
        THICKNESS_DIRECTION_IN_SMALL_X,
        
        THICKNESS_DIRECTION_IN_SMALL_Y,
        
        THICKNESS_DIRECTION_IN_X,
        
        THICKNESS_DIRECTION_IN_Y,
        
        THICKNESS_DIRECTION_IN_Z,
    }
    
    /// <summary>
    /// There are nine names. TYPE_UNIFORM is 4, so an unset field reads TYPE_LAYERS at 0, and the
    /// four TYPE_VARIABLE names take 5 to 8.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_type {
        
        TYPE_LAYERS,
        
        TYPE_SHAPE_ORTHOTROPY,
        
        TYPE_STIFFNESS_MATRIX,
        
        TYPE_THICKNESS_PHASE,
        
        TYPE_UNIFORM,
        
        TYPE_VARIABLE_CIRCLE,
        
        TYPE_VARIABLE_FOUR_SURFACE_CORNERS,
        
        TYPE_VARIABLE_THREE_NODES,
        
        TYPE_VARIABLE_TWO_NODES_AND_DIRECTION,
    }
}
