/*
 * Builds the Extract mode, the reverse of Assemble. One generic input takes an RFEM surface mesh
 * refinement, and three outputs expose its number, target finite element length and comment.
 * PerformAutomaticRead writes each field of a Goo_Surface_Mesh_Refinement to the output that has
 * the same name as the matching Assemble input.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common.Tools;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfaceMeshRefinement_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Extract Surface Mesh Refinement.",
                null);


            unitManager.RegisterUnit(unit);

            this.SetInput(unit);
            this.SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {

        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Surface Mesh Refinement", "Surface Mesh Refinement", "RFEM Surface Mesh Refinement");

        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Mesh Refinement No.", "No.", "Optional index number");

            unit.RegisterOutputParam(new Param_Number(), "FE-Length", "L_FE", "Target lenght of the finite elements [m]");

            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");

        }


        /// <summary>
        /// Fields are written whatever their Specified flags say. A refinement assembled without a
        /// number therefore still outputs the default 0 that Assemble stored.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface_Mesh_Refinement gooObject)
        {
            #region output assignment
            // Each output name here must equal the first name given to RegisterOutputParam in
            // SetOutput.
            DA.SetData("Mesh Refinement No.", gooObject.no);
            DA.SetData("FE-Length", gooObject.target_length);
            DA.SetData("Comment", gooObject.comment);
            #endregion
        }
    }
}
