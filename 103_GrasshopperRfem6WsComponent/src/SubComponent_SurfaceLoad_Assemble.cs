/*
 * Builds the "Assemble" mode of a surface-load component: one evaluation unit with 35 optional
 * inputs covering the fields of a surface load, and one output for the assembled load.
 * registerEvaluationUnits creates the unit, registers it with the manager and then fills its
 * inputs and outputs through SetInput and SetOutput. Six integer inputs get value lists drawn from
 * the RFEM model enumerations, and the unit gets an extendable "More" menu. PerformAutomaticRead
 * reads every input by its registered name into a Goo_Surface_Load. For each field it records
 * whether data arrived, then copies the value, casting integer choices to their enum types.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System.Collections.Generic;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Overrides SubComponent to supply the unit name, the unit set-up and the load hook; the
    /// strings returned by name() and display_name() become the evaluation unit's name and display
    /// name.
    /// </summary>
    public class SubComponent_SurfaceLoad_Assemble : SubComponent
    {
        /// <summary>
        /// Passed as the unit's name in registerEvaluationUnits, so changing this string renames
        /// the unit as well.
        /// </summary>
        public override string name() => "Assemble";

        public override string display_name() => "Assemble";

        /// <summary>
        /// Creates exactly one unit and registers it before populating it; the same unit instance
        /// then receives its parameters through SetInput and SetOutput.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Surface Load.");
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);

        }

        /// <summary>
        /// Does nothing; all set-up for this mode happens in registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
            
        }

        /// <summary>
        /// Registration order fixes each input's position, 0 to 34, and the EnumInput assignments
        /// below address inputs by those positions; the name strings are the keys
        /// PerformAutomaticRead uses to fetch data.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Every input here uses item access except Surface No. and Varying Z, which are list
            // access because one load can cover several surfaces and several varying-load entries.
            unit.RegisterInputParam(new Param_Integer(), "Surface Load No.", "No.", "Optional index number", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to", GH_ParamAccess.item );
            // With no data connected, PerformAutomaticRead leaves the list empty and stores an
            // empty surfaces array with surfacesSpecified false.
            unit.RegisterInputParam(new Param_Integer(), "Surface No.", "Surf No.", "Surface index number the load is assigned to", GH_ParamAccess.list );
            unit.RegisterInputParam(new Param_Integer(), "Load type", "L-Type" , "Load type of the surface load (Value List)", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the surface load (Value List)", GH_ParamAccess.item );
            // A string rather than an integer because it accepts either "Local" or a number;
            // PerformAutomaticRead copies the text unchanged without parsing it.
            unit.RegisterInputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the surface load (Value List)", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m²]", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m²]", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m²]", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m²]", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Node 1 No.", "Node 1", "Node index number for multiple load distribution types", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Node 2 No.", "Node 2", "Node index number for multiple load distribution types", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Node 3 No.", "Node 3", "Node index number for multiple load distribution types", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude Tc", "Tc", "Load magnitude for uniform heating related to load type \"Temperature\" [°C]", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude delta-T", "delta-T", "Load magnitude for linear heating over the surface thickness related to load type \"Temperature\" [°C]", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "FF Calculation method", "FF method", "Calculation method for form-finding load - only \"Standard\" supported", GH_ParamAccess.item );
            // This exact spelling is the lookup key in PerformAutomaticRead and is also used for
            // the matching output in the Extract mode, so all three strings must stay identical.
            unit.RegisterInputParam(new Param_Integer(), "FF Defintion", "FF def", "Form-finding definition (Valuelist)", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude nx", "nx", "Force along X axis [N/m] for form-finding definition \"Force\"", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude ny", "ny", "Force along Y axis [N/m] for form-finding definition \"Force\"", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude sx", "sx", "Stress along X axis [N/m²] for form-finding definition \"Stress\"", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Load magnitude sy", "sy", "Stress along Y axis [N/m²] for form-finding definition \"Stress\"", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Force r", "nr", "Radial force in [N/m] for form finding definition force", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Force t", "nt", "Tangential  force in [N/m] for form finding definition force", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Stress r", "sr", "Radial stress in [N/m²] for form finding definition stress", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Stress t", "st", "Tangential stress in [N/m²] for form finding definition stress", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Integer(), "Axis definition", "Axis def", "Axis definition type (only supports Two points)", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Axis P1_X", "P1_X", "X coordinate for 1st point", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Axis P1_Y", "P1_Y", "Y coordinate for 1st point", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Axis P1_Z", "P1_Z", "Z coordinate for 1st point", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Axis P2_X", "P2_X", "X coordinate for 2nd point", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Axis P2_Y", "P2_Y", "Y coordinate for 2nd point", GH_ParamAccess.item );
            unit.RegisterInputParam(new Param_Number(), "Axis P2_Z", "P2_Z", "Z coordinate for 2nd point", GH_ParamAccess.item );
            // Registered as a generic object, but PerformAutomaticRead requests its items as
            // Goo_Surface_Load_Varying_Load_Parameters.
            unit.RegisterInputParam(new Param_GenericObject(), "Varying Z", "Vary Z", "Optional input for load distribution \"Varying in Z\". Input for additional component for varying loads", GH_ParamAccess.list );
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item );
            // Positions follow the registration order above: 3 is Load type, 4 Load distribution,
            // 6 Load direction, 16 FF Calculation method, 17 FF Defintion and 26 Axis definition;
            // inserting or removing an earlier input shifts these and attaches a value list to the
            // wrong input.
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_load_load_type));
            unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_load_load_distribution));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_load_load_direction));
            unit.Inputs[16].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_load_form_finding_calculation_method));
            unit.Inputs[17].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_load_form_finding_definition));
            unit.Inputs[26].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.surface_load_axis_definition_type));
            // Makes all 35 inputs optional so the unit can be solved with any subset connected;
            // each missing input shows up as a false Specified flag in PerformAutomaticRead.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
            // The numbers 8 and 34 equal the positions of "Load magnitude p1" and "Comment" in the
            // registration order, so keep them in step if inputs are added or moved.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 8, 34, true, true);
        }

        /// <summary>
        /// A single generic-object output, because the result is a Goo_Surface_Load rather than a
        /// built-in Grasshopper type.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Surface Load", "Surface Load", "RFEM Surface Load");
        }

        /// <summary>
        /// Works in two passes. The first pass calls GetData or GetDataList for each input by name
        /// and stores the returned success flag in the matching Specified property. The second pass
        /// copies every local into gooObject, so the object is filled completely even when few
        /// inputs are connected.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA , Goo_Surface_Load gooObject )
        {
            // These defaults (0, 0.0, string.Empty) are what reach gooObject for any input that
            // delivers no data.
            int no = default;int load_case = default;int load_type = default;int load_distribution = default;int load_direction = default;int node_1 = default;int node_2 = default;int node_3 = default;int form_finding_calculation_method = default;int form_finding_definition = default;int axis_definition_type = default;double uniform_magnitude = default;double magnitude_1 = default;double magnitude_2 = default;double magnitude_3 = default;double uniform_magnitude_t_c = default;double uniform_magnitude_delta_t = default;double magnitude_uniform_force_x = default;double magnitude_uniform_force_y = default;double magnitude_uniform_stress_x = default;double magnitude_uniform_stress_y = default;double magnitude_force_r = default;double magnitude_force_t = default;double magnitude_stress_r = default;double magnitude_stress_t = default;double axis_definition_p1_x = default;double axis_definition_p1_y = default;double axis_definition_p1_z = default;double axis_definition_p2_x = default;double axis_definition_p2_y = default;double axis_definition_p2_z = default;string coordinate_system = string.Empty;string comment = string.Empty;
            List<int> surfaces = new List<int>();List<Goo_Surface_Load_Varying_Load_Parameters> varying_load_parameters = new List<Goo_Surface_Load_Varying_Load_Parameters>();
            // GetData returns true only when a value was retrieved; otherwise the ref local keeps
            // its default, so the flag is what separates a supplied 0 from an absent one.
            gooObject.noSpecified = DA.GetData<int>("Surface Load No.", ref no);
            gooObject.load_caseSpecified = DA.GetData<int>("Load Case No.", ref load_case);
            // GetDataList appends to the list passed in; the list starts empty, so only this
            // call's items end up in it.
            gooObject.surfacesSpecified = DA.GetDataList<int>("Surface No.", surfaces);
            gooObject.load_typeSpecified = DA.GetData<int>("Load type", ref load_type);
            gooObject.load_distributionSpecified = DA.GetData<int>("Load distribution", ref load_distribution);
            gooObject.coordinate_systemSpecified = DA.GetData<string>("Coordinate system", ref coordinate_system);
            gooObject.load_directionSpecified = DA.GetData<int>("Load direction", ref load_direction);
            gooObject.uniform_magnitudeSpecified = DA.GetData<double>("Load magnitude p", ref uniform_magnitude);
            gooObject.magnitude_1Specified = DA.GetData<double>("Load magnitude p1", ref magnitude_1);
            gooObject.magnitude_2Specified = DA.GetData<double>("Load magnitude p2", ref magnitude_2);
            gooObject.magnitude_3Specified = DA.GetData<double>("Load magnitude p3", ref magnitude_3);
            gooObject.node_1Specified = DA.GetData<int>("Node 1 No.", ref node_1);
            gooObject.node_2Specified = DA.GetData<int>("Node 2 No.", ref node_2);
            gooObject.node_3Specified = DA.GetData<int>("Node 3 No.", ref node_3);
            gooObject.uniform_magnitude_t_cSpecified = DA.GetData<double>("Load magnitude Tc", ref uniform_magnitude_t_c);
            gooObject.uniform_magnitude_delta_tSpecified = DA.GetData<double>("Load magnitude delta-T", ref uniform_magnitude_delta_t);
            gooObject.form_finding_calculation_methodSpecified = DA.GetData<int>("FF Calculation method", ref form_finding_calculation_method);
            gooObject.form_finding_definitionSpecified = DA.GetData<int>("FF Defintion", ref form_finding_definition);
            gooObject.magnitude_uniform_force_xSpecified = DA.GetData<double>("Load magnitude nx", ref magnitude_uniform_force_x);
            gooObject.magnitude_uniform_force_ySpecified = DA.GetData<double>("Load magnitude ny", ref magnitude_uniform_force_y);
            gooObject.magnitude_uniform_stress_xSpecified = DA.GetData<double>("Load magnitude sx", ref magnitude_uniform_stress_x);
            gooObject.magnitude_uniform_stress_ySpecified = DA.GetData<double>("Load magnitude sy", ref magnitude_uniform_stress_y);
            gooObject.magnitude_force_rSpecified = DA.GetData<double>("Force r", ref magnitude_force_r);
            gooObject.magnitude_force_tSpecified = DA.GetData<double>("Force t", ref magnitude_force_t);
            gooObject.magnitude_stress_rSpecified = DA.GetData<double>("Stress r", ref magnitude_stress_r);
            gooObject.magnitude_stress_tSpecified = DA.GetData<double>("Stress t", ref magnitude_stress_t);
            gooObject.axis_definition_typeSpecified = DA.GetData<int>("Axis definition", ref axis_definition_type);
            gooObject.axis_definition_p1_xSpecified = DA.GetData<double>("Axis P1_X", ref axis_definition_p1_x);
            gooObject.axis_definition_p1_ySpecified = DA.GetData<double>("Axis P1_Y", ref axis_definition_p1_y);
            gooObject.axis_definition_p1_zSpecified = DA.GetData<double>("Axis P1_Z", ref axis_definition_p1_z);
            gooObject.axis_definition_p2_xSpecified = DA.GetData<double>("Axis P2_X", ref axis_definition_p2_x);
            gooObject.axis_definition_p2_ySpecified = DA.GetData<double>("Axis P2_Y", ref axis_definition_p2_y);
            gooObject.axis_definition_p2_zSpecified = DA.GetData<double>("Axis P2_Z", ref axis_definition_p2_z);
            // Items are requested as Goo_Surface_Load_Varying_Load_Parameters, so the generic
            // "Varying Z" input must carry objects of that type.
            gooObject.varying_load_parametersSpecified = DA.GetDataList<Goo_Surface_Load_Varying_Load_Parameters>("Varying Z", varying_load_parameters);
            gooObject.commentSpecified = DA.GetData<string>("Comment", ref comment);
            // Values are assigned whether or not their flag is set; an unconnected "Load Case No."
            // still writes load_case = 0 with load_caseSpecified false.
            gooObject.no = no;
            gooObject.load_case = load_case;
            // ToArray copies the list; with no surfaces connected this gives a zero-length array,
            // not null.
            gooObject.surfaces = surfaces.ToArray();
            // C# enum casts do not check range: an unset input gives the enum's value 0, and an
            // integer such as 99 is stored as 99 even when no member has that value.
            gooObject.load_type = (Zennefen.WS.Rfem6.Model.surface_load_load_type)load_type;
            gooObject.load_distribution = (Zennefen.WS.Rfem6.Model.surface_load_load_distribution)load_distribution;
            gooObject.coordinate_system = coordinate_system;
            gooObject.load_direction = (Zennefen.WS.Rfem6.Model.surface_load_load_direction)load_direction;
            gooObject.uniform_magnitude = uniform_magnitude;
            gooObject.magnitude_1 = magnitude_1;
            gooObject.magnitude_2 = magnitude_2;
            gooObject.magnitude_3 = magnitude_3;
            gooObject.node_1 = node_1;
            gooObject.node_2 = node_2;
            gooObject.node_3 = node_3;
            gooObject.uniform_magnitude_t_c = uniform_magnitude_t_c;
            gooObject.uniform_magnitude_delta_t = uniform_magnitude_delta_t;
            gooObject.form_finding_calculation_method = (Zennefen.WS.Rfem6.Model.surface_load_form_finding_calculation_method)form_finding_calculation_method;
            gooObject.form_finding_definition = (Zennefen.WS.Rfem6.Model.surface_load_form_finding_definition)form_finding_definition;
            gooObject.magnitude_uniform_force_x = magnitude_uniform_force_x;
            gooObject.magnitude_uniform_force_y = magnitude_uniform_force_y;
            gooObject.magnitude_uniform_stress_x = magnitude_uniform_stress_x;
            gooObject.magnitude_uniform_stress_y = magnitude_uniform_stress_y;
            gooObject.magnitude_force_r = magnitude_force_r;
            gooObject.magnitude_force_t = magnitude_force_t;
            gooObject.magnitude_stress_r = magnitude_stress_r;
            gooObject.magnitude_stress_t = magnitude_stress_t;
            gooObject.axis_definition_type = (Zennefen.WS.Rfem6.Model.surface_load_axis_definition_type)axis_definition_type;
            gooObject.axis_definition_p1_x = axis_definition_p1_x;
            gooObject.axis_definition_p1_y = axis_definition_p1_y;
            gooObject.axis_definition_p1_z = axis_definition_p1_z;
            gooObject.axis_definition_p2_x = axis_definition_p2_x;
            gooObject.axis_definition_p2_y = axis_definition_p2_y;
            gooObject.axis_definition_p2_z = axis_definition_p2_z;
            // As with surfaces, an unconnected "Varying Z" input yields an empty array with
            // varying_load_parametersSpecified false.
            gooObject.varying_load_parameters = varying_load_parameters.ToArray();
            gooObject.comment = comment;
        }
    }
}
