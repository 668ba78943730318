/*
 * Turns one RFEM member set imperfection, received as a generic object, into fifteen separate
 * outputs for the Extract mode of a member set imperfection component. registerEvaluationUnits
 * creates a single evaluation unit, then fills it by calling SetInput before SetOutput, so the
 * input and output lists follow registration order. PerformAutomaticRead copies each field of a
 * Goo_Member_Set_Imperfection into the output registered under the same name. Outputs are
 * addressed by that name string, so every name in SetOutput must match the one used in
 * PerformAutomaticRead letter for letter, including case and spacing.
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
	/// Sub-mode of a larger component; both name() and display_name() return "Extract", and
	/// registerEvaluationUnits passes these strings on as the unit's name.
	/// </summary>
	public class SubComponent_MemberSetImperfection_Extract : SubComponent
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
			// The unit takes its name and display name from the two methods above, so changing
			// their return values renames the unit as well.
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Extract Member Set Imperfection.", null);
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
			// A generic-object input accepts any Grasshopper data; PerformAutomaticRead takes the
			// value as a Goo_Member_Set_Imperfection.
			unit.RegisterInputParam(new Param_GenericObject(), "Member Set Imperfection", "Member Set Imperfection", "RFEM Member Set Imperfection");
		}

		protected void SetOutput(EvaluationUnit unit)
		{
			unit.RegisterOutputParam(new Param_Integer(), "Member Set imperfection No.", "No.", "Index number");
			unit.RegisterOutputParam(new Param_Integer(), "Imperfection Case No.", "Imp case No.", "Imperfection case index number the member set imperfection is assigned to");
			// Registered like the other integer outputs, but filled with SetDataList, so it
			// carries one item per member set number.
			unit.RegisterOutputParam(new Param_Integer(), "Members Set No.", "Set No.", "Member set index numbers the imperfection is assigned to");
			unit.RegisterOutputParam(new Param_Integer(), "Imperfection type", "Imp Type", "Imperfection type (Value List)");
			unit.RegisterOutputParam(new Param_Integer(), "Definition type", "Def Type", "Defintion type (Value List)");
			// Text rather than integer, because the value is either the word Local or a coordinate
			// system number written as text.
			unit.RegisterOutputParam(new Param_String(), "Coordinate system No.", "CS", "Coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
			unit.RegisterOutputParam(new Param_Integer(), "Imperfection direction", "Direction", "Direction of the imperfection (Value List)");
			unit.RegisterOutputParam(new Param_Number(), "Sway/Precamber relative", "Sway/Precamber", "Basic value of relative sway and precamber");
			unit.RegisterOutputParam(new Param_Integer(), "Section design", "Section", "Input for precamber acc. EN 1993-1-1 and others (Value List)");
			unit.RegisterOutputParam(new Param_Number(), "Height", "Height", "Input for initial sway acc. EN 1993-1-1 and others [m]");
			unit.RegisterOutputParam(new Param_Integer(), "Column in row", "Column", "Input for initial sway acc. EN 1993-1-1 and others (Number)");
			unit.RegisterOutputParam(new Param_Number(), "kN,i", "kN,i", "Equivalent load coefficient for ANSI/AISC and others");
			unit.RegisterOutputParam(new Param_Integer(), "Axial force LC No.", "LC No.", "LC Number the axial forces are taken from - for ANSI/AISC and others");
			unit.RegisterOutputParam(new Param_Integer(), "Alpha Type", "a Type", "Input for initial sway acc. ANSI/AISC and others (Value List)");
			unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
		}

		/// <summary>
		/// Automatic extraction
		/// </summary>
		/// <param name="DA"></param>
		/// <param name="gooObject"></param>
		static private void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Set_Imperfection gooObject)
		{
			DA.SetData("Member Set imperfection No.", gooObject.no);
			DA.SetData("Imperfection Case No.", gooObject.imperfection_case);
			// member_sets is a collection, so it goes out through SetDataList rather than SetData;
			// an empty collection gives an empty output list.
			DA.SetDataList("Members Set No.", gooObject.member_sets);
			// Enum-valued fields such as this one are handed directly to integer outputs; the
			// conversion is left to Grasshopper's integer parameter.
			DA.SetData("Imperfection type", gooObject.imperfection_type);
			DA.SetData("Definition type", gooObject.definition_type);
			DA.SetData("Coordinate system No.", gooObject.coordinate_system);
			DA.SetData("Imperfection direction", gooObject.imperfection_direction);
			DA.SetData("Sway/Precamber relative", gooObject.basic_value_relative);
			DA.SetData("Section design", gooObject.section_design);
			DA.SetData("Height", gooObject.height);
			DA.SetData("Column in row", gooObject.column_in_row);
			DA.SetData("kN,i", gooObject.basic_value_coefficient);
			DA.SetData("Axial force LC No.", gooObject.case_object);
			DA.SetData("Alpha Type", gooObject.standard_factor_enumeration);
			DA.SetData("Comment", gooObject.comment);
		}
		#endregion
	}
}
