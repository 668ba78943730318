/*
 * Builds the Assemble mode of an RFEM surface mesh refinement subcomponent. It registers one
 * evaluation unit with three optional inputs (number, target finite element length and comment)
 * and one generic output. PerformAutomaticRead takes a Goo_Surface_Mesh_Refinement and reads each
 * input by its registered name. It records whether each read found data in the matching Specified
 * flag, then copies the read values onto the object.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common.Tools;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfaceMeshRefinement_Assemble : SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }
        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// Creates one unit named by name() and display_name() and hands it to the manager, then
        /// fills that same unit object with its inputs and outputs.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Assemble Surface Mesh Refinement.",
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
            unit.RegisterInputParam(new Param_Integer(), "Mesh Refinement No.", "No.", "Optional index number");

            unit.RegisterInputParam(new Param_Number(), "FE-Length", "L_FE", "Target lenght of the finite elements [m]");

            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // Runs after all three registrations, so every input may be left unconnected. An
            // unconnected input makes its GetData call below return false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Surface Mesh Refinement", "Surface Mesh Refinement", "RFEM Surface Mesh Refinement");
        }

        /// <summary>
        /// Example: with only FE-Length connected to 2.5, the object gets noSpecified false and no
        /// 0, target_lengthSpecified true and target_length 2.5, and commentSpecified false with an
        /// empty comment. Values are written even when their flag is false.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface_Mesh_Refinement gooObject)
        {
            #region variable declaration
            int p = new int();
            int _no = p;
            double t = new double();
            double _target_length = t;
            string s = string.Empty;
            string _comment = s;
            #endregion

            #region read input
            // Each string must equal the first name given to RegisterInputParam in SetInput,
            // because the lookup is by that name.
            gooObject.noSpecified = DA.GetData("Mesh Refinement No.", ref _no);
            gooObject.target_lengthSpecified = DA.GetData("FE-Length", ref _target_length);
            gooObject.commentSpecified = DA.GetData("Comment", ref _comment);
            #endregion

            #region assemble object
            gooObject.no = _no;
            gooObject.target_length = _target_length;
            gooObject.comment = _comment;
            #endregion
        }
    }
}
