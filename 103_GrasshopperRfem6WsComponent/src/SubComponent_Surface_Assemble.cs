/*
 * Defines the "Assemble" evaluation unit, which builds an RFEM surface object from Grasshopper
 * inputs. It registers one surface geometry input and 33 integer, number, boolean and text inputs,
 * all made optional, attaches enum value lists to eight of them, and groups them into two
 * extendable menus. It declares a single generic "Surface" output. PerformAutomaticRead looks up
 * each input except the geometry by its registered name, copies the value into a Goo_Surface and
 * records in a matching *Specified flag whether the input delivered data. Inputs are addressed by
 * position (enum lists, menus) and by name (reads), so SetInput and PerformAutomaticRead must be
 * changed together.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using Rhino.Geometry;

using Parametric_FEM_Toolbox.UIWidgets;

using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// The host component discovers this sub-component through the overrides below; it holds no
    /// state of its own.
    /// </summary>
    public class SubComponent_Surface_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {

        /// <summary>
        /// name() is passed as the evaluation unit's name in registerEvaluationUnits, so changing
        /// this string changes the registered unit's identity.
        /// </summary>
        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The unit's name and display name both come from the overrides above, and "Assemble
            // Surface." is its description text.
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Surface.", null);

            unitManager.RegisterUnit(unit);
            // Inputs and outputs are added to the same unit object that was just handed to the
            // manager.
            SetInput(unit);
            SetOutput(unit);

        }

        public override void OnComponentLoaded()
        {
        }
        /// <summary>
        /// Registration order fixes each input's index: 0 GH Surface, 1 Surface No., 2 Thickness
        /// No., 3 Boundary Lines No., up to 33 Timber Moisture Class No. The EnumInput and menu
        /// calls at the end depend on these positions.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Index 0 is the only geometry input, and PerformAutomaticRead does not read it; per
            // its description, Boundary Lines No. is the alternative way to describe the outline.
            unit.RegisterInputParam(new Param_Surface(), "GH Surface", "GH Surface", "", GH_ParamAccess.item);
                // optional
                unit.RegisterInputParam(new Param_Integer(), "Surface No.", "No.", "Optional index number", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Thickness No.", "Thickness No.", "Thickness index number", GH_ParamAccess.item);
                // List access, so one input can carry any number of line indices; the same holds
                // for every GH_ParamAccess.list input below.
                unit.RegisterInputParam(new Param_Integer(), "Boundary Lines No.", "Lines No.", "Index numbers of boundary lines as alternative to GH Surface-Input", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Integer(), "Geometry Type", "Geo-Type", "Optional geometry type input (Value List)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Stiffness Type", "Stiff-Type", "Optional stiffness type input (Value List)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Eccentricity ez", "ez", "Optional index number of surface eccentricity type", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Load Distribution", "L-Dis", "Optional input for \"Load Transfer\" surfaces", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Excluded Members No.", "Excl Mem No.", "Optional input for \"Load Transfer\" surfaces - Member index numbers to load should not be applied on", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Integer(), "Excluded parellel Members No.", "Excl-para Mem No.", "Optional input for \"Load Transfer\" surfaces - Member index numbers to load should not be applied on (parallel to those)", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Boolean(), "Automatic Objectdetection", "Auto-Detect", "Optional setting for turning auto detection of integrated objects on/off (Boolean Toggle)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Nodes No.", "Nodes No.", "Optional input for manual integration of objects into the surface", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Integer(), "Lines No.", "Lines No.", "Optional input for manual integration of objects into the surface", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Integer(), "Openings No.", "Opening No.", "Optional input for manual integration of objects into the surface", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Boolean(), "Specific Axes", "Axes", "Optional input for modification of local axis system of the surface (Boolean Toggle)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Category", "Category", "Optional input for choosing the type of rotation for the local axis system (ValueList). Only Angle and parallel to line supported.", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Number(), "Angular Rotation", "Angle", "Optional input for defining the rotation angle of the local axis system (rad)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Axis", "Axis", "Optional input for defining the axis of the local coordinate system that shold be parallel to the defined line (ValueList)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Axis line No.", "Line No.", "Optional input for defining the line index number", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_Boolean(), "Rotated z-Axis", "z-Axis", "Optional setting for mirroring the local z-axis (Boolean Toggle)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Mesh Refinement", "Mesh", "Optional input for definition of mesh refinements from surface mesh refinement component", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Quad-Corner Nodes No.", "Quad Nodes No.", "Optional setting for defining the 4 corner nodes index numbers of a quadrangular surface", GH_ParamAccess.list);
                unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Stress-Strain Cfg No.", "Stress Cfg No.", "Optional index number of the stress strain analysis design add-on configuration", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber ULS Cfg No.", "T ULS Cfg No.", "Optional index number of the ULS configuration for the Timber Design", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber SLS Cfg No.", "T SLS Cfg No.", "Optional index number of the SLS configuration for the Timber Design", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber FR Cfg No.", "T FR Cfg No.", "Optional index number of the Fire configuration for the Timber Design", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber Deflection Surface Type", "T Surf. Type", "Optional input for defining the surface type for the deflection analysis for the timber design (ValueList)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber Deflection Displacement Reference", "T Displ. Ref.", "Optional input for defining the displacement reference for the deflection analysis for the timber design (ValueList)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Number(), "Timber Deflection Lz", "T Lz", "Optional input for defining the reference length Lz in [m] for the deflection analysis for the timber design - Only use in combination with \"Manually\" definition type", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber Deflection Definition Type", "T Def. Type", "Optional input for defining the definition type for the deflection analysis for the timber design (ValueList)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber Service Class No.", "T Serv. Cl. No.", "Optional index number of the service class type for the Timber Design (acc. EN 1995)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber Service Cond. No.", "T Serv. Co. No.", "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)", GH_ParamAccess.item);
                unit.RegisterInputParam(new Param_Integer(), "Timber Moisture Class No.", "T Moist. Cl. No.", "Optional index number of the moisture class type for the Timber Design (acc. SIA)", GH_ParamAccess.item);
                // The bracketed indices are positions in registration order: 4 Geometry Type, 5
                // Stiffness Type, 7 Load Distribution, 15 Category, 17 Axis, 27 Deflection Surface
                // Type, 28 Displacement Reference, 30 Definition Type. Inserting or removing an
                // input above any of them attaches the value list to the wrong input.
                unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_geometry));
                unit.Inputs[5].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_type));
                unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_load_transfer_direction));
                unit.Inputs[15].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_input_axes_rotation_specification_type));
                unit.Inputs[17].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_input_axes_axis));
                unit.Inputs[27].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_deflection_check_surface_type));
                unit.Inputs[28].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_deflection_check_displacement_reference));
                unit.Inputs[30].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_deflection_check_reference_length_z_definition_type));
            // This runs after every input is registered, because ForEach only reaches items
            // already in Inputs; all 34, including GH Surface, end up optional.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
            // The bounds 3 and 22 line up with Boundary Lines No. through Comment, so Surface No.
            // and Thickness No. at indices 1 and 2 fall outside this "More" group.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 3, 22, true, true);
            // The bounds 23 and 33 line up with Stress-Strain Cfg No. through Timber Moisture
            // Class No., the last registered input.
            UtilitiesHelper.SetExtendableMenu(unit, 1, "Design", 23, 33, true, true);
        }
        /// <summary>
        /// There is exactly one output, a generic object item named "Surface".
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // Register Output Params
            unit.RegisterOutputParam(new Param_GenericObject(), "Surface", "Surface", "RFEM Surface", GH_ParamAccess.item);
        }

        /// <summary>
        /// Fills gooObject in two passes. The first reads every optional input into a local and
        /// sets the matching *Specified flag from the bool that DA.GetData or DA.GetDataList
        /// returns. The second copies every local into its field. The string names must match the
        /// names registered in SetInput exactly, including the spelling "Excluded parellel Members
        /// No.".
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface gooObject)
        {
            // Zero is the starting value for every integer and enum slot, and it is what remains
            // when an input has no data.
            int location = 0;
            int surfaceNo_ = location;
            int thicknessNo_ = location;
            int geometryType_ = location;
            int stiffnessType_ = location;
            int eccentricityNo_ = location;
            int loadDistribution_ = location;
            int axesCategory_ = location;
            int axis_ = location;
            int meshRefinement_ = location;
            int stressConfigNo_ = location;
            int timberUlsConfigNo_ = location;
            int timberSlsConfigNo_ = location;
            int timberFrConfigNo_ = location;
            int deflectionSurfaceType_ = location;
            int displacementReference_ = location;
            int deflectionDefinitionType_ = location;
            int serviceClassNo_ = location;
            int serviceConditionsNo_ = location;
            int moistureClassNo_ = location;
            // Both doubles start at 0, so an unconnected Angular Rotation or Timber Deflection Lz
            // yields 0.0 with its Specified flag false.
            double angularRotation_ = 0;
            double referenceLengthZ_ = 0;
            // Boolean toggles default to false and the comment to an empty string when nothing is
            // connected.
            bool autoDetection_ = false;
            bool specificAxes_ = false;
            bool rotatedZAxis_ = false;
            string comment_ = string.Empty;
            // The lists start empty and are filled by GetDataList; an unconnected list input
            // leaves them empty, so the later ToArray calls give zero-length arrays rather than
            // null.
            List<int> boundaryLines_ = new List<int>();
            List<int> excludedMembers_ = new List<int>();
            List<int> excludedParallelMembers_ = new List<int>();
            List<int> integratedNodes_ = new List<int>();
            List<int> integratedLines_ = new List<int>();
            List<int> integratedOpenings_ = new List<int>();
            List<int> axisLines_ = new List<int>();
            List<int> quadCornerNodes_ = new List<int>();
            // Example: with Surface No. unconnected, GetData returns false, noSpecified becomes
            // false and surfaceNo_ stays 0; with 12 connected, noSpecified is true and surfaceNo_
            // is 12.
            gooObject.noSpecified = DA.GetData<int>("Surface No.", ref surfaceNo_);
            gooObject.thicknessSpecified = DA.GetData<int>("Thickness No.", ref thicknessNo_);
            // The boundary lines are read into a list, like every list input here, and are
            // converted to an array only in the copy pass below.
            gooObject.boundary_linesSpecified = DA.GetDataList<int>("Boundary Lines No.", boundaryLines_);
            gooObject.geometrySpecified = DA.GetData<int>("Geometry Type", ref geometryType_);
            gooObject.typeSpecified = DA.GetData<int>("Stiffness Type", ref stiffnessType_);
            gooObject.eccentricitySpecified = DA.GetData<int>("Eccentricity ez", ref eccentricityNo_);
            gooObject.load_transfer_directionSpecified = DA.GetData<int>("Load Distribution", ref loadDistribution_);
            gooObject.excluded_membersSpecified = DA.GetDataList<int>("Excluded Members No.", excludedMembers_);
            // This name must keep the misspelling used at registration, or the lookup no longer
            // matches the input.
            gooObject.excluded_parallel_to_membersSpecified = DA.GetDataList<int>("Excluded parellel Members No.", excludedParallelMembers_);
            gooObject.auto_detection_of_integrated_objectsSpecified = DA.GetData<bool>("Automatic Objectdetection", ref autoDetection_);
            gooObject.integrated_nodesSpecified = DA.GetDataList<int>("Nodes No.", integratedNodes_);
            gooObject.integrated_linesSpecified = DA.GetDataList<int>("Lines No.", integratedLines_);
            gooObject.integrated_openingsSpecified = DA.GetDataList<int>("Openings No.", integratedOpenings_);
            gooObject.has_input_axes_rotationSpecified = DA.GetData<bool>("Specific Axes", ref specificAxes_);
            gooObject.input_axes_rotation_specification_typeSpecified = DA.GetData<int>("Category", ref axesCategory_);
            // The angle is read as a double in radians, per the input description, and is stored
            // without conversion.
            gooObject.input_axes_angular_rotationSpecified = DA.GetData<double>("Angular Rotation", ref angularRotation_);
            gooObject.input_axes_axisSpecified = DA.GetData<int>("Axis", ref axis_);
            gooObject.input_axes_linesSpecified = DA.GetDataList<int>("Axis line No.", axisLines_);
            gooObject.reversed_normalSpecified = DA.GetData<bool>("Rotated z-Axis", ref rotatedZAxis_);
            gooObject.mesh_refinementSpecified = DA.GetData<int>("Mesh Refinement", ref meshRefinement_);
            gooObject.quadrangle_corner_nodesSpecified = DA.GetDataList<int>("Quad-Corner Nodes No.", quadCornerNodes_);
            // The comment uses GetData<string>, so an unconnected Comment leaves comment_ as the
            // empty string with commentSpecified false.
            gooObject.commentSpecified = DA.GetData<string>("Comment", ref comment_);
            gooObject.stress_analysis_configurationSpecified = DA.GetData<int>("Stress-Strain Cfg No.", ref stressConfigNo_);
            gooObject.surface_timber_design_uls_configurationSpecified = DA.GetData<int>("Timber ULS Cfg No.", ref timberUlsConfigNo_);
            gooObject.surface_timber_design_sls_configurationSpecified = DA.GetData<int>("Timber SLS Cfg No.", ref timberSlsConfigNo_);
            gooObject.surface_timber_design_fr_configurationSpecified = DA.GetData<int>("Timber FR Cfg No.", ref timberFrConfigNo_);
            gooObject.deflection_check_surface_typeSpecified = DA.GetData<int>("Timber Deflection Surface Type", ref deflectionSurfaceType_);
            gooObject.deflection_check_displacement_referenceSpecified = DA.GetData<int>("Timber Deflection Displacement Reference", ref displacementReference_);
            gooObject.deflection_check_reference_length_zSpecified = DA.GetData<double>("Timber Deflection Lz", ref referenceLengthZ_);
            gooObject.deflection_check_reference_length_z_definition_typeSpecified = DA.GetData<int>("Timber Deflection Definition Type", ref deflectionDefinitionType_);
            gooObject.timber_service_classSpecified = DA.GetData<int>("Timber Service Class No.", ref serviceClassNo_);
            gooObject.timber_service_conditionsSpecified = DA.GetData<int>("Timber Service Cond. No.", ref serviceConditionsNo_);
            gooObject.timber_moisture_classSpecified = DA.GetData<int>("Timber Moisture Class No.", ref moistureClassNo_);
            // The copy pass runs for every field, whether or not its input had data, so only the
            // *Specified flags set above distinguish a supplied 0, false or empty list from an
            // absent input.
            gooObject.no = surfaceNo_;
            gooObject.thickness = thicknessNo_;
            // ToArray copies the list into a new array, so later changes to boundaryLines_ would
            // not reach the surface object.
            gooObject.boundary_lines = boundaryLines_.ToArray();
            // Integers from value lists are cast directly to the enum. An absent input gives
            // (surface_geometry)0, and a C# cast does not check that an integer names a defined
            // member.
            gooObject.geometry = (surface_geometry)geometryType_;
            // The stiffness type comes from the value list registered at index 5 and follows the
            // same unchecked cast.
            gooObject.type = (surface_type)stiffnessType_;
            gooObject.eccentricity = eccentricityNo_;
            // The load distribution cast follows the same rule, using the value list registered at
            // index 7.
            gooObject.load_transfer_direction = (surface_load_transfer_direction)loadDistribution_;
            gooObject.excluded_members = excludedMembers_.ToArray();
            gooObject.excluded_parallel_to_members = excludedParallelMembers_.ToArray();
            gooObject.auto_detection_of_integrated_objects = autoDetection_;
            gooObject.integrated_nodes = integratedNodes_.ToArray();
            gooObject.integrated_lines = integratedLines_.ToArray();
            gooObject.integrated_openings = integratedOpenings_.ToArray();
            gooObject.has_input_axes_rotation = specificAxes_;
            // The Category input (index 15) is cast to the rotation specification enum, and the
            // Axis input (index 17) is handled the same way two lines below.
            gooObject.input_axes_rotation_specification_type = (surface_input_axes_rotation_specification_type)axesCategory_;
            gooObject.input_axes_angular_rotation = angularRotation_;
            gooObject.input_axes_axis = (surface_input_axes_axis)axis_;
            gooObject.input_axes_lines = axisLines_.ToArray();
            gooObject.reversed_normal = rotatedZAxis_;
            // The mesh refinement is kept as an integer number, not as an enum, even though its
            // description says it comes from a surface mesh refinement component.
            gooObject.mesh_refinement = meshRefinement_;
            gooObject.quadrangle_corner_nodes = quadCornerNodes_.ToArray();
            gooObject.comment = comment_;
            gooObject.stress_analysis_configuration = stressConfigNo_;
            gooObject.surface_timber_design_uls_configuration = timberUlsConfigNo_;
            gooObject.surface_timber_design_sls_configuration = timberSlsConfigNo_;
            gooObject.surface_timber_design_fr_configuration = timberFrConfigNo_;
            // The three deflection enums use the value lists registered at indices 27, 28 and 30,
            // and each falls back to its zero member when not supplied.
            gooObject.deflection_check_surface_type = (surface_deflection_check_surface_type)deflectionSurfaceType_;
            gooObject.deflection_check_displacement_reference = (surface_deflection_check_displacement_reference)displacementReference_;
            // Lz is passed through as given; its description says it is in metres and applies with
            // the "Manually" definition type.
            gooObject.deflection_check_reference_length_z = referenceLengthZ_;
            gooObject.deflection_check_reference_length_z_definition_type = (surface_deflection_check_reference_length_z_definition_type)deflectionDefinitionType_;
            // The service class, service condition and moisture class are stored as plain integer
            // index numbers, not as enum casts.
            gooObject.timber_service_class = serviceClassNo_;
            gooObject.timber_service_conditions = serviceConditionsNo_;
            gooObject.timber_moisture_class = moistureClassNo_;
        }
    }
}
