/*
 * Builds the "Extract" mode of the surface-load component: one unit that takes a surface load and
 * exposes its fields as 35 outputs. The outputs mirror the Assemble inputs in name and order.
 * registerEvaluationUnits creates and registers the unit, then fills its single input and its
 * outputs. PerformAutomaticRead writes each field of a Goo_Surface_Load to the output with the
 * matching name, using SetDataList for the two array fields.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Counterpart of SubComponent_SurfaceLoad_Assemble: the Assemble input names and this class's
    /// output names must stay identical for a load to round-trip between the two modes.
    /// </summary>
    public class SubComponent_SurfaceLoad_Extract : SubComponent
    {
        public override string name() => "Extract";

        public override string display_name() => "Extract";

        /// <summary>
        /// Same sequence as in Assemble: build one unit from name() and display_name(), register
        /// it, then add its input and outputs.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Surface Load.");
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
        /// Takes one generic object, which PerformAutomaticRead reads as a Goo_Surface_Load.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Surface Load", "Surface Load", "RFEM Surface Load");
        }

        /// <summary>
        /// Outputs are registered in the same order as the Assemble inputs, and the name strings
        /// are the keys PerformAutomaticRead passes to SetData, so renaming one here requires the
        /// same change there.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Surface Load No.", "No.", "Optional index number" );
            unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to" );
            // Registered like the item outputs, but PerformAutomaticRead fills it with SetDataList
            // from the surfaces array.
            unit.RegisterOutputParam(new Param_Integer(), "Surface No.", "Surf No.", "Surface index number the load is assigned to" );
            unit.RegisterOutputParam(new Param_Integer(), "Load type", "L-Type" , "Load type of the surface load (Value List)" );
            unit.RegisterOutputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the surface load (Value List)" );
            unit.RegisterOutputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)" );
            unit.RegisterOutputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the surface load (Value List)" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m²]" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m²]" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m²]" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m²]" );
            unit.RegisterOutputParam(new Param_Integer(), "Node 1 No.", "Node 1", "Node index number for multiple load distribution types" );
            unit.RegisterOutputParam(new Param_Integer(), "Node 2 No.", "Node 2", "Node index number for multiple load distribution types" );
            unit.RegisterOutputParam(new Param_Integer(), "Node 3 No.", "Node 3", "Node index number for multiple load distribution types" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude Tc", "Tc", "Load magnitude for uniform heating related to load type \"Temperature\" [°C]" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude delta-T", "delta-T", "Load magnitude for linear heating over the surface thickness related to load type \"Temperature\" [°C]" );
            unit.RegisterOutputParam(new Param_Integer(), "FF Calculation method", "FF method", "Calculation method for form-finding load - only \"Standard\" supported" );
            // This spelling must match both the SetData call below and the corresponding input
            // name in the Assemble mode.
            unit.RegisterOutputParam(new Param_Integer(), "FF Defintion", "FF def", "Form-finding definition (Valuelist)" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude nx", "nx", "Force along X axis [N/m] for form-finding definition \"Force\"" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude ny", "ny", "Force along Y axis [N/m] for form-finding definition \"Force\"" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude sx", "sx", "Stress along X axis [N/m²] for form-finding definition \"Stress\"" );
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude sy", "sy", "Stress along Y axis [N/m²] for form-finding definition \"Stress\"" );
            unit.RegisterOutputParam(new Param_Number(), "Force r", "nr", "Radial force in [N/m] for form finding definition force" );
            unit.RegisterOutputParam(new Param_Number(), "Force t", "nt", "Tangential  force in [N/m] for form finding definition force" );
            unit.RegisterOutputParam(new Param_Number(), "Stress r", "sr", "Radial stress in [N/m²] for form finding definition stress" );
            unit.RegisterOutputParam(new Param_Number(), "Stress t", "st", "Tangential stress in [N/m²] for form finding definition stress" );
            unit.RegisterOutputParam(new Param_Integer(), "Axis definition", "Axis def", "Axis definition type (only supports Two points)" );
            unit.RegisterOutputParam(new Param_Number(), "Axis P1_X", "P1_X", "X coordinate for 1st point" );
            unit.RegisterOutputParam(new Param_Number(), "Axis P1_Y", "P1_Y", "Y coordinate for 1st point" );
            unit.RegisterOutputParam(new Param_Number(), "Axis P1_Z", "P1_Z", "Z coordinate for 1st point" );
            unit.RegisterOutputParam(new Param_Number(), "Axis P2_X", "P2_X", "X coordinate for 2nd point" );
            unit.RegisterOutputParam(new Param_Number(), "Axis P2_Y", "P2_Y", "Y coordinate for 2nd point" );
            unit.RegisterOutputParam(new Param_Number(), "Axis P2_Z", "P2_Z", "Z coordinate for 2nd point" );
            // Holds the varying_load_parameters array, which is written with SetDataList.
            unit.RegisterOutputParam(new Param_GenericObject(), "Varying Z", "Vary Z", "Optional input for load distribution \"Varying in Z\". Input for additional component for varying loads");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment" );
        }

        /// <summary>
        /// Writes every field unconditionally and never reads the Specified flags. A field that was
        /// never supplied still appears on its output with its stored value, for example 0 for
        /// load_case, and nothing marks it as unset.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA , Goo_Surface_Load gooObject )
        {
            DA.SetData("Surface Load No.", gooObject.no);
            DA.SetData("Load Case No.", gooObject.load_case);
            // surfaces is passed directly to SetDataList, so each surface number becomes its own
            // item on this output.
            DA.SetDataList("Surface No.", gooObject.surfaces);
            // The enum value itself is handed to an integer output; the three enum fields below
            // and the two form-finding fields and axis type are passed the same way.
            DA.SetData("Load type", gooObject.load_type);
            DA.SetData("Load distribution", gooObject.load_distribution);
            DA.SetData("Coordinate system", gooObject.coordinate_system);
            DA.SetData("Load direction", gooObject.load_direction);
            DA.SetData("Load magnitude p", gooObject.uniform_magnitude);
            DA.SetData("Load magnitude p1", gooObject.magnitude_1);
            DA.SetData("Load magnitude p2", gooObject.magnitude_2);
            DA.SetData("Load magnitude p3", gooObject.magnitude_3);
            DA.SetData("Node 1 No.", gooObject.node_1);
            DA.SetData("Node 2 No.", gooObject.node_2);
            DA.SetData("Node 3 No.", gooObject.node_3);
            DA.SetData("Load magnitude Tc", gooObject.uniform_magnitude_t_c);
            DA.SetData("Load magnitude delta-T", gooObject.uniform_magnitude_delta_t);
            DA.SetData("FF Calculation method", gooObject.form_finding_calculation_method);
            DA.SetData("FF Defintion", gooObject.form_finding_definition);
            DA.SetData("Load magnitude nx", gooObject.magnitude_uniform_force_x);
            DA.SetData("Load magnitude ny", gooObject.magnitude_uniform_force_y);
            DA.SetData("Load magnitude sx", gooObject.magnitude_uniform_stress_x);
            DA.SetData("Load magnitude sy", gooObject.magnitude_uniform_stress_y);
            DA.SetData("Force r", gooObject.magnitude_force_r);
            DA.SetData("Force t", gooObject.magnitude_force_t);
            DA.SetData("Stress r", gooObject.magnitude_stress_r);
            DA.SetData("Stress t", gooObject.magnitude_stress_t);
            DA.SetData("Axis definition", gooObject.axis_definition_type);
            DA.SetData("Axis P1_X", gooObject.axis_definition_p1_x);
            DA.SetData("Axis P1_Y", gooObject.axis_definition_p1_y);
            DA.SetData("Axis P1_Z", gooObject.axis_definition_p1_z);
            DA.SetData("Axis P2_X", gooObject.axis_definition_p2_x);
            DA.SetData("Axis P2_Y", gooObject.axis_definition_p2_y);
            DA.SetData("Axis P2_Z", gooObject.axis_definition_p2_z);
            // Each varying-load entry becomes a separate item, so these outputs can be fed back to
            // the Assemble "Varying Z" input.
            DA.SetDataList("Varying Z", gooObject.varying_load_parameters);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
