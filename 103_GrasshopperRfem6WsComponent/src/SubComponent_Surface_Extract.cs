/*
 * Defines the "Extract" sub-operation that splits an RFEM surface wrapper back into separate
 * Grasshopper values. registerEvaluationUnits builds one evaluation unit, hands it to the unit
 * manager, and then fills that same unit with a single generic-object input and a long row of
 * item-access outputs. PerformAutomaticRead takes a Goo_Surface and writes each of its fields to
 * the output whose name string matches. Because outputs are addressed by name, the names
 * registered in SetOutput and the keys used in PerformAutomaticRead form one shared contract that
 * must change together. Scalar fields are written with SetData and collection fields with
 * SetDataList.
 */
namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Class representing the subcomponent for extracting surfaces from the RFEM format.
    /// </summary>
    public class SubComponent_Surface_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {

        /// <summary>
        /// Gets the name of the evaluation unit.
        /// </summary>
        public override string name()
        {
            // This string serves both as the unit's name and, through display_name, as its visible
            // label; the thickness-layer extractor returns the same "Extract", so the name alone
            // does not tell the two sub-operations apart.
            return "Extract";
        }

        /// <summary>
        /// Gets the display name of the evaluation unit.
        /// </summary>
        public override string display_name()
        {
            // Delegating to name() keeps label and name identical, so changing the string in
            // name() changes both.
            return name();
        }

        /// <summary>
        /// Registers the evaluation unit.
        /// </summary>
        /// <param name="unitManager">The evaluation unit manager.</param>
        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            // The unit is created with only a name, label and fixed description; it has no
            // parameters until SetInput and SetOutput run below.
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit EU = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(this.name(), this.display_name(), $"Extract Surface.");

            //register evaluation unit
            unitManager.RegisterUnit(EU);

            // register relevant
            SetInput(EU);
            // Both setup calls run after RegisterUnit and mutate the same EU instance, so the
            // manager already holds the unit whose parameters are being attached; SetInput runs
            // first, then SetOutput.
            SetOutput(EU);


        }

        /// <summary>
        /// Method called when the component is loaded.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Sets the input for the evaluation unit.
        /// </summary>
        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The only input is a generic object with item access, so any type can be wired in and
            // one value is handled per evaluation; this class performs no type check on it.
            unit.RegisterInputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_GenericObject(),
                p_name: $"Surface",
                p_nickname: $"Surface",
                p_description: $"RFEM Surface",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
        }

        /// <summary>
        /// Sets the output for the evaluation unit.
        /// </summary>
        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            //rhino surface output
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Surface(),
                p_name: $"GH Surface",
                p_nickname: $"GH Surface",
                p_description: $"",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );

            //modified properties outputs

            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Surface No.",
                p_nickname: $"No.",
                p_description: $"Optional index number",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Thickness No. is filled from the wrapper's thickness field as an integer reference
            // number, not a measured thickness.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Thickness No.",
                p_nickname: $"Thickness No.",
                p_description: $"Thickness index number",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Although declared with item access like every other output, this one is written by
            // SetDataList from boundary_lines, so its value comes from a collection of line
            // numbers.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Boundary Lines No.",
                p_nickname: $"Lines No.",
                p_description: $"Index numbers of boundary lines as alternative to GH Surface-Input",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Geometry Type and Stiffness Type receive the wrapper's geometry and type fields as
            // plain integers; no translation of those integers to named kinds happens in this
            // class.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Geometry Type",
                p_nickname: $"Geo-Type",
                p_description: $"Optional geometry type input (Value List)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Stiffness Type pairs with the type field of Goo_Surface; keep this name in step with
            // the matching SetData key in PerformAutomaticRead.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Stiffness Type",
                p_nickname: $"Stiff-Type",
                p_description: $"Optional stiffness type input (Value List)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Despite the ez label, this output carries the eccentricity field as an index number
            // of an eccentricity type, not a distance.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Eccentricity ez",
                p_nickname: $"ez",
                p_description: $"Optional index number of surface eccentricity type",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Load Distribution receives load_transfer_direction; it and the two excluded-member
            // outputs that follow form the load-transfer group.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Load Distribution",
                p_nickname: $"L-Dis",
                p_description: $"Optional input for \"Load Transfer\" surfaces",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Filled by SetDataList from excluded_members, so a collection of member numbers is
            // written here.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Excluded Members No.",
                p_nickname: $"Excl Mem No.",
                p_description: $"Optional input for \"Load Transfer\" surfaces - Member index numbers to load should not be applied on",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // PerformAutomaticRead looks this output up by this exact string, spelling included,
            // so any edit here needs the same edit to its SetDataList key.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Excluded parellel Members No.",
                p_nickname: $"Excl-para Mem No.",
                p_description: $"Optional input for \"Load Transfer\" surfaces - Member index numbers to load should not be applied on (parallel to those)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Boolean output taken directly from auto_detection_of_integrated_objects.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Boolean(),
                p_name: $"Automatic Objectdetection",
                p_nickname: $"Auto-Detect",
                p_description: $"Optional setting for turning auto detection of integrated objects on/off (Boolean Toggle)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Nodes No., Lines No. and Openings No. are each written by SetDataList from
            // integrated_nodes, integrated_lines and integrated_openings respectively.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Nodes No.",
                p_nickname: $"Nodes No.",
                p_description: $"Optional input for manual integration of objects into the surface",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Its nickname equals that of Boundary Lines No., while its name differs;
            // PerformAutomaticRead addresses it by the name "Lines No.".
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Lines No.",
                p_nickname: $"Lines No.",
                p_description: $"Optional input for manual integration of objects into the surface",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Openings No.",
                p_nickname: $"Opening No.",
                p_description: $"Optional input for manual integration of objects into the surface",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // From here through Rotated z-Axis the outputs describe the local axis system, sourced
            // from has_input_axes_rotation, the input_axes_* fields and reversed_normal.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Boolean(),
                p_name: $"Specific Axes",
                p_nickname: $"Axes",
                p_description: $"Optional input for modification of local axis system of the surface (Boolean Toggle)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Category carries input_axes_rotation_specification_type as an integer.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Category",
                p_nickname: $"Category",
                p_description: $"Optional input for choosing the type of rotation for the local axis system (ValueList). Only Angle and parallel to line supported.",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // A double in radians, copied from input_axes_angular_rotation with no unit
            // conversion.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Number(),
                p_name: $"Angular Rotation",
                p_nickname: $"Angle",
                p_description: $"Optional input for defining the rotation angle of the local axis system (rad)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Axis receives input_axes_axis as a single integer.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Axis",
                p_nickname: $"Axis",
                p_description: $"Optional input for defining the axis of the local coordinate system that shold be parallel to the defined line (ValueList)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Registered like a single integer but filled by SetDataList from input_axes_lines.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Axis line No.",
                p_nickname: $"Line No.",
                p_description: $"Optional input for defining the line index number",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Boolean taken from reversed_normal; its label speaks of a rotated z-axis while the
            // source field is the reversed normal.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Boolean(),
                p_name: $"Rotated z-Axis",
                p_nickname: $"z-Axis",
                p_description: $"Optional setting for mirroring the local z-axis (Boolean Toggle)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Mesh Refinement receives the wrapper's mesh_refinement field as one integer.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Mesh Refinement",
                p_nickname: $"Mesh",
                p_description: $"Optional input for definition of mesh refinements from surface mesh refinement component",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Written by SetDataList from quadrangle_corner_nodes; the description speaks of four
            // corner nodes, but no count check is made in this class.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Quad-Corner Nodes No.",
                p_nickname: $"Quad Nodes No.",
                p_description: $"Optional setting for defining the 4 corner nodes index numbers of a quadrangular surface",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The only string output; it receives the wrapper's comment field unchanged.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_String(),
                p_name: $"Comment",
                p_nickname: $"Comment",
                p_description: $"Optional comment",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // From here to the end the outputs cover design add-on settings: one stress-strain
            // configuration number, three timber configuration numbers (ULS, SLS, FR), four
            // deflection-check values and three service or moisture classifications.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Stress-Strain Cfg No.",
                p_nickname: $"Stress Cfg No.",
                p_description: $"Optional index number of the stress strain analysis design add-on configuration",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Timber ULS Cfg No. is filled from surface_timber_design_uls_configuration.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber ULS Cfg No.",
                p_nickname: $"T ULS Cfg No.",
                p_description: $"Optional index number of the ULS configuration for the Timber Design",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Timber SLS Cfg No. is filled from surface_timber_design_sls_configuration.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber SLS Cfg No.",
                p_nickname: $"T SLS Cfg No.",
                p_description: $"Optional index number of the SLS configuration for the Timber Design",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Timber FR Cfg No. is filled from surface_timber_design_fr_configuration.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber FR Cfg No.",
                p_nickname: $"T FR Cfg No.",
                p_description: $"Optional index number of the Fire configuration for the Timber Design",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The deflection-check group starts here: surface type, displacement reference, length
            // Lz and definition type, in that order.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber Deflection Surface Type",
                p_nickname: $"T Surf. Type",
                p_description: $"Optional input for defining the surface type for the deflection analysis for the timber design (ValueList)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Displacement reference comes from deflection_check_displacement_reference as an
            // integer.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber Deflection Displacement Reference",
                p_nickname: $"T Displ. Ref.",
                p_description: $"Optional input for defining the displacement reference for the deflection analysis for the timber design (ValueList)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Lz is the only floating-point value in the timber group; it is copied from
            // deflection_check_reference_length_z and, by its own description, applies only with
            // the Manually definition type.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Number(),
                p_name: $"Timber Deflection Lz",
                p_nickname: $"T Lz",
                p_description: $"Optional input for defining the reference length Lz in [m] for the deflection analysis for the timber design - Only use in combination with \"Manually\" definition type",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Receives deflection_check_reference_length_z_definition_type, the setting that
            // decides whether the Lz output above applies.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber Deflection Definition Type",
                p_nickname: $"T Def. Type",
                p_description: $"Optional input for defining the definition type for the deflection analysis for the timber design (ValueList)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The three classification outputs below come from timber_service_class,
            // timber_service_conditions and timber_moisture_class.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber Service Class No.",
                p_nickname: $"T Serv. Cl. No.",
                p_description: $"Optional index number of the service class type for the Timber Design (acc. EN 1995)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // Service Cond. No. is filled from timber_service_conditions.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber Service Cond. No.",
                p_nickname: $"T Serv. Co. No.",
                p_description: $"Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );
            // The last registered output; it receives timber_moisture_class.
            unit.RegisterOutputParam(
                new_param: new Grasshopper.Kernel.Parameters.Param_Integer(),
                p_name: $"Timber Moisture Class No.",
                p_nickname: $"T Moist. Cl. No.",
                p_description: $"Optional index number of the moisture class type for the Timber Design (acc. SIA)",
                p_access: Grasshopper.Kernel.GH_ParamAccess.item
                );

        }

        /// <summary>
        /// Performs automatic reading from the given RFEM object and sets the output data.
        /// </summary>
        /// <param name="DA">The DA.</param>
        /// <param name="gooObject">The goo object.</param>
        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Surface gooObject)
        {
            //unpacked object base properties
            DA.SetData("Surface No.", gooObject.no);

            //unpacked object main parameters
            DA.SetData("Thickness No.", gooObject.thickness);
            // Collection fields go through SetDataList, which takes an enumerable; each string key
            // must equal a p_name registered in SetOutput.
            DA.SetDataList("Boundary Lines No.", gooObject.boundary_lines);
            // Geometry and type values pass through as stored in the wrapper, with no lookup or
            // conversion.
            DA.SetData("Geometry Type", gooObject.geometry);
            DA.SetData("Stiffness Type", gooObject.type);
            // eccentricity is written as the index number described for the ez output.
            DA.SetData("Eccentricity ez", gooObject.eccentricity);

            // The load-transfer values follow: one direction value, then two member-number
            // collections.
            DA.SetData("Load Distribution", gooObject.load_transfer_direction);
            DA.SetDataList("Excluded Members No.", gooObject.excluded_members);
            DA.SetDataList("Excluded parellel Members No.", gooObject.excluded_parallel_to_members);
            // The boolean is set directly; there is no three-state handling in this method.
            DA.SetData("Automatic Objectdetection", gooObject.auto_detection_of_integrated_objects);
            // The three integrated-object collections are written one after another with
            // SetDataList.
            DA.SetDataList("Nodes No.", gooObject.integrated_nodes);
            DA.SetDataList("Lines No.", gooObject.integrated_lines);
            DA.SetDataList("Openings No.", gooObject.integrated_openings);

            // The axis-rotation group mirrors the output order in SetOutput, from the on/off flag
            // down to the reversed normal.
            DA.SetData("Specific Axes", gooObject.has_input_axes_rotation);
            DA.SetData("Category", gooObject.input_axes_rotation_specification_type);
            // The angle goes out in the same unit the wrapper holds it in.
            DA.SetData("Angular Rotation", gooObject.input_axes_angular_rotation);
            DA.SetData("Axis", gooObject.input_axes_axis);
            // input_axes_lines is a collection, so SetDataList is used here even though the Axis
            // output just above is a single value.
            DA.SetDataList("Axis line No.", gooObject.input_axes_lines);
            DA.SetData("Rotated z-Axis", gooObject.reversed_normal);

            // mesh_refinement is a single value, set with SetData.
            DA.SetData("Mesh Refinement", gooObject.mesh_refinement);
            // The corner-node collection is passed on as-is, with no check on how many nodes it
            // holds.
            DA.SetDataList("Quad-Corner Nodes No.", gooObject.quadrangle_corner_nodes);

            // The comment string is passed through unchanged.
            DA.SetData("Comment", gooObject.comment);

            // Design add-on configuration numbers follow, each set as a single value.
            DA.SetData("Stress-Strain Cfg No.", gooObject.stress_analysis_configuration);
            DA.SetData("Timber ULS Cfg No.", gooObject.surface_timber_design_uls_configuration);
            DA.SetData("Timber SLS Cfg No.", gooObject.surface_timber_design_sls_configuration);
            DA.SetData("Timber FR Cfg No.", gooObject.surface_timber_design_fr_configuration);
            DA.SetData("Timber Deflection Surface Type", gooObject.deflection_check_surface_type);
            DA.SetData("Timber Deflection Displacement Reference", gooObject.deflection_check_displacement_reference);
            // The reference length is passed through with no unit conversion.
            DA.SetData("Timber Deflection Lz", gooObject.deflection_check_reference_length_z);
            DA.SetData("Timber Deflection Definition Type", gooObject.deflection_check_reference_length_z_definition_type);
            DA.SetData("Timber Service Class No.", gooObject.timber_service_class);
            DA.SetData("Timber Service Cond. No.", gooObject.timber_service_conditions);
            // The final moisture-class value completes the timber classification outputs.
            DA.SetData("Timber Moisture Class No.", gooObject.timber_moisture_class);



        }//PerformAutomaticRead
    }//SubComponent_Surface_Extract

}
