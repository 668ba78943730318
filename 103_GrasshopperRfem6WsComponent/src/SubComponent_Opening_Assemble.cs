/*
 * Defines the "Assemble" mode for openings. One unit takes five inputs and yields one generic RFEM
 * opening. The inputs are an optional surface, an opening number, lists of boundary line numbers
 * and host surface numbers, and a comment. PerformAutomaticRead copies the number, both lists and
 * the comment into a Goo_Opening and records for each field whether its input supplied data.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_Opening_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Opening.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Surface(), "GH Surface", "GH Surface", "", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Opening No.", "No.", "Optional index number", GH_ParamAccess.item);
            // Per its description, this input gives boundary lines by number as an alternative to
            // the surface geometry above. Both are optional, so either can be left empty.
            unit.RegisterInputParam(new Param_Integer(), "Boundary Lines No.", "Lines No.", "Index numbers of boundary lines as alternative to GH Surface-Input", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "In Surface No.", "Surface No.", "Surface index number the opening should be assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Opening", "Opening", "RFEM Opening", GH_ParamAccess.item);
        }

        /// <summary>
        /// Inputs are fetched by their registered names. Each unset input leaves its local at 0, an
        /// empty string or an empty list, and its Specified flag false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Opening gooObject)
        {
            int noInput = 0;
            System.Collections.Generic.List<int> boundary_linesInput = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> surfacesInput = new System.Collections.Generic.List<int>();
            string commentInput = string.Empty;

            // Set data specified
            gooObject.noSpecified = DA.GetData("Opening No.", ref noInput);
            gooObject.boundary_linesSpecified = DA.GetDataList("Boundary Lines No.", boundary_linesInput);
            gooObject.surfacesSpecified = DA.GetDataList("In Surface No.", surfacesInput);
            gooObject.commentSpecified = DA.GetData("Comment", ref commentInput);

            // Set data
            gooObject.no = noInput;
            // Both lists are copied to arrays, so an unconnected list input gives an empty array,
            // not null.
            gooObject.boundary_lines = boundary_linesInput.ToArray();
            gooObject.surfaces = surfacesInput.ToArray();
            gooObject.comment = commentInput;
        }
        }
    }
