/*
 * Splits one RFEM member set load, received as a generic object, into twenty-five outputs, one per
 * field, for the Extract mode of a member set load component; it is the counterpart of the
 * Assemble mode. The outputs are registered with the same names as the Assemble inputs, and
 * PerformAutomaticRead addresses them by those names. A name changed in SetOutput must therefore
 * change in PerformAutomaticRead too. The object's Specified flags are never consulted here, so a
 * field that Assemble left unspecified still comes out with its stored default, such as 0 or an
 * empty string.
 */
using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
	/// <summary>
	/// Sub-mode named "Extract"; it registers no value lists, because it only produces data.
	/// </summary>
	public class SubComponent_MemberSetLoad_Extract : SubComponent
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
			// The unit name comes from name() and display_name(), so changing those strings
			// renames the unit.
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Extract Member Set Load.", null);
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
			// Accepts any Grasshopper data; PerformAutomaticRead takes the value as a
			// Goo_Member_Set_Load.
			unit.RegisterInputParam(new Param_GenericObject(), "Member Set Load", "Member Set Load", "RFEM Member Set Load");
		}

		protected void SetOutput(EvaluationUnit unit)
		{
			// Outputs are registered in the same order as the Assemble inputs, so index 3 is Load
			// type here as well; only the names matter to PerformAutomaticRead, though.
			unit.RegisterOutputParam(new Param_Integer(), "Member Set Load No.", "No.", "Optional index number");
			unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
			// Registered like the other integer outputs, but filled with SetDataList, so it
			// carries one item per member set number.
			unit.RegisterOutputParam(new Param_Integer(), "Members Set No.", "Set No.", "Member set index number the load is assigned to");
			unit.RegisterOutputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the member set load (Value List)");
			unit.RegisterOutputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the member set load (Value List)");
			// A text output, because the value is Local or a coordinate system number held as
			// text.
			unit.RegisterOutputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
			unit.RegisterOutputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the member set load (Value List)");
			unit.RegisterOutputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m or Nm/m or bar]");
			unit.RegisterOutputParam(new Param_Number(), "Load distance A", "A", "Absolut load distance required for multiple load distribution types [m]");
			unit.RegisterOutputParam(new Param_Number(), "Load distance B", "B", "Absolut load distance required for multiple load distribution types [m]");
			unit.RegisterOutputParam(new Param_Number(), "Load distance C", "C", "Absolut load distance required for multiple load distribution types [m]");
			unit.RegisterOutputParam(new Param_Integer(), "Number of loads n", "n", "Number of loads related to load distribution \"Concentrated - n x\"");
			unit.RegisterOutputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
			unit.RegisterOutputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
			unit.RegisterOutputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
			unit.RegisterOutputParam(new Param_Number(), "Load magnitude Tc", "Tc", "Load magnitude for uniform heating related to load type \"Temperature Change\" [°C]");
			unit.RegisterOutputParam(new Param_Number(), "Load magnitude delta-T", "delta-T", "Load magnitude for linear heating over the section width related to load type \"Temperature Change\" [°C]");

			//'Form Finding' is only relevant for RF-FORM-FINDING add-on
			unit.RegisterOutputParam(new Param_Integer(), "Definition type", "Def type", "Definition type for Form Finding load type (ValueList)");
			// Form Finding outputs continue from here to Force definition; they mirror the
			// Assemble inputs of the same names.
			unit.RegisterOutputParam(new Param_Integer(), "Geometry definition", "Geo def", "Geometry definition for geometric definition type (ValueList)");
			// A Boolean output mirroring the rel/abs switch input of the Assemble mode.
			unit.RegisterOutputParam(new Param_Boolean(), "Switch rel/abs", "%", "Switch for relative or absolute input (Boolean toggle)");
			unit.RegisterOutputParam(new Param_Number(), "Absolute magnitude", "Lc / S", "Absolute magnitude input [m]");
			unit.RegisterOutputParam(new Param_Number(), "Relative magnitude", "Lc,rel/Srel", "Relative magnitude input [%]");
			unit.RegisterOutputParam(new Param_Integer(), "Internal force definition", "Int force", "Internal force definition for geometric definition type (ValueList)");
			unit.RegisterOutputParam(new Param_Integer(), "Force definition", "Force def", "Force definition for force definition type (ValueList)");
			unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
		}

		/// <summary>
		/// Automatic extraction
		/// </summary>
		/// <param name="DA"></param>
		/// <param name="gooObject"></param>
		static private void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Set_Load gooObject)
		{
			// Automatic read
			DA.SetData("Member Set Load No.", gooObject.no);
			// Each value goes out as stored, without checking whether its field was marked as
			// specified.
			DA.SetData("Load Case No.", gooObject.load_case);
			// member_sets is an array, so it uses SetDataList; an empty array yields an empty
			// output list.
			DA.SetDataList("Members Set No.", gooObject.member_sets);
			// Enum fields such as load_type are handed directly to integer outputs; the conversion
			// is left to Grasshopper's integer parameter.
			DA.SetData("Load type", gooObject.load_type);
			DA.SetData("Load distribution", gooObject.load_distribution);
			DA.SetData("Coordinate system", gooObject.coordinate_system);
			DA.SetData("Load direction", gooObject.load_direction);
			DA.SetData("Load magnitude p", gooObject.magnitude);
			DA.SetData("Load distance A", gooObject.distance_a_absolute);
			DA.SetData("Load distance B", gooObject.distance_b_absolute);
			DA.SetData("Load distance C", gooObject.distance_c_absolute);
			DA.SetData("Number of loads n", gooObject.count_n);
			DA.SetData("Load magnitude p1", gooObject.magnitude_1);
			DA.SetData("Load magnitude p2", gooObject.magnitude_2);
			DA.SetData("Load magnitude p3", gooObject.magnitude_3);
			DA.SetData("Load magnitude Tc", gooObject.magnitude_t_c);
			DA.SetData("Load magnitude delta-T", gooObject.magnitude_delta_t);
			// The Form Finding enums follow the same pattern and are passed to their integer
			// outputs unchanged.
			DA.SetData("Definition type", gooObject.form_finding_definition_type); //'Form Finding' is only relevant for RF-FORM-FINDING add-on
			DA.SetData("Geometry definition", gooObject.form_finding_geometry_definition);
			DA.SetData("Switch rel/abs", gooObject.form_finding_magnitude_is_defined_as_relative);
			DA.SetData("Absolute magnitude", gooObject.form_finding_magnitude_absolute);
			DA.SetData("Relative magnitude", gooObject.form_finding_magnitude_relative);
			DA.SetData("Internal force definition", gooObject.form_finding_internal_force);
			DA.SetData("Force definition", gooObject.form_finding_force_definition);
			// An absent comment written by Assemble arrives here as the empty string, not as
			// missing data.
			DA.SetData("Comment", gooObject.comment);
		}
		#endregion
	}
}
