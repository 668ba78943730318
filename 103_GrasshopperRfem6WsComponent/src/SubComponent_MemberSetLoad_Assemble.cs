/*
 * Gathers up to twenty-five optional Grasshopper inputs into a Goo_Member_Set_Load for the
 * Assemble mode of a member set load component, the reverse of the matching Extract mode.
 * registerEvaluationUnits creates the unit and registers the inputs before the single generic
 * output. SetInput registers parameters in a fixed order and then refers to several of them by
 * position, so the order of the RegisterInputParam calls is part of the contract.
 * PerformAutomaticRead reads every input by name into a local default, records in a matching
 * Specified flag whether that input supplied data, and then copies every value into the object,
 * supplied or not.
 */
using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Collections.Generic;
using System.Linq;

namespace GrasshopperRfem6WsComponent
{
	/// <summary>
	/// Sub-mode named "Assemble"; its input names must match the output names of the Extract mode
	/// so that both read and write the same fields.
	/// </summary>
	public class SubComponent_MemberSetLoad_Assemble : SubComponent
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
			// The unit name comes from name() and display_name(), so changing those strings
			// renames the unit.
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Assemble Member Set Load.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		
		// This method can be overriden if elements have to be created on component load.
		// Normal use is to add menu items to the plugin and set it's state (enable, check, etc.)
		public override void OnComponentLoaded()
		{
		}

		#region Inputs/Outputs

		protected void SetInput(EvaluationUnit unit)
		{
			// Every input uses the default item access except Members Set No., which takes a list;
			// counting from index 0, Load type ends up at index 3 and Comment at index 24.
			unit.RegisterInputParam(new Param_Integer(), "Member Set Load No.", "No.", "Optional index number");
			unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
			unit.RegisterInputParam(new Param_Integer(), "Members Set No.", "Set No.", "Member set index number the load is assigned to", GH_ParamAccess.list);
			unit.RegisterInputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the member set load (Value List)");
			unit.RegisterInputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the member set load (Value List)");
			unit.RegisterInputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
			unit.RegisterInputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the member set load (Value List)");
			unit.RegisterInputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m or Nm/m or bar]");
			unit.RegisterInputParam(new Param_Number(), "Load distance A", "A", "Absolut load distance required for multiple load distribution types [m]");
			unit.RegisterInputParam(new Param_Number(), "Load distance B", "B", "Absolut load distance required for multiple load distribution types [m]");
			unit.RegisterInputParam(new Param_Number(), "Load distance C", "C", "Absolut load distance required for multiple load distribution types [m]");
			unit.RegisterInputParam(new Param_Integer(), "Number of loads n", "n", "Number of loads related to load distribution \"Concentrated - n x\"");
			unit.RegisterInputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
			unit.RegisterInputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
			unit.RegisterInputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
			unit.RegisterInputParam(new Param_Number(), "Load magnitude Tc", "Tc", "Load magnitude for uniform heating related to load type \"Temperature Change\" [°C]");
			unit.RegisterInputParam(new Param_Number(), "Load magnitude delta-T", "delta-T", "Load magnitude for linear heating over the section width related to load type \"Temperature Change\" [°C]");

