/*
 * Defines the "Extract" evaluation unit, the inverse of the line mesh refinement assembly: one
 * generic input takes the object and seven outputs expose its fields. registerEvaluationUnits
 * registers the unit and then attaches the input and output parameters. PerformAutomaticRead
 * writes each field to the output whose name matches, so its strings must stay identical to those
 * registered in SetOutput.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineMeshRefinement_Extract : SubComponent
    {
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Line Mesh Refinement.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        { }
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Line Mesh Refinement", "Line Mesh Refinement", "RFEM Line Mesh Refinement");
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            // Output names, nicknames and order repeat the inputs of the assemble unit, so a value
            // assembled there reads back here under the same labels.
            unit.RegisterOutputParam(new Param_Integer(), "Mesh Refinement No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Refinement Type", "Type", "Mesh refinement type (ValueList)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Target Length", "L_FE", "Target length of FE [m] for target length type", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Number Layers", "m", "Amount of layers ", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Number of FE", "n_FE", "Number of finite elements for number of finite elements type", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Number of rows", "n_Rows", "Number of rows for gradually input type", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }
        /// <summary>
        /// Fields are written regardless of their Specified flags, so a field never set on assembly
        /// still comes out, holding its stored default such as 0 for the numbers.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Mesh_Refinement line_mesh_refinement)
        {
            DA.SetData("Mesh Refinement No.", line_mesh_refinement.no);
            DA.SetData("Refinement Type", line_mesh_refinement.type);
            DA.SetData("Target Length", line_mesh_refinement.target_length);
            DA.SetData("Number Layers", line_mesh_refinement.number_of_layers);
            DA.SetData("Number of FE", line_mesh_refinement.elements_finite_elements);
            DA.SetData("Number of rows", line_mesh_refinement.gradual_rows);
            DA.SetData("Comment", line_mesh_refinement.comment);
        }
    }
}
