/*
 * Defines the "Extract" mode of the nodal mesh refinement component, the inverse of Assemble. It
 * takes one generic Nodal Mesh Refinement input and registers nine outputs whose names match the
 * Assemble inputs. PerformAutomaticRead copies each field of a Goo_Nodal_Mesh_Refinement to the
 * output with the same name.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Drawing;
using System.Dynamic;
using System.Data.Common;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalMeshRefinement_Extract : SubComponent
    {
        #region Methods

        public override string name()
        {
            return "Extract";
        }

        public override string display_name()
        {
            return "Extract";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var unit = new EvaluationUnit(name(), display_name(), "Extract Nodal Mesh Refinement.");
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
            // A single generic input carries the whole mesh refinement object.
            unit.RegisterInputParam(new Param_GenericObject(), "Nodal Mesh Refinement", "Nodal Mesh Refinement", "RFEM Nodal Mesh Refinement");
        }



        protected void SetOutput(EvaluationUnit unit)
        {
            // Output names must match the strings in PerformAutomaticRead exactly, because SetData
            // addresses outputs by name.
            unit.RegisterOutputParam(new Param_Integer(), "Mesh Refinement No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(), "Refinement Type", "Type", "Mesh refinement type (ValueList)");
            unit.RegisterOutputParam(new Param_Number(), "Radius", "R", "Radius of circular mesh refinement [m]");
            unit.RegisterOutputParam(new Param_Number(), "Inner Target Length", "L_FE_i_circ", "Inner target FE length [m]");
            unit.RegisterOutputParam(new Param_Number(), "Outer Target Length", "L_FE_o_circ", "Outer target FE length [m]");
            unit.RegisterOutputParam(new Param_Integer(), "Length Arrangement", "Arrangement", "FE Length arrangement (ValueList)");
            unit.RegisterOutputParam(new Param_Number(), "Side Length Rectangle", "L_FE_rect", "Side length for rectangular mesh refinement type");
            unit.RegisterOutputParam(new Param_Number(), "Target Length Rectangle", "L_FE_i_rect", "Inner target FE length for rectangular mesh refinement type");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// Writes every field to its output regardless of the Specified flags, so fields never
        /// supplied during assembly come out as their defaults.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Mesh_Refinement gooObject)
        {
            DA.SetData("Mesh Refinement No.", gooObject.no);
            // Refinement Type and Length Arrangement pass enum values to outputs registered as
            // integers.
            DA.SetData("Refinement Type", gooObject.type);
            DA.SetData("Radius", gooObject.circular_radius);
            DA.SetData("Inner Target Length", gooObject.circular_target_inner_length);
            DA.SetData("Outer Target Length", gooObject.circular_target_outer_length);
            DA.SetData("Length Arrangement", gooObject.circular_length_arrangement);
            DA.SetData("Side Length Rectangle", gooObject.rectangular_side);
            DA.SetData("Target Length Rectangle", gooObject.rectangular_target_inner_length);
            // After Assemble with no comment connected, this output receives an empty string.
            DA.SetData("Comment", gooObject.comment);
        }
        #endregion
    } // end of class
} // end of namespace
