/*
 * Defines the "Assemble" mode for rigid links. One unit yields one generic RFEM rigid link from a
 * link number, a type picked from a value list, two line numbers, a surface number, lists of node
 * and line numbers, and a comment. The input descriptions tie inputs to types: the line and
 * surface numbers serve the line-based types and the two lists serve diaphragms.
 * PerformAutomaticRead copies every input into a Goo_Rigid_Link with a Specified flag for each.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_RigidLink_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Rigid Link.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Rigid Link No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Rigid Link Type", "Type", "Type of rigid link (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Line 1 No.", "Line 1 No.", "Index number of 1st line for rigid link type \"Line to line\" and \"Line to surface\"", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Line 2 No.", "Line 2 No.", "Index number of 2nd line for rigid link type \"Line to Line\"", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Surface No.", "Surf No.", "Index number of surface for rigid link type \"Line to surface\"", GH_ParamAccess.item);
            // Nodes and lines use list access because a diaphragm takes several of each, unlike
            // the single line and surface inputs above.
            unit.RegisterInputParam(new Param_Integer(), "Nodes No.", "Nodes No.", "Index numbers of nodes for rigid link type \"Diaphragm\"", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Lines No.", "Lines No.", "Index numbers of lines for rigid link type \"Diaphragm\"", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
            // Index 1 is the "Rigid Link Type" input because of registration order. Moving a
            // RegisterInputParam call above it would attach the value list to a different input.
            unit.Inputs[1].EnumInput = UtilitiesHelper.GetEnumValues(typeof(rigid_link_type));

            // All inputs are optional, so a link of one type can leave the inputs of the other
            // types unconnected.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Rigid Link", "Rigid Link", "RFEM Rigid Link", GH_ParamAccess.item);
        }

        /// <summary>
        /// Inputs are read by name. An unset input leaves its local at 0, an empty string or an
        /// empty list, and its Specified flag false. Nothing here checks that the supplied inputs
        /// fit the chosen type.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Rigid_Link gooObject)
        {
            int noInput = 0;
            int typeInput = 0;
            int line1Input = 0;
            int line2Input = 0;
            int surfaceInput = 0;
            System.Collections.Generic.List<int> nodesInput = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> linesInput = new System.Collections.Generic.List<int>();
            string commentInput = string.Empty;

            // Set data specified
            gooObject.noSpecified = DA.GetData("Rigid Link No.", ref noInput);
            gooObject.typeSpecified = DA.GetData("Rigid Link Type", ref typeInput);
            gooObject.line1Specified = DA.GetData("Line 1 No.", ref line1Input);
            gooObject.line2Specified = DA.GetData("Line 2 No.", ref line2Input);
            gooObject.surfaceSpecified = DA.GetData("Surface No.", ref surfaceInput);
            gooObject.nodesSpecified = DA.GetDataList("Nodes No.", nodesInput);
            gooObject.linesSpecified = DA.GetDataList("Lines No.", linesInput);
            gooObject.commentSpecified = DA.GetData("Comment", ref commentInput);

            // Set data
            gooObject.no = noInput;
            // The integer is cast straight to rigid_link_type, so an unset type input gives the
            // member with value 0.
            gooObject.type = (rigid_link_type)typeInput;
            gooObject.line1 = line1Input;
            gooObject.line2 = line2Input;
            gooObject.surface = surfaceInput;
            // The node and line lists become arrays, which are empty when their inputs are
            // unconnected.
            gooObject.nodes = nodesInput.ToArray();
            gooObject.lines = linesInput.ToArray();
            gooObject.comment = commentInput;
        }
        }
    }
