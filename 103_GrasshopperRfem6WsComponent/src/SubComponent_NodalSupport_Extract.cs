/*
 * Defines the Extract mode, the reverse of Assemble: one generic input receives a nodal support
 * object, and 31 outputs expose its fields. registerEvaluationUnits creates and registers the
 * unit, then SetInput and SetOutput add its parameters. The outputs reuse the names, nicknames,
 * descriptions and order of the Assemble inputs. PerformAutomaticRead writes each field to the
 * output with the same long name.
 */
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Sub-mode named "Extract"; that text is also the unit's name and display name.
    /// </summary>
    public class SubComponent_NodalSupport_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        /// <summary>
        /// Identifier of this mode, passed to the evaluation unit as its name.
        /// </summary>
        public override string name()
            => "Extract";

        public override string display_name()
            => name();

        /// <summary>
        /// Registers the unit with the manager first, then adds its single input and its outputs to
        /// that instance.
        /// </summary>
        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(), display_name(), "Extract Nodal Support.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Empty, as nothing needs to happen on component load.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// The input is registered as a generic object, so no type is enforced here;
        /// PerformAutomaticRead receives an already-typed Goo_Nodal_Support.
        /// </summary>
        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // Inputs
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_GenericObject(), "Nodal Support", "Nodal Support", $"RFEM Nodal Support");
        }

        /// <summary>
        /// Outputs follow the same order and names as the Assemble inputs: index 0 GH Node, 1
        /// support number, 2 node numbers, 3–8 stiffnesses, 9–14 nonlinearities, 15–17 friction,
        /// 18–29 direction settings and references, 30 comment. The long names are the keys
        /// PerformAutomaticRead writes to, so they must stay identical.
        /// </summary>
        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // Outputs
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Point(), "GH Node", "GH Node", "", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Support No.", "No.", "Optional index number", Grasshopper.Kernel.GH_ParamAccess.item);
            // Registered with list access, as PerformAutomaticRead writes the whole node array to
            // it through SetDataList.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nodes No.", "Nodes No.", "Index numbers of nodes as alternative to GH Node-input", Grasshopper.Kernel.GH_ParamAccess.list);
            // Stiffness outputs are numbers; the descriptions keep the input wording, with 0 for
            // free and infinity for rigid.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [Nm/rad] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [Nm/rad] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [Nm/rad] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
            // These are integer parameters, while PerformAutomaticRead passes the enum values
            // themselves to them.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity X", "Nonlin X", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity Y", "Nonlin Y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity Z", "Nonlin Z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity φ-X", "Nonlin φ-X", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity φ-Y", "Nonlin φ-Y", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity φ-Z", "Nonlin φ-Z", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Friction coefficient X", "µX", "Optional input for nonlinearity friction for u-X", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Friction coefficient Y", "µY", "Optional input for nonlinearity friction for u-Y", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Friction coefficient Z", "µZ", "Optional input for nonlinearity friction for u-Z", Grasshopper.Kernel.GH_ParamAccess.item);
            // Boolean output mirroring the specific_direction_enabled field.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Boolean(), "Specific direction", "S-dir", "Optional setting to rotate the nodal support (Boolean Toggle)", Grasshopper.Kernel.GH_ParamAccess.item);
            // Direction type and sequence are integer outputs that also receive enum values.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Direction Type", "D-type", "Optional setting for definition of the direction type (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Sequence", "Seq", "Optiopal setting related to definition type \"Rotated via 3 Angels\" (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotated about angle 1", "Angle 1", "Optional input related to definition type \"Rotated via 3 Angles\"", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotated about angle 2", "Angle 2", "Optional input related to definition type \"Rotated via 3 Angles\"", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotated about angle 3", "Angle 3", "Optional input related to definition type \"Rotated via 3 Angles\"", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "1st axis", "1st axis", "Optional input related to definition type \"Directed to Node\" (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "2nd axis", "2nd axis", "Optional input related to definition type \"Directed to Node\" (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
            // Node, line and member references come out as the plain numbers stored in the object.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Direct to Node No.", "Di-Node", "Optional input related to definition type \"Directed to Node\". Node index number required", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "In plane by node No.", "Pl-Node", "Optional input related to definition type \"Directed to Node\". Node index number required", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Line No.", "Line No.", "Optional input related to definition type \"Parallel to CS of Line\". Line index number required", Grasshopper.Kernel.GH_ParamAccess.item);
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Member No.", "Mem No.", "Optional input related to definition type \"Parallel to CS of Member\". Member index number required", Grasshopper.Kernel.GH_ParamAccess.item);
            // Last output, index 30, carries the comment string.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Comment", "Comment", "Optional comment", Grasshopper.Kernel.GH_ParamAccess.item);
        }

        /// <summary>
        /// Writes every field of gooObject to the output with the same long name and never looks at
        /// the Specified flags. A field that was never supplied still appears, for example as the 0
        /// that Assemble stores for an empty stiffness input.
        /// </summary>
        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Nodal_Support gooObject)
        {
            // Data is routed by name, not by index, so each string here must match SetOutput
            // exactly.
            DA.SetData("Support No.", gooObject.no);
            // The node array goes out as a list, one integer per node.
            DA.SetDataList("Nodes No.", gooObject.nodes);
            DA.SetData("Translational Spring X", gooObject.spring_x);
            DA.SetData("Translational Spring Y", gooObject.spring_y);
            DA.SetData("Translational Spring Z", gooObject.spring_z);
            DA.SetData("Rotational Restraint X", gooObject.rotational_restraint_x);
            DA.SetData("Rotational Restraint Y", gooObject.rotational_restraint_y);
            DA.SetData("Rotational Restraint Z", gooObject.rotational_restraint_z);
            // Enum members are handed to SetData as they are, not converted to int first.
            DA.SetData("Nonlinearity X", gooObject.spring_x_nonlinearity);
            DA.SetData("Nonlinearity Y", gooObject.spring_y_nonlinearity);
            DA.SetData("Nonlinearity Z", gooObject.spring_z_nonlinearity);
            DA.SetData("Nonlinearity φ-X", gooObject.rotational_restraint_x_nonlinearity);
            DA.SetData("Nonlinearity φ-Y", gooObject.rotational_restraint_y_nonlinearity);
            DA.SetData("Nonlinearity φ-Z", gooObject.rotational_restraint_z_nonlinearity);
            DA.SetData("Friction coefficient X", gooObject.friction_coefficient_x);
            DA.SetData("Friction coefficient Y", gooObject.friction_coefficient_y);
            DA.SetData("Friction coefficient Z", gooObject.friction_coefficient_z);
            // Boolean written as stored, false when Assemble received no toggle.
            DA.SetData("Specific direction", gooObject.specific_direction_enabled);
            DA.SetData("Direction Type", gooObject.specific_direction_type);
            DA.SetData("Sequence", gooObject.axes_sequence);
            DA.SetData("Rotated about angle 1", gooObject.rotated_about_angle_1);
            DA.SetData("Rotated about angle 2", gooObject.rotated_about_angle_2);
            DA.SetData("Rotated about angle 3", gooObject.rotated_about_angle_3);
            DA.SetData("1st axis", gooObject.directed_to_node_first_axis);
            DA.SetData("2nd axis", gooObject.directed_to_node_second_axis);
            DA.SetData("Direct to Node No.", gooObject.directed_to_node_direction_node);
            DA.SetData("In plane by node No.", gooObject.directed_to_node_plane_node);
            DA.SetData("Line No.", gooObject.parallel_to_line);
            DA.SetData("Member No.", gooObject.parallel_to_member);
            // Comment is written last; it is the empty string when Assemble received none.
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
