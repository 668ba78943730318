/*
 * Defines the "Assemble" mode of the nodal mesh refinement component. It declares nine optional
 * inputs covering a type, circular and rectangular refinement sizes, a length arrangement and a
 * comment, plus one generic output. PerformAutomaticRead reads each input by name into a
 * Goo_Nodal_Mesh_Refinement, setting each field together with a Specified flag. That flag records
 * whether the input supplied data.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Model;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Drawing;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalMeshRefinement_Assemble : SubComponent
    {
        #region Methods

        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// One unit is created and registered, then its inputs and output are attached to it in
        /// that order.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var unit = new EvaluationUnit(name(), display_name(), "Assemble Nodal Mesh Refinement.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        #endregion

        #region Inputs / Outputs

        protected void SetInput(EvaluationUnit unit)
        {
            // Positions follow registration order: Refinement Type is index 1 and Length
            // Arrangement is index 5, which the EnumInput lines below depend on.
            unit.RegisterInputParam(new Param_Integer(), "Mesh Refinement No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_Integer(), "Refinement Type", "Type", "Mesh refinement type (ValueList)");
            unit.RegisterInputParam(new Param_Number(), "Radius", "R", "Radius of circular mesh refinement [m]");
            unit.RegisterInputParam(new Param_Number(), "Inner Target Length", "L_FE_i_circ", "Inner target FE length [m]");
            unit.RegisterInputParam(new Param_Number(), "Outer Target Length", "L_FE_o_circ", "Outer target FE length [m]");
            unit.RegisterInputParam(new Param_Integer(), "Length Arrangement", "Arrangement", "FE Length arrangement (ValueList)");
            unit.RegisterInputParam(new Param_Number(), "Side Length Rectangle", "L_FE_rect", "Side length for rectangular mesh refinement type");
            unit.RegisterInputParam(new Param_Number(), "Target Length Rectangle", "L_FE_i_rect", "Inner target FE length for rectangular mesh refinement type");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // Supplies enum members as the value-list choices for the two integer inputs at
            // positions 1 and 5.
            unit.Inputs[1].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_mesh_refinement_type));
            unit.Inputs[5].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_mesh_refinement_circular_length_arrangement));

            // Every input is optional, so any unconnected input reaches the goo object as its
            // default value with the matching Specified flag false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        #endregion

        #region Outputs

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Nodal Mesh Refinement", "Nodal Mesh Refinement", "RFEM Nodal Mesh Refinement");
        }

        #endregion

        #region Solving the Problem

        /// <summary>
        /// Reads the inputs by name and writes them and their Specified flags into gooObject.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Mesh_Refinement gooObject)
        {
            // The variable numbers do not follow input positions: input_2 holds Length
            // Arrangement, which is input 5. Only the name strings in the GetData calls tie a
            // variable to an input.
            int input_0 = 0;
            int input_1 = 0;
            int input_2 = 0;
            double input_3 = 0.0;
            double input_4 = 0.0;
            double input_5 = 0.0;
            double input_6 = 0.0;
            double input_7 = 0.0;
            string input_9 = string.Empty;

            // SetSpecified : optional inputs
            gooObject.noSpecified = DA.GetData("Mesh Refinement No.", ref input_0);
            // Each GetData returns true only when the input delivered a value; the calls run in a
            // different order than registration, which is harmless because lookup is by name.
            gooObject.typeSpecified = DA.GetData("Refinement Type", ref input_1);
            gooObject.circular_radiusSpecified = DA.GetData("Radius", ref input_3);
            gooObject.circular_target_inner_lengthSpecified = DA.GetData("Inner Target Length", ref input_4);
            gooObject.circular_target_outer_lengthSpecified = DA.GetData("Outer Target Length", ref input_5);
            gooObject.circular_length_arrangementSpecified = DA.GetData("Length Arrangement", ref input_2);
            gooObject.rectangular_sideSpecified = DA.GetData("Side Length Rectangle", ref input_6);
            gooObject.rectangular_target_inner_lengthSpecified = DA.GetData("Target Length Rectangle", ref input_7);
            gooObject.commentSpecified = DA.GetData("Comment", ref input_9);

            // Assignments happen even for unread inputs. For example, with only Radius = 0.5
            // connected, circular_radius is 0.5 with its flag true, while rectangular_side is 0.0
            // with its flag false.
            gooObject.no = input_0;
            // The value-list integer is cast directly to the enum; an unconnected input gives the
            // member whose value is 0.
            gooObject.type = (nodal_mesh_refinement_type)input_1;
            gooObject.circular_radius = input_3;
            gooObject.circular_target_inner_length = input_4;
            gooObject.circular_target_outer_length = input_5;
            // Length Arrangement comes from input_2, not from a variable numbered after its
            // position.
            gooObject.circular_length_arrangement = (nodal_mesh_refinement_circular_length_arrangement)input_2;
            gooObject.rectangular_side = input_6;
            gooObject.rectangular_target_inner_length = input_7;
            gooObject.comment = input_9;
        }
        #endregion
    } // end of class
} // end of namespace
