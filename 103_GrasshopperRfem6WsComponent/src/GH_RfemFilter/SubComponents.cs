/*
 * Provides the four sub components that the filter component switches between. Each registers one
 * evaluation unit, and its name() is what Filter_Component.SolveInstance matches against the
 * active unit. The Lines, Nodes and Surfaces units add their own optional inputs in an expanded
 * "specific" menu on top of the shared ones. The General unit adds no inputs, so it uses only the
 * shared number, bound and comment inputs.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino.Geometry;
using System;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent.GH_RfemFilter
{
	/// <summary>
	///  Common sub component which is for all rfem objects.
	/// </summary>
	class Filter_SubComponent_General : SubComponent
	{
		public override string display_name()
		{
			return "General";
		}


		/// <summary>
		/// name() must stay unique and equal to the unit name registered below, because solving
		/// finds the sub component by this name.
		/// </summary>
		public override string name()
		{
			return "General";
		}


		public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
		{
			EvaluationUnit generalUnit = new EvaluationUnit(name(), display_name(), "Filter by basic data.");
			unitManager.RegisterUnit(generalUnit);
		}
	}


	class Filter_SubComponent_Line : SubComponent
	{
		public override string display_name()
		{
			return "Lines";
		}


		public override string name()
		{
			return "Lines";
		}


		/// <summary>
		/// Registration order sets the input indices. Inputs[0] is Line Type, which gets the
		/// line_type values for its value list, and Inputs[1] is the rotation interval.
		/// </summary>
		public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
		{
			// Create unit
			EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Filter by line data.");

			// Unit's attributes
			unit.RegisterInputParam(new Param_Integer(), "Line Type", "Type", "Line Type (Value List)", GH_ParamAccess.item);
			unit.RegisterInputParam(new Param_Interval(), "Rotation Angle", "β", "Rotation Angle", GH_ParamAccess.item);

			// Value list names for inputs
			unit.Inputs[0].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_type));

			// Menu
			GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "specific") { Name = "Line specific" };

			// Register all inputs into menu
			unit.Inputs.ForEach(i => menu.RegisterInputPlug(i));

			// Make all unit's input optional
			unit.Inputs.ForEach(i => i.Parameter.Optional = true);

			// Show controls
			menu.Expand();
			// The menu is expanded before it is added, so the specific inputs are visible at once.
			unit.AddMenu(menu);

			// Register unit
			unitManager.RegisterUnit(unit);
		}
	}


	class Filter_SubComponent_Node : SubComponent
	{
		public override string display_name()
		{
			return "Nodes";
		}


		public override string name()
		{
			return "Nodes";
		}


		/// <summary>
		/// Three interval inputs, one for each coordinate axis.
		/// </summary>
		public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
		{
			// Create unit
			EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Filter by node data.");

			// Unit's attributes
			unit.RegisterInputParam(new Param_Interval(), "X", "X", "X", GH_ParamAccess.item);
			unit.RegisterInputParam(new Param_Interval(), "Y", "Y", "Y", GH_ParamAccess.item);
			unit.RegisterInputParam(new Param_Interval(), "Z", "Z", "Z", GH_ParamAccess.item);

			GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "specific") { Name = "Node specific" };

			// Register all inputs into menu
			unit.Inputs.ForEach(i => menu.RegisterInputPlug(i));

			// Make all unit's input optional
			unit.Inputs.ForEach(i => i.Parameter.Optional = true);

			// Show controls
			menu.Expand();
			unit.AddMenu(menu);

			// Register unit
			unitManager.RegisterUnit(unit);
		}
	}


	class Filter_SubComponent_Surface : SubComponent
	{
		public override string display_name()
		{
			return "Surfaces";
		}


		public override string name()
		{
			return "Surfaces";
		}


		/// <summary>
		/// Type and Geometry Type are integer inputs whose value lists come from surface_type and
		/// surface_geometry. Inputs[0] and Inputs[1] follow the registration order, so swapping the
		/// two Register calls would pair each input with the wrong enum.
		/// </summary>
		public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
		{
			// Create unit
			EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Filter by surface data.");

			// Unit's attributes
			unit.RegisterInputParam(new Param_Integer(), "Type", "Type", "Surface Type (Value List)", GH_ParamAccess.item);
			unit.RegisterInputParam(new Param_Integer(), "Geometry Type", "Geometry Type", "Geometry Type", GH_ParamAccess.item);

			// Value list names for inputs
			unit.Inputs[0].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_type));
			unit.Inputs[1].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_geometry));

			// Menu
			GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "specific") { Name = "Surface specific" };

			// Register all inputs into menu
			unit.Inputs.ForEach(i => menu.RegisterInputPlug(i));

			// Make all unit's input optional
			unit.Inputs.ForEach(i => i.Parameter.Optional = true);

			// Show controls
			menu.Expand();
			unit.AddMenu(menu);

			// Register unit
			unitManager.RegisterUnit(unit);
		}

	}
}
