/*
 * Defines the Assemble mode of a nodal support component. It builds one evaluation unit's inputs
 * and output and turns the values read from those inputs into a Goo_Nodal_Support.
 * registerEvaluationUnits creates the unit and registers it with the manager, then calls SetInput
 * and SetOutput, so parameters are added to the instance the manager already holds. SetInput
 * declares the inputs in a fixed order because value lists are later attached by position.
 * PerformAutomaticRead instead looks inputs up by their long names, and for each field it records
 * both the value and whether the input actually supplied data.
 */
using System.Collections.Generic;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
	/// <summary>
	/// Sub-mode whose name text is reused as the evaluation unit's name and display name.
	/// </summary>
	public class SubComponent_NodalSupport_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
	{
		/// <summary>
		/// Identifier of this mode; registerEvaluationUnits passes it as the unit's name.
		/// </summary>
		public override string name()
			=> "Assemble";

		/// <summary>
		/// Returns the same text as name(), so the shown label and the identifier stay equal.
		/// </summary>
		public override string display_name()
			=> name();

		/// <summary>
		/// Registers the unit with the manager before populating it; the third constructor argument
		/// is the unit's description text.
		/// </summary>
		public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
		{
			Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(), display_name(), "Assemble Nodal Support.");
			unitManager.RegisterUnit(unit);

			SetInput(unit);
			SetOutput(unit);
		}

		/// <summary>
		/// Nothing needs to happen when the component loads, so the override is empty.
		/// </summary>
		public override void OnComponentLoaded()
		{
		}

		/// <summary>
		/// Registers 31 inputs, with indices 0 to 30 in the order written. These are GH Node,
		/// support number, node numbers, six stiffnesses (3–8), six nonlinearity selectors (9–14),
		/// three friction coefficients (15–17), the specific-direction toggle (18), direction type
		/// (19), axis sequence (20), three angles (21–23), the two directed-to-node axes (24, 25),
		/// the two node numbers (26, 27), line (28), member (29) and comment (30). Inserting or
		/// removing an input shifts these indices and misplaces the EnumInput assignments below.
		/// </summary>
		protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
		{
			// Inputs
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Point(), "GH Node", "GH Node", "", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Support No.", "No.", "Optional index number", Grasshopper.Kernel.GH_ParamAccess.item);
			// List access, so several node numbers can be given at once; PerformAutomaticRead
			// copies them into an array.
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nodes No.", "Nodes No.", "Index numbers of nodes as alternative to GH Node-input", Grasshopper.Kernel.GH_ParamAccess.list);
			// Stiffnesses are plain numbers. The description gives 0 for a free and infinity for a
			// rigid direction, and the value is passed to the goo object unchanged.
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [Nm/rad] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [Nm/rad] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [Nm/rad] | Free: 0 | Rigid: inf", Grasshopper.Kernel.GH_ParamAccess.item);
			// Nonlinearity is entered as an integer that PerformAutomaticRead casts to the
			// matching nonlinearity enum; a value list attached further down supplies the choices.
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity X", "Nonlin X", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity Y", "Nonlin Y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity Z", "Nonlin Z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity φ-X", "Nonlin φ-X", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity φ-Y", "Nonlin φ-Y", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Nonlinearity φ-Z", "Nonlin φ-Z", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Friction coefficient X", "µX", "Optional input for nonlinearity friction for u-X", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Friction coefficient Y", "µY", "Optional input for nonlinearity friction for u-Y", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Friction coefficient Z", "µZ", "Optional input for nonlinearity friction for u-Z", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Boolean(), "Specific direction", "S-dir", "Optional setting to rotate the nodal support (Boolean Toggle)", Grasshopper.Kernel.GH_ParamAccess.item);
			// Direction type and sequence are also integers, cast to their enums in
			// PerformAutomaticRead.
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Direction Type", "D-type", "Optional setting for definition of the direction type (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Sequence", "Seq", "Optiopal setting related to definition type \"Rotated via 3 Angels\" (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotated about angle 1", "Angle 1", "Optional input related to definition type \"Rotated via 3 Angles\"", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotated about angle 2", "Angle 2", "Optional input related to definition type \"Rotated via 3 Angles\"", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(), "Rotated about angle 3", "Angle 3", "Optional input related to definition type \"Rotated via 3 Angles\"", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "1st axis", "1st axis", "Optional input related to definition type \"Directed to Node\" (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "2nd axis", "2nd axis", "Optional input related to definition type \"Directed to Node\" (Value List)", Grasshopper.Kernel.GH_ParamAccess.item);
			// Node, line and member references are plain integers, copied into the goo object
			// without any lookup.
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Direct to Node No.", "Di-Node", "Optional input related to definition type \"Directed to Node\". Node index number required", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "In plane by node No.", "Pl-Node", "Optional input related to definition type \"Directed to Node\". Node index number required", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Line No.", "Line No.", "Optional input related to definition type \"Parallel to CS of Line\". Line index number required", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Member No.", "Mem No.", "Optional input related to definition type \"Parallel to CS of Member\". Member index number required", Grasshopper.Kernel.GH_ParamAccess.item);
			unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Comment", "Comment", "Optional comment", Grasshopper.Kernel.GH_ParamAccess.item);

			// Input's field settings
			unit.Inputs[9].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_spring_x_nonlinearity));
			// Together with the assignment to input 9 just above, these attach value lists to the
			// six nonlinearity inputs 9–14; each index must match the registration order in
			// SetInput.
			unit.Inputs[10].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_spring_y_nonlinearity));
			unit.Inputs[11].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_spring_z_nonlinearity));
			unit.Inputs[12].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_rotational_restraint_x_nonlinearity));
			unit.Inputs[13].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_rotational_restraint_y_nonlinearity));
			unit.Inputs[14].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_rotational_restraint_z_nonlinearity));
			// Index 19 is Direction Type and 20 is Sequence; 24 and 25 are the first and second
			// axis for directed-to-node.
			unit.Inputs[19].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_specific_direction_type));
			unit.Inputs[20].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_axes_sequence));
			unit.Inputs[24].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_directed_to_node_first_axis));
			unit.Inputs[25].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_support_directed_to_node_second_axis));

			// Every input is optional, so the component runs with any subset connected. A missing
			// input keeps its default in PerformAutomaticRead, and its Specified flag is false.
			unit.Inputs.ForEach(i => i.Parameter.Optional = true);
			// The numbers 9 and 30 are the indices of Nonlinearity X and Comment, the span from
			// the first nonlinearity input to the last input.
			UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 9, 30, true, true);
		}

		/// <summary>
		/// A single generic output carries the assembled nodal support object.
		/// </summary>
		protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
		{
			// Outputs
			unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_GenericObject(), "Nodal Support", "Nodal Support", $"RFEM Nodal Support");
		}

		/// <summary>
		/// Reads every input except GH Node into gooObject. Each GetData call returns whether data
		/// was retrieved, and that result goes into the matching Specified flag, so a consumer can
		/// tell an explicit 0 from an empty input. Inputs are fetched by their registered long
		/// names, so renaming one in SetInput needs the same change here.
		/// </summary>
		private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Nodal_Support gooObject)
		{
			// Defaults are 0, 0.0, false, an empty node list and an empty comment. These are the
			// values gooObject receives for any input that delivered no data.
			int gh_type_support_no = 0;
			var gh_type_nodes = new List<int>();
			double gh_type_spring_x = 0.0;
			double gh_type_spring_y = 0.0;
			double gh_type_spring_z = 0.0;
			double gh_type_rotational_restraint_x = 0.0;
			double gh_type_rotational_restraint_y = 0.0;
			double gh_type_rotational_restraint_z = 0.0;
			int gh_type_spring_x_nonlinearity = 0;
			int gh_type_spring_y_nonlinearity = 0;
			int gh_type_spring_z_nonlinearity = 0;
			int gh_type_rotational_restraint_x_nonlinearity = 0;
			int gh_type_rotational_restraint_y_nonlinearity = 0;
			int gh_type_rotational_restraint_z_nonlinearity = 0;
			double gh_type_friction_coefficient_x = 0.0;
			double gh_type_friction_coefficient_y = 0.0;
			double gh_type_friction_coefficient_z = 0.0;
			bool gh_type_specific_direction_enabled = false;
			int gh_type_specific_direction_type = 0;
			int gh_type_axes_sequence = 0;
			double gh_type_rotated_about_angle_1 = 0.0;
			double gh_type_rotated_about_angle_2 = 0.0;
			double gh_type_rotated_about_angle_3 = 0.0;
			int gh_type_directed_to_node_first_axis = 0;
			int gh_type_directed_to_node_second_axis = 0;
			int gh_type_directed_to_node_direction_node = 0;
			int gh_type_directed_to_node_plane_node = 0;
			int gh_type_parallel_to_line = 0;
			int gh_type_parallel_to_member = 0;
			string gh_type_comment = string.Empty;
			// All flags are set first, from the bool each read returns; the values are assigned
			// afterwards.
			gooObject.noSpecified = DA.GetData("Support No.", ref gh_type_support_no);
			// For the list input the flag is true when GetDataList retrieved data; with none, the
			// list stays empty.
			gooObject.nodesSpecified = DA.GetDataList("Nodes No.", gh_type_nodes);
			gooObject.spring_xSpecified = DA.GetData("Translational Spring X", ref gh_type_spring_x);
			gooObject.spring_ySpecified = DA.GetData("Translational Spring Y", ref gh_type_spring_y);
			gooObject.spring_zSpecified = DA.GetData("Translational Spring Z", ref gh_type_spring_z);
			gooObject.rotational_restraint_xSpecified = DA.GetData("Rotational Restraint X", ref gh_type_rotational_restraint_x);
			gooObject.rotational_restraint_ySpecified = DA.GetData("Rotational Restraint Y", ref gh_type_rotational_restraint_y);
			gooObject.rotational_restraint_zSpecified = DA.GetData("Rotational Restraint Z", ref gh_type_rotational_restraint_z);
			gooObject.spring_x_nonlinearitySpecified = DA.GetData("Nonlinearity X", ref gh_type_spring_x_nonlinearity);
			gooObject.spring_y_nonlinearitySpecified = DA.GetData("Nonlinearity Y", ref gh_type_spring_y_nonlinearity);
			gooObject.spring_z_nonlinearitySpecified = DA.GetData("Nonlinearity Z", ref gh_type_spring_z_nonlinearity);
			gooObject.rotational_restraint_x_nonlinearitySpecified = DA.GetData("Nonlinearity φ-X", ref gh_type_rotational_restraint_x_nonlinearity);
			gooObject.rotational_restraint_y_nonlinearitySpecified = DA.GetData("Nonlinearity φ-Y", ref gh_type_rotational_restraint_y_nonlinearity);
			gooObject.rotational_restraint_z_nonlinearitySpecified = DA.GetData("Nonlinearity φ-Z", ref gh_type_rotational_restraint_z_nonlinearity);
			gooObject.friction_coefficient_xSpecified = DA.GetData("Friction coefficient X", ref gh_type_friction_coefficient_x);
			gooObject.friction_coefficient_ySpecified = DA.GetData("Friction coefficient Y", ref gh_type_friction_coefficient_y);
			gooObject.friction_coefficient_zSpecified = DA.GetData("Friction coefficient Z", ref gh_type_friction_coefficient_z);
			gooObject.specific_direction_enabledSpecified = DA.GetData("Specific direction", ref gh_type_specific_direction_enabled);
			gooObject.specific_direction_typeSpecified = DA.GetData("Direction Type", ref gh_type_specific_direction_type);
			gooObject.axes_sequenceSpecified = DA.GetData("Sequence", ref gh_type_axes_sequence);
			gooObject.rotated_about_angle_1Specified = DA.GetData("Rotated about angle 1", ref gh_type_rotated_about_angle_1);
			gooObject.rotated_about_angle_2Specified = DA.GetData("Rotated about angle 2", ref gh_type_rotated_about_angle_2);
			gooObject.rotated_about_angle_3Specified = DA.GetData("Rotated about angle 3", ref gh_type_rotated_about_angle_3);
			gooObject.directed_to_node_first_axisSpecified = DA.GetData("1st axis", ref gh_type_directed_to_node_first_axis);
			gooObject.directed_to_node_second_axisSpecified = DA.GetData("2nd axis", ref gh_type_directed_to_node_second_axis);
			gooObject.directed_to_node_direction_nodeSpecified = DA.GetData("Direct to Node No.", ref gh_type_directed_to_node_direction_node);
			gooObject.directed_to_node_plane_nodeSpecified = DA.GetData("In plane by node No.", ref gh_type_directed_to_node_plane_node);
			gooObject.parallel_to_lineSpecified = DA.GetData("Line No.", ref gh_type_parallel_to_line);
			gooObject.parallel_to_memberSpecified = DA.GetData("Member No.", ref gh_type_parallel_to_member);
			gooObject.commentSpecified = DA.GetData("Comment", ref gh_type_comment);

			// Every field is copied whether or not its input was specified; only the Specified
			// flags record which values were actually supplied.
			gooObject.no = gh_type_support_no;
			// ToArray makes a new array, which is empty rather than null when no node numbers
			// arrived.
			gooObject.nodes = gh_type_nodes.ToArray();
			gooObject.spring_x = gh_type_spring_x;
			gooObject.spring_y = gh_type_spring_y;
			gooObject.spring_z = gh_type_spring_z;
			gooObject.rotational_restraint_x = gh_type_rotational_restraint_x;
			gooObject.rotational_restraint_y = gh_type_rotational_restraint_y;
			gooObject.rotational_restraint_z = gh_type_rotational_restraint_z;
			// Each integer becomes an enum value by a plain cast. The cast maps the number to the
			// member with that underlying value and does not reject numbers that name no member.
			gooObject.spring_x_nonlinearity = (nodal_support_spring_x_nonlinearity)gh_type_spring_x_nonlinearity;
			gooObject.spring_y_nonlinearity = (nodal_support_spring_y_nonlinearity)gh_type_spring_y_nonlinearity;
			gooObject.spring_z_nonlinearity = (nodal_support_spring_z_nonlinearity)gh_type_spring_z_nonlinearity;
			gooObject.rotational_restraint_x_nonlinearity = (nodal_support_rotational_restraint_x_nonlinearity)gh_type_rotational_restraint_x_nonlinearity;
			gooObject.rotational_restraint_y_nonlinearity = (nodal_support_rotational_restraint_y_nonlinearity)gh_type_rotational_restraint_y_nonlinearity;
			gooObject.rotational_restraint_z_nonlinearity = (nodal_support_rotational_restraint_z_nonlinearity)gh_type_rotational_restraint_z_nonlinearity;
			gooObject.friction_coefficient_x = gh_type_friction_coefficient_x;
			gooObject.friction_coefficient_y = gh_type_friction_coefficient_y;
			gooObject.friction_coefficient_z = gh_type_friction_coefficient_z;
			gooObject.specific_direction_enabled = gh_type_specific_direction_enabled;
			// Direction type, axis sequence and the two directed-to-node axes are cast to their
			// enums the same way.
			gooObject.specific_direction_type = (nodal_support_specific_direction_type)gh_type_specific_direction_type;
			gooObject.axes_sequence = (nodal_support_axes_sequence)gh_type_axes_sequence;
			gooObject.rotated_about_angle_1 = gh_type_rotated_about_angle_1;
			gooObject.rotated_about_angle_2 = gh_type_rotated_about_angle_2;
			gooObject.rotated_about_angle_3 = gh_type_rotated_about_angle_3;
			gooObject.directed_to_node_first_axis = (nodal_support_directed_to_node_first_axis)gh_type_directed_to_node_first_axis;
			gooObject.directed_to_node_second_axis = (nodal_support_directed_to_node_second_axis)gh_type_directed_to_node_second_axis;
			// Node, line and member numbers are stored exactly as given.
			gooObject.directed_to_node_direction_node = gh_type_directed_to_node_direction_node;
			gooObject.directed_to_node_plane_node = gh_type_directed_to_node_plane_node;
			gooObject.parallel_to_line = gh_type_parallel_to_line;
			gooObject.parallel_to_member = gh_type_parallel_to_member;
			// Comment stays the empty string when nothing was supplied.
			gooObject.comment = gh_type_comment;
		}
	}
}
