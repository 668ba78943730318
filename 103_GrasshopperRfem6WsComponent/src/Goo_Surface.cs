/*
 * Holds one surface entry from the Zennefen.WS.Rfem6.Model namespace as a Grasshopper data item,
 * together with a Grasshopper surface object in the surface field. The other values are numbered
 * references (boundary lines, integrated nodes, lines and openings, excluded members), input-axis
 * settings, mesh and design settings, deflection-check settings and timber settings, each with a
 * Specified flag beside it. Duplicate copies every value and flag into a new item, sharing the
 * arrays and the surface object. CastTo exposes only the surface number to integer requests.
 * Because IsValid is constant, checking the contents falls to the code that fills or reads the
 * item.
 */
using Grasshopper.Kernel.Types;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Surface : GH_Goo<object>, IRfemGoo
    {
        /// <summary>
        /// A reference-type wrapper kept next to the model data. It may be null, and Duplicate
        /// shares it rather than cloning it.
        /// </summary>
        public GH_Surface surface { get; set; }
        public int no { get; set; }
        /// <summary>
        /// Stored as int, not double, so it holds a whole number. The same holds for eccentricity,
        /// mesh_refinement and the configuration and timber fields below.
        /// </summary>
        public int thickness { get; set; }
        /// <summary>
        /// The int arrays may be null or empty. Nothing here checks them against each other or
        /// against their Specified flags.
        /// </summary>
        public int[] boundary_lines { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_geometry geometry { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_type type { get; set; }
        public int eccentricity { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_load_transfer_direction load_transfer_direction { get; set; }
        public int[] excluded_members { get; set; }
        public int[] excluded_parallel_to_members { get; set; }
        public bool auto_detection_of_integrated_objects { get; set; }
        public int[] integrated_nodes { get; set; }
        public int[] integrated_lines { get; set; }
        public int[] integrated_openings { get; set; }
        /// <summary>
        /// This flag and the four input_axes values after it are independent properties. The class
        /// does not clear or ignore the axis values when this is false.
        /// </summary>
        public bool has_input_axes_rotation { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_input_axes_rotation_specification_type input_axes_rotation_specification_type { get; set; }
        public double input_axes_angular_rotation { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_input_axes_axis input_axes_axis { get; set; }
        public int[] input_axes_lines { get; set; }
        public bool reversed_normal { get; set; }
        public int mesh_refinement { get; set; }
        public int[] quadrangle_corner_nodes { get; set; }
        public string comment { get; set; }
        public int stress_analysis_configuration { get; set; }
        public int surface_timber_design_uls_configuration { get; set; }
        public int surface_timber_design_sls_configuration { get; set; }
        public int surface_timber_design_fr_configuration { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_deflection_check_surface_type deflection_check_surface_type { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_deflection_check_displacement_reference deflection_check_displacement_reference { get; set; }
        public double deflection_check_reference_length_z { get; set; }
        public Zennefen.WS.Rfem6.Model.surface_deflection_check_reference_length_z_definition_type deflection_check_reference_length_z_definition_type { get; set; }
        public int timber_service_class { get; set; }
        public int timber_service_conditions { get; set; }
        public int timber_moisture_class { get; set; }
        /// <summary>
        /// The flags begin here and follow the value order above, one per value, including
        /// surfaceSpecified for the surface object. Every flag defaults to false.
        /// </summary>
        public bool surfaceSpecified { get; set; }
        public bool noSpecified { get; set; }
        public bool thicknessSpecified { get; set; }
        public bool boundary_linesSpecified { get; set; }
        public bool geometrySpecified { get; set; }
        public bool typeSpecified { get; set; }
        public bool eccentricitySpecified { get; set; }
        public bool load_transfer_directionSpecified { get; set; }
        public bool excluded_membersSpecified { get; set; }
        public bool excluded_parallel_to_membersSpecified { get; set; }
        public bool auto_detection_of_integrated_objectsSpecified { get; set; }
        public bool integrated_nodesSpecified { get; set; }
        public bool integrated_linesSpecified { get; set; }
        public bool integrated_openingsSpecified { get; set; }
        public bool has_input_axes_rotationSpecified { get; set; }
        public bool input_axes_rotation_specification_typeSpecified { get; set; }
        public bool input_axes_angular_rotationSpecified { get; set; }
        public bool input_axes_axisSpecified { get; set; }
        public bool input_axes_linesSpecified { get; set; }
        public bool reversed_normalSpecified { get; set; }
        public bool mesh_refinementSpecified { get; set; }
        public bool quadrangle_corner_nodesSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public bool stress_analysis_configurationSpecified { get; set; }
        public bool surface_timber_design_uls_configurationSpecified { get; set; }
        public bool surface_timber_design_sls_configurationSpecified { get; set; }
        public bool surface_timber_design_fr_configurationSpecified { get; set; }
        public bool deflection_check_surface_typeSpecified { get; set; }
        public bool deflection_check_displacement_referenceSpecified { get; set; }
        public bool deflection_check_reference_length_zSpecified { get; set; }
        public bool deflection_check_reference_length_z_definition_typeSpecified { get; set; }
        public bool timber_service_classSpecified { get; set; }
        public bool timber_service_conditionsSpecified { get; set; }
        public bool timber_moisture_classSpecified { get; set; }

        /// <summary>
        /// TypeName and TypeDescription are constant strings, identical for every surface item
        /// whatever its number or contents.
        /// </summary>
        public override string TypeName
        {
            get { return "RFEM Surface"; }
        }
        public override string TypeDescription
        {
            get { return "Generated RFEM Surface"; }
        }
        /// <summary>
        /// Always true, even when surface is null or boundary_lines is empty, and IsValidWhyNot is
        /// always empty to match.
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }
        public override string IsValidWhyNot
        {
            get { return String.Empty; }
        }


        public override IGH_Goo Duplicate()
        {
            // Shallow copy: the eight int arrays and the GH_Surface keep the same references, so
            // changing boundary_lines[0] on the copy also changes the original. The int, double
            // and bool values are copied by value, and the comment string is immutable.
            return new Goo_Surface()
            {
                surface = this.surface,
                surfaceSpecified = this.surfaceSpecified,
                no = this.no,
                noSpecified = this.noSpecified,
                thickness = this.thickness,
                thicknessSpecified = this.thicknessSpecified,
                boundary_lines = this.boundary_lines,
                boundary_linesSpecified = this.boundary_linesSpecified,
                geometry = this.geometry,
                geometrySpecified = this.geometrySpecified,
                type = this.type,
                typeSpecified = this.typeSpecified,
                eccentricity = this.eccentricity,
                eccentricitySpecified = this.eccentricitySpecified,
                load_transfer_direction = this.load_transfer_direction,
                load_transfer_directionSpecified = this.load_transfer_directionSpecified,
                excluded_members = this.excluded_members,
                excluded_membersSpecified = this.excluded_membersSpecified,
                excluded_parallel_to_members = this.excluded_parallel_to_members,
                excluded_parallel_to_membersSpecified = this.excluded_parallel_to_membersSpecified,
                auto_detection_of_integrated_objects = this.auto_detection_of_integrated_objects,
                auto_detection_of_integrated_objectsSpecified = this.auto_detection_of_integrated_objectsSpecified,
                integrated_nodes = this.integrated_nodes,
                integrated_nodesSpecified = this.integrated_nodesSpecified,
                integrated_lines = this.integrated_lines,
                integrated_linesSpecified = this.integrated_linesSpecified,
                integrated_openings = this.integrated_openings,
                integrated_openingsSpecified = this.integrated_openingsSpecified,
                has_input_axes_rotation = this.has_input_axes_rotation,
                has_input_axes_rotationSpecified = this.has_input_axes_rotationSpecified,
                input_axes_rotation_specification_type = this.input_axes_rotation_specification_type,
                input_axes_rotation_specification_typeSpecified = this.input_axes_rotation_specification_typeSpecified,
                input_axes_angular_rotation = this.input_axes_angular_rotation,
                input_axes_angular_rotationSpecified = this.input_axes_angular_rotationSpecified,
                input_axes_axis = this.input_axes_axis,
                input_axes_axisSpecified = this.input_axes_axisSpecified,
                input_axes_lines = this.input_axes_lines,
                input_axes_linesSpecified = this.input_axes_linesSpecified,
                reversed_normal = this.reversed_normal,
                reversed_normalSpecified = this.reversed_normalSpecified,
                mesh_refinement = this.mesh_refinement,
                mesh_refinementSpecified = this.mesh_refinementSpecified,
                quadrangle_corner_nodes = this.quadrangle_corner_nodes,
                quadrangle_corner_nodesSpecified = this.quadrangle_corner_nodesSpecified,
                comment = this.comment,
                commentSpecified = this.commentSpecified,
                stress_analysis_configuration = this.stress_analysis_configuration,
                stress_analysis_configurationSpecified = this.stress_analysis_configurationSpecified,
                surface_timber_design_uls_configuration = this.surface_timber_design_uls_configuration,
                surface_timber_design_uls_configurationSpecified = this.surface_timber_design_uls_configurationSpecified,
                surface_timber_design_sls_configuration = this.surface_timber_design_sls_configuration,
                surface_timber_design_sls_configurationSpecified = this.surface_timber_design_sls_configurationSpecified,
                surface_timber_design_fr_configuration = this.surface_timber_design_fr_configuration,
                surface_timber_design_fr_configurationSpecified = this.surface_timber_design_fr_configurationSpecified,
                deflection_check_surface_type = this.deflection_check_surface_type,
                deflection_check_surface_typeSpecified = this.deflection_check_surface_typeSpecified,
                deflection_check_displacement_reference = this.deflection_check_displacement_reference,
                deflection_check_displacement_referenceSpecified = this.deflection_check_displacement_referenceSpecified,
                deflection_check_reference_length_z = this.deflection_check_reference_length_z,
                deflection_check_reference_length_zSpecified = this.deflection_check_reference_length_zSpecified,
                deflection_check_reference_length_z_definition_type = this.deflection_check_reference_length_z_definition_type,
                deflection_check_reference_length_z_definition_typeSpecified = this.deflection_check_reference_length_z_definition_typeSpecified,
                timber_service_class = this.timber_service_class,
                timber_service_classSpecified = this.timber_service_classSpecified,
                timber_service_conditions = this.timber_service_conditions,
                timber_service_conditionsSpecified = this.timber_service_conditionsSpecified,
                timber_moisture_class = this.timber_moisture_class,
                timber_moisture_classSpecified = this.timber_moisture_classSpecified,
            };

        }

        /// <summary>
        /// Casting goes by surface number only. The object in surface is never offered, so a
        /// request for GH_Surface, like any type other than int and GH_Integer, returns false here.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // Both checks compare exact types, so a request for double or for any other type does
            // not match.
            if (typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                // no is boxed into an object first, so a single cast below serves both target
                // types.
                object value = no;
                if (typeof(Q) == typeof(GH_Integer))
                {
                    // For GH_Integer, the boxed int is swapped for a wrapper, so no = 4 becomes
                    // new GH_Integer(4).
                    value = new GH_Integer(no);
                }

                // The (Q) cast from object unboxes the int when Q is int and passes the reference
                // through when Q is GH_Integer. It cannot fail, because value's type was chosen to
                // match Q.
                target = (Q)value;
                return true;
            }
            // On this path target keeps whatever it held before the call.
            return false;
        }

        /// <summary>
        /// The same fixed text for every surface. It omits the number, so two different surfaces
        /// print identically.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Surface";
        }

    }
}
