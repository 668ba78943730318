/*
 * Builds a line object from Grasshopper inputs. registerEvaluationUnits creates one unit,
 * registers it with the manager, then adds ten optional inputs and one generic output. Value lists
 * attach to inputs by position, so the order in SetInput must stay fixed. PerformAutomaticRead
 * reads inputs by their exact names, flags each one as specified or not, and copies the values
 * onto a Goo_Line.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using System;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Assemble data
    /// </summary>
    public class SubComponent_Line_Assemble : SubComponent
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
            // EvaluationUnit
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line.");
            unitManager.RegisterUnit(unit);

            // inputs
            SetInput(unit);

            // outputs
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Indices used below: 3 is line type, 4 is rotation type and 7 is rotation plane; inputs
        /// 5, 6, 8 and 9 remain plain values.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Curve(), "GH Line", "GH Line", "");
            unit.RegisterInputParam(new Param_Integer(), "Line No.", "No.", "Optional index number");
            // The only list-access input, holding the node numbers that define the line.
            unit.RegisterInputParam(new Param_Integer(), "Nodes No.", "Nodes No.", "Node index numbers as alternative to GH Node-Input", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Line Type", "Type", "Optional line type definition (Value List)");
            unit.RegisterInputParam(new Param_Integer(), "Rotation Type", "R-Type", "Optional input required in case the line should be rotated (ValueList)");
            unit.RegisterInputParam(new Param_Number(), "Rotation Angle", "β", "Optional rotation angle β in [rad]");
            unit.RegisterInputParam(new Param_Integer(), "Rotation Help Node", "R-Node", "Optional help node to define the line rotation (node index number)");
            unit.RegisterInputParam(new Param_Integer(), "Rotation Plane", "R-Plane", "Optional rotation plane (ValueList)");
            unit.RegisterInputParam(new Param_Integer(), "Mesh Refinement", "Mesh", "Optional input for definition of mesh refinements from line mesh refinement component");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
            
            //valuelists
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_type));
            unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_rotation_specification_type));
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_rotation_plane));
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // The bounds 3 and 9 span every input after "Nodes No.", from "Line Type" to
            // "Comment".
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 3, 9);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line", "Line", "RFEM Line");
        }

        /// <summary>
        /// Each GetData or GetDataList result becomes the matching Specified flag. Values are then
        /// copied regardless, so a missing input leaves 0, 0.0, an empty string or an empty node
        /// array on the object.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line gooObject)
        {
            int i_no = new int();
            int i_lineType = new int();
            int i_rotationSpecificationType = new int();
            int i_rotationHelpNode = new int();
            int i_rotationPlane = new int();
            int i_meshRefinement = new int();
            double d_rotationAngle = new double();
            string s_comment = string.Empty;           
            List<int> i_lineDefinitionList = new List<int>();

            gooObject.noSpecified = DA.GetData("Line No.", ref i_no);
            gooObject.definition_nodesSpecified = DA.GetDataList("Nodes No.", i_lineDefinitionList);
            gooObject.typeSpecified = DA.GetData("Line Type", ref i_lineType);
            gooObject.rotation_specification_typeSpecified = DA.GetData("Rotation Type", ref i_rotationSpecificationType);
            gooObject.rotation_angleSpecified = DA.GetData("Rotation Angle", ref d_rotationAngle);
            gooObject.rotation_help_nodeSpecified = DA.GetData("Rotation Help Node", ref i_rotationHelpNode);
            gooObject.rotation_planeSpecified = DA.GetData("Rotation Plane", ref i_rotationPlane);
            gooObject.mesh_refinementSpecified = DA.GetData("Mesh Refinement", ref i_meshRefinement);
            gooObject.commentSpecified = DA.GetData("Comment", ref s_comment);

            gooObject.no = i_no;
            gooObject.definition_nodes = i_lineDefinitionList.ToArray();
            // The integer is cast to the enum as-is; without an input it is 0.
            gooObject.type = (line_type)i_lineType;
            gooObject.rotation_specification_type = (line_rotation_specification_type)i_rotationSpecificationType;
            gooObject.rotation_angle = d_rotationAngle;
            gooObject.rotation_help_node = i_rotationHelpNode;
            gooObject.rotation_plane = (line_rotation_plane)i_rotationPlane;
            // The help node and mesh refinement are stored as plain integer numbers, with no enum
            // cast.
            gooObject.mesh_refinement = i_meshRefinement;
            gooObject.comment = s_comment;            
        }
    }
}