			//'Form Finding' is only relevant for RF-FORM-FINDING add-on
			unit.RegisterInputParam(new Param_Integer(), "Definition type", "Def type", "Definition type for Form Finding load type (ValueList)");
			unit.RegisterInputParam(new Param_Integer(), "Geometry definition", "Geo def", "Geometry definition for geometric definition type (ValueList)");
			// Feeds form_finding_magnitude_is_defined_as_relative; when nothing is connected, that
			// field falls back to false.
			unit.RegisterInputParam(new Param_Boolean(), "Switch rel/abs", "%", "Switch for relative or absolute input (Boolean toggle)");
			unit.RegisterInputParam(new Param_Number(), "Absolute magnitude", "Lc / S", "Absolute magnitude input [m]");
			unit.RegisterInputParam(new Param_Number(), "Relative magnitude", "Lc,rel/Srel", "Relative magnitude input [%]");
			unit.RegisterInputParam(new Param_Integer(), "Internal force definition", "Int force", "Internal force definition for geometric definition type (ValueList)");
			unit.RegisterInputParam(new Param_Integer(), "Force definition", "Force def", "Force definition for force definition type (ValueList)");
			unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
			// Value lists are attached by position: 3 is Load type, 4 Load distribution, 6 Load
			// direction, 17 Definition type, 18 Geometry definition, 22 Internal force definition
			// and 23 Force definition. Inserting or removing an input before any of these shifts
			// the indices and puts a value list on the wrong input.
			unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_load_type));
			unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_load_distribution));
			unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_load_direction));
			unit.Inputs[17].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_form_finding_definition_type));
			unit.Inputs[18].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_form_finding_geometry_definition));
			unit.Inputs[22].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_form_finding_internal_force));
			unit.Inputs[23].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_load_form_finding_force_definition));

			// Setting input types as optional
			unit.Inputs.ForEach(i => i.Parameter.Optional = true);

			// Creating group of inputs related to 'Load type'
			UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 8, 24, true, true);
		}

		protected void SetOutput(EvaluationUnit unit)
		{
			// The assembled object leaves through this one generic output.
			unit.RegisterOutputParam(new Param_GenericObject(), "Member Set Load", "Member Set Load", "RFEM Member Set Load");
		}

		/// <summary>
		/// Automatic reading of Goo object
		/// </summary>
		/// <param name="DA"></param>
		/// <param name="gooObject"></param>
		static private void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Set_Load gooObject)
		{
			// Locals hold the fallbacks used when an input is absent: 0, 0.0, false, an empty
			// string or an empty list. They are written to the object whether or not the input
			// supplied data.
			int tmpNo = 0;
			int tmpLoadCase = 0;
			List<Int32> tmpMemberSets = new List<Int32>();
			int tmpLoadType = 0;
			int tmpLoadDistribution = 0;
			string tmpCoordinateSystem = string.Empty;
			int tmpLoadDirection = 0;
			double tmpMagnitude = 0.0;
			double tmpDistanceAAbsolute = 0.0;
			double tmpDistanceBAbsolute = 0.0;
			double tmpDistanceCAbsolute = 0.0;
			int tmpCountN = 0;
			double tmpMagnitude1 = 0.0;
			double tmpMagnitude2 = 0.0;
			double tmpMagnitude3 = 0.0;
			double tmpMagnitudeT = 0.0;
			double tmpMagnitudeDeltaT = 0.0;
			int tmpFormFindingDefinitionType = 0;
			int tmpFormFindingGeometryDefinition = 0;
			bool tmpFormFindingMagnitudeIsDefinedAsRelative = false;
			double tmpFormFindingMagnitudeAbsolute = 0.0;
			double tmpFormFindingMagnitudeRelative = 0.0;
			int tmpFormFindingInternalForce = 0;
			int tmpFormFindingForceDefinition = 0;
			string tmpComment = string.Empty;

			// Automatic read
			gooObject.noSpecified = DA.GetData("Member Set Load No.", ref tmpNo);
			// GetData returns true only when the named input yielded data, so each Specified flag
			// records presence separately from the value. For example, a missing Load distance A
			// leaves distance_a_absoluteSpecified false while distance_a_absolute is still set to
			// 0.0.
			gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref tmpLoadCase);
			// Reads all items of the list input; with nothing connected, the flag is false and
			// member_sets later becomes an empty array, not null.
			gooObject.member_setsSpecified = DA.GetDataList<Int32>("Members Set No.", tmpMemberSets);
			gooObject.load_typeSpecified = DA.GetData("Load type", ref tmpLoadType);
			gooObject.load_distributionSpecified = DA.GetData("Load distribution", ref tmpLoadDistribution);
			// The coordinate system is kept as text, so Local or a number such as 1 passes through
			// unchanged; when absent, it stays the empty string.
			gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system", ref tmpCoordinateSystem);
			gooObject.load_directionSpecified = DA.GetData("Load direction", ref tmpLoadDirection);
			gooObject.magnitudeSpecified = DA.GetData("Load magnitude p", ref tmpMagnitude);
			gooObject.distance_a_absoluteSpecified = DA.GetData("Load distance A", ref tmpDistanceAAbsolute);
			gooObject.distance_b_absoluteSpecified = DA.GetData("Load distance B", ref tmpDistanceBAbsolute);
			gooObject.distance_c_absoluteSpecified = DA.GetData("Load distance C", ref tmpDistanceCAbsolute);
			gooObject.count_nSpecified = DA.GetData("Number of loads n", ref tmpCountN);
			gooObject.magnitude_1Specified = DA.GetData("Load magnitude p1", ref tmpMagnitude1);
			gooObject.magnitude_2Specified = DA.GetData("Load magnitude p2", ref tmpMagnitude2);
			gooObject.magnitude_3Specified = DA.GetData("Load magnitude p3", ref tmpMagnitude3);
			gooObject.magnitude_t_cSpecified = DA.GetData("Load magnitude Tc", ref tmpMagnitudeT);
			gooObject.magnitude_delta_tSpecified = DA.GetData("Load magnitude delta-T", ref tmpMagnitudeDeltaT);
			gooObject.form_finding_definition_typeSpecified = DA.GetData("Definition type", ref tmpFormFindingDefinitionType); //'Form Finding' is only relevant for RF-FORM-FINDING add-on
			gooObject.form_finding_geometry_definitionSpecified = DA.GetData("Geometry definition", ref tmpFormFindingGeometryDefinition);
			gooObject.form_finding_magnitude_is_defined_as_relativeSpecified = DA.GetData("Switch rel/abs", ref tmpFormFindingMagnitudeIsDefinedAsRelative);
			gooObject.form_finding_magnitude_absoluteSpecified = DA.GetData("Absolute magnitude", ref tmpFormFindingMagnitudeAbsolute);
			gooObject.form_finding_magnitude_relativeSpecified = DA.GetData("Relative magnitude", ref tmpFormFindingMagnitudeRelative);
			gooObject.form_finding_internal_forceSpecified = DA.GetData("Internal force definition", ref tmpFormFindingInternalForce);
			gooObject.form_finding_force_definitionSpecified = DA.GetData("Force definition", ref tmpFormFindingForceDefinition);
			gooObject.commentSpecified = DA.GetData("Comment", ref tmpComment);

			// Assignments follow all flag updates and are unconditional, so a 0 or empty value
			// here says nothing about user input; only the flags do.
			gooObject.no = tmpNo;
			gooObject.load_case = tmpLoadCase;
			// ToArray copies the list, so the object holds its own array of member set numbers.
			gooObject.member_sets = tmpMemberSets.ToArray();
			// Integer-to-enum casts perform no range check: an absent input becomes the enum's
			// zero value, and an integer with no named member is stored as given, with
			// load_typeSpecified still true.
			gooObject.load_type = (member_set_load_load_type)tmpLoadType;
			gooObject.load_distribution = (member_set_load_load_distribution)tmpLoadDistribution;
			gooObject.coordinate_system = tmpCoordinateSystem;
			gooObject.load_direction = (member_set_load_load_direction)tmpLoadDirection;
			gooObject.magnitude = tmpMagnitude;
			gooObject.distance_a_absolute = tmpDistanceAAbsolute;
			gooObject.distance_b_absolute = tmpDistanceBAbsolute;
			gooObject.distance_c_absolute = tmpDistanceCAbsolute;
			gooObject.count_n = tmpCountN;
			gooObject.magnitude_1 = tmpMagnitude1;
			gooObject.magnitude_2 = tmpMagnitude2;
			gooObject.magnitude_3 = tmpMagnitude3;
			gooObject.magnitude_t_c = tmpMagnitudeT;
			gooObject.magnitude_delta_t = tmpMagnitudeDeltaT;
			// The Form Finding enums are cast the same unchecked way; with their inputs left
			// empty, each holds 0 cast to its enum type.
			gooObject.form_finding_definition_type = (member_set_load_form_finding_definition_type)tmpFormFindingDefinitionType; // Form Finding
			gooObject.form_finding_geometry_definition = (member_set_load_form_finding_geometry_definition)tmpFormFindingGeometryDefinition;
			gooObject.form_finding_magnitude_is_defined_as_relative = tmpFormFindingMagnitudeIsDefinedAsRelative;
			gooObject.form_finding_magnitude_absolute = tmpFormFindingMagnitudeAbsolute;
			gooObject.form_finding_magnitude_relative = tmpFormFindingMagnitudeRelative;
			gooObject.form_finding_internal_force = (member_set_load_form_finding_internal_force)tmpFormFindingInternalForce;
			gooObject.form_finding_force_definition = (member_set_load_form_finding_force_definition)tmpFormFindingForceDefinition;
			gooObject.comment = tmpComment;
		}
		#endregion
	}
}
