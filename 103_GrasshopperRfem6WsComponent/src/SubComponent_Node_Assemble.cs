/*
 * Defines the "Assemble" mode of a node component. registerEvaluationUnits creates one evaluation
 * unit, registers it with the manager, then adds four inputs (a point, a node number, a mesh
 * refinement number and a comment) and one generic object output. PerformAutomaticRead copies the
 * optional inputs into a Goo_Node and sets a Specified flag for each field from whether
 * Grasshopper returned data.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Linq;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_Node_Assemble : SubComponent
    {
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Node.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Point(), "GH Node", "GH Node", "", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Node No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Mesh Refinement", "Mesh", "Optional input for definition of mesh refinements from nodal mesh refinement component", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            // Every input, the point included, is made optional, so the component still runs with
            // any input left unconnected; the matching GetData call then returns false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Node", "Node", "RFEM Node", GH_ParamAccess.item);
        }

        /// <summary>
        /// Each GetData finds its parameter by the name registered in SetInput, so renaming an
        /// input means changing the string here too. An input with no data makes GetData return
        /// false and leaves the local at its start value, so the field becomes 0 or an empty string
        /// and its Specified flag is false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Node gooObject)
        {
            int noInput = 0;
            int mesh_refinementInput = 0;
            string commentInput = string.Empty;

            // Set data specified
            gooObject.noSpecified = DA.GetData("Node No.", ref noInput);
            gooObject.mesh_refinementSpecified = DA.GetData("Mesh Refinement", ref mesh_refinementInput);
            gooObject.commentSpecified = DA.GetData("Comment", ref commentInput);

            // Set data
            gooObject.no = noInput;
            gooObject.mesh_refinement = mesh_refinementInput;
            gooObject.comment = commentInput;
        }
        }
    }
