// Line extraction and the load case / load combination sub-components. Their only copy was the
// merge tool's leftover FEMModelManager.ilrepack.tmp.cs (not compiled), written against another client
// namespace; here they stand against this add-in's goos. SubComponent.SolveInstance runs their
// PerformAutomaticRead.
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrasshopperRfem6WsComponent;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace GrasshopperRfem6WsComponent
{
	/// <summary>
	/// Exposes one "Extract" evaluation unit that takes an RFEM line object and spreads its fields
	/// across separate outputs. Each output is addressed by its first name string, so the names
	/// registered in SetOutput and the names used in PerformAutomaticRead must stay spelled exactly
	/// alike.
	/// </summary>
	public class SubComponent_Line_Extract : SubComponent
	{
		/// <summary>
		/// Used as the unit key: registerEvaluationUnits passes this string as the EvaluationUnit
		/// name, and display_name supplies the same text as the label.
		/// </summary>
		public override string name()
		{
			return "Extract";
		}
		public override string display_name()
		{
			return "Extract";
		}
		/// <summary>
		/// Builds a single unit, hands it to the manager, and only then attaches inputs and outputs
		/// to that same unit object, so the parameters end up on the registered unit.
		/// </summary>
		public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
		{
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Extract Line.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		/// <summary>
		/// Nothing is set up at load time; every parameter of this unit is created in
		/// registerEvaluationUnits.
		/// </summary>
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			// Declared as a generic object so any goo can be wired in; PerformAutomaticRead
			// receives the value already typed as Goo_Line.
			unit.RegisterInputParam(new Param_GenericObject(), "Line", "Line", "RFEM Line");
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			// Outputs are found by name later, for example "Line No." or "Comment". Renaming one
			// here without renaming the matching SetData call leaves that output unfilled.
			unit.RegisterOutputParam(new Param_Curve(), "GH Line", "GH Line", "");
			unit.RegisterOutputParam(new Param_Integer(), "Line No.", "No.", "Optional index number");
			unit.RegisterOutputParam(new Param_Integer(), "Nodes No.", "Nodes No.", "Node index numbers as alternative to GH Node-Input");
			unit.RegisterOutputParam(new Param_Integer(), "Line Type", "Type", "Optional line type definition (Value List)");
			unit.RegisterOutputParam(new Param_Integer(), "Rotation Type", "R-Type", "Optional input required in case the line should be rotated (ValueList)");
			unit.RegisterOutputParam(new Param_Number(), "Rotation Angle", "β", "Optional rotation angle β in [rad]");
			unit.RegisterOutputParam(new Param_Integer(), "Rotation Help Node", "R-Node", "Optional help node to define the line rotation (node index number)");
			unit.RegisterOutputParam(new Param_Integer(), "Rotation Plane", "R-Plane", "Optional rotation plane (ValueList)");
			unit.RegisterOutputParam(new Param_Integer(), "Mesh Refinement", "Mesh", "Optional input for definition of mesh refinements from line mesh refinement component");
			unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
		}
		/// <summary>
		/// Copies the goo's fields one-to-one onto the outputs by name. Nothing is validated or
		/// converted, so the values pass through exactly as the goo holds them. The method is
		/// static and only touches DA and the given goo.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line gooObject)
		{
			DA.SetData("Line No.", gooObject.no);
			// This is the only list-valued output of the unit: SetDataList emits each node number
			// in definition_nodes as its own item rather than as one value.
			DA.SetDataList("Nodes No.", gooObject.definition_nodes);
			DA.SetData("Line Type", gooObject.type);
			DA.SetData("Rotation Type", gooObject.rotation_specification_type);
			DA.SetData("Rotation Angle", gooObject.rotation_angle);
			DA.SetData("Rotation Help Node", gooObject.rotation_help_node);
			DA.SetData("Rotation Plane", gooObject.rotation_plane);
			DA.SetData("Mesh Refinement", gooObject.mesh_refinement);
			DA.SetData("Comment", gooObject.comment);
		}
	}
	/// <summary>
	/// The reverse of the load case extract unit: it reads up to twelve optional inputs and writes
	/// them, together with a flag per field saying whether that input was given, into a
	/// Goo_Load_Case.
	/// </summary>
	public class SubComponent_LoadCase_Assemble : SubComponent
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
			// Same pattern as the other units: the unit is registered first, then inputs and
			// outputs are added to it.
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Assemble Load Case.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			// Input names double as lookup keys for GetData in PerformAutomaticRead, so every
			// string here must match one there character for character.
			unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "No.", "Index number");
			unit.RegisterInputParam(new Param_String(), "Load Case Name", "LC name", "Optional name");
			unit.RegisterInputParam(new Param_Integer(), "Static analysis settings", "Static Set", "Static analysis settings index number");
			unit.RegisterInputParam(new Param_String(), "Action category", "Action", "Action category based on standard group");
			unit.RegisterInputParam(new Param_Boolean(), "Self-weight active", "SW active", "Optional setting for consideration of gravitational factors (Bollean Toggle)");
			unit.RegisterInputParam(new Param_Number(), "Self-weight - Factor in direction X", "SW X", "Optional gravitational factor in X-direction");
			unit.RegisterInputParam(new Param_Number(), "Self-weight - Factor in direction Y", "SW Y", "Optional gravitational factor in Y-direction");
			unit.RegisterInputParam(new Param_Number(), "Self-weight - Factor in direction Z", "SW Z", "Optional gravitational factor in Z-direction");
			unit.RegisterInputParam(new Param_Boolean(), "To Solve", "To Solve", "Optional setting for deactivation of the load case (Bollean Toggle)");
			unit.RegisterInputParam(new Param_Boolean(), "Initial state", "Init state", "Optional setting for Form Finding related analysis (Boolean Toggle)");
			unit.RegisterInputParam(new Param_Integer(), "Initial state case", "Init case", "Optional setting for Form Finding to define the case for the initial state");
			unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
			// Makes every input optional, so the component can run with only some of them wired.
			// An unwired input then shows up as GetData returning false instead of a missing-input
			// error.
			unit.Inputs.ForEach(delegate(ExtendedPlug i)
			{
				i.Parameter.Optional = true;
			});
			// In registration order, position 4 is "Self-weight active" and position 11 is
			// "Comment". Inserting or reordering inputs above shifts which parameters these two
			// numbers refer to.
			UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 4, 11, true, true);
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			unit.RegisterOutputParam(new Param_GenericObject(), "Load Case", "Load Case", "RFEM Load Case");
		}
		/// <summary>
		/// Worked example: if only "Load Case No." is wired with 3, noSpecified becomes true and no
		/// becomes 3. Every other flag becomes false, and its value keeps the starting default,
		/// such as name = string.Empty and self_weight_factor_z = 0.0.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Load_Case gooObject)
		{
			// The starting values matter: GetData leaves its ref target untouched when an input
			// has no data, so these zeros, falses and empty strings are what the goo receives for
			// unwired inputs.
			int initialStateCase = 0;
			int staticAnalysisSettings = 0;
			int loadCaseNo = 0;
			double selfWeightFactorZ = 0.0;
			double selfWeightFactorX = 0.0;
			double selfWeightFactorY = 0.0;
			bool considerInitialState = false;
			bool toSolve = false;
			bool selfWeightActive = false;
			string comment = string.Empty;
			string loadCaseName = string.Empty;
			string actionCategory = string.Empty;
			// Each xSpecified flag takes GetData's success result. The pairing follows the
			// XmlSerializer naming convention, in which a bool member named xSpecified decides
			// whether member x is written.
			gooObject.noSpecified = DA.GetData("Load Case No.", ref loadCaseNo);
			gooObject.nameSpecified = DA.GetData("Load Case Name", ref loadCaseName);
			gooObject.static_analysis_settingsSpecified = DA.GetData("Static analysis settings", ref staticAnalysisSettings);
			gooObject.action_categorySpecified = DA.GetData("Action category", ref actionCategory);
			gooObject.self_weight_activeSpecified = DA.GetData("Self-weight active", ref selfWeightActive);
			gooObject.self_weight_factor_xSpecified = DA.GetData("Self-weight - Factor in direction X", ref selfWeightFactorX);
			gooObject.self_weight_factor_ySpecified = DA.GetData("Self-weight - Factor in direction Y", ref selfWeightFactorY);
			gooObject.self_weight_factor_zSpecified = DA.GetData("Self-weight - Factor in direction Z", ref selfWeightFactorZ);
			gooObject.to_solveSpecified = DA.GetData("To Solve", ref toSolve);
			gooObject.consider_initial_stateSpecified = DA.GetData("Initial state", ref considerInitialState);
			gooObject.initial_state_caseSpecified = DA.GetData("Initial state case", ref initialStateCase);
			gooObject.commentSpecified = DA.GetData("Comment", ref comment);
			// The values are assigned unconditionally, after all the flags. An unset field
			// therefore carries its default value next to a false flag, and only the flag
			// distinguishes "not given" from a real 0, false or empty string.
			gooObject.no = loadCaseNo;
			gooObject.name = loadCaseName;
			gooObject.static_analysis_settings = staticAnalysisSettings;
			gooObject.action_category = actionCategory;
			gooObject.self_weight_active = selfWeightActive;
			gooObject.self_weight_factor_x = selfWeightFactorX;
			gooObject.self_weight_factor_y = selfWeightFactorY;
			gooObject.self_weight_factor_z = selfWeightFactorZ;
			gooObject.to_solve = toSolve;
			gooObject.consider_initial_state = considerInitialState;
			gooObject.initial_state_case = initialStateCase;
			gooObject.comment = comment;
		}
	}
	/// <summary>
	/// Extract counterpart of the load case assemble unit: it takes a Goo_Load_Case and exposes
	/// each of its fields as an output under the same names the assemble unit uses for its inputs.
	/// </summary>
	public class SubComponent_LoadCase_Extract : SubComponent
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
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Extract Load Case.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			// A single generic input. The PerformAutomaticRead below receives it already as
			// Goo_Load_Case.
			unit.RegisterInputParam(new Param_GenericObject(), "Load Case", "Load Case", "RFEM Load Case");
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			// These twelve outputs mirror the assemble unit's inputs name for name, so an
			// assembled case can be taken apart by the same labels.
			unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "No.", "Index number");
			unit.RegisterOutputParam(new Param_String(), "Load Case Name", "LC name", "Optional name");
			unit.RegisterOutputParam(new Param_Integer(), "Static analysis settings", "Static Set", "Static analysis settings index number");
			unit.RegisterOutputParam(new Param_String(), "Action category", "Action", "Action category based on standard group");
			unit.RegisterOutputParam(new Param_Boolean(), "Self-weight active", "SW active", "Optional setting for consideration of gravitational factors (Bollean Toggle)");
			unit.RegisterOutputParam(new Param_Number(), "Self-weight - Factor in direction X", "SW X", "Optional gravitational factor in X-direction");
			unit.RegisterOutputParam(new Param_Number(), "Self-weight - Factor in direction Y", "SW Y", "Optional gravitational factor in Y-direction");
			unit.RegisterOutputParam(new Param_Number(), "Self-weight - Factor in direction Z", "SW Z", "Optional gravitational factor in Z-direction");
			unit.RegisterOutputParam(new Param_Boolean(), "To Solve", "To Solve", "Optional setting for deactivation of the load case (Bollean Toggle)");
			unit.RegisterOutputParam(new Param_Boolean(), "Initial state", "Init state", "Optional setting for Form Finding related analysis (Boolean Toggle)");
			unit.RegisterOutputParam(new Param_Integer(), "Initial state case", "Init case", "Optional setting for Form Finding to define the case for the initial state");
			unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
		}
		/// <summary>
		/// Writes the values only; none of the xSpecified flags is output. A field that was never
		/// given is reported with whatever default value it holds, and the flags are not output
		/// alongside it.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Load_Case gooObject)
		{
			DA.SetData("Load Case No.", gooObject.no);
			DA.SetData("Load Case Name", gooObject.name);
			DA.SetData("Static analysis settings", gooObject.static_analysis_settings);
			DA.SetData("Action category", gooObject.action_category);
			DA.SetData("Self-weight active", gooObject.self_weight_active);
			DA.SetData("Self-weight - Factor in direction X", gooObject.self_weight_factor_x);
			DA.SetData("Self-weight - Factor in direction Y", gooObject.self_weight_factor_y);
			DA.SetData("Self-weight - Factor in direction Z", gooObject.self_weight_factor_z);
			DA.SetData("To Solve", gooObject.to_solve);
			DA.SetData("Initial state", gooObject.consider_initial_state);
			DA.SetData("Initial state case", gooObject.initial_state_case);
			DA.SetData("Comment", gooObject.comment);
		}
	}
	/// <summary>
	/// Assembles one load combination item: a load case number paired with the factor its loads are
	/// multiplied by.
	/// </summary>
	public class SubComponent_LoadCombinationItems_Assemble : SubComponent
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
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Assemble Load Combination Items.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Index number of the load case");
			unit.RegisterInputParam(new Param_Number(), "Factor", "Fa", "Factor the loads should be multiplied with");
			// Both inputs are optional, so an item can be built with either value missing. The
			// matching flag then records that the value was absent.
			unit.Inputs.ForEach(delegate(ExtendedPlug i)
			{
				i.Parameter.Optional = true;
			});
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			unit.RegisterOutputParam(new Param_GenericObject(), "Load Combination Items", "Load Combination Items", "RFEM Load Combination Items");
		}
		/// <summary>
		/// Worked example: with "Load Case No." = 2 and "Factor" = 1.35, load_case is 2, factor is
		/// 1.35 and both flags are true. If Factor is left unwired, factor stays 0.0 and
		/// factorSpecified is false; only the flag tells this apart from a real factor of zero.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Load_Combination_Items gooObject)
		{
			int loadCaseNo = 0;
			double factor = 0.0;
			gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref loadCaseNo);
			gooObject.factorSpecified = DA.GetData("Factor", ref factor);
			gooObject.load_case = loadCaseNo;
			gooObject.factor = factor;
		}
	}
	/// <summary>
	/// Splits a Goo_Load_Combination_Items back into its load case number and factor. It is the
	/// inverse of the items assemble unit, and the output names match that unit's input names.
	/// </summary>
	public class SubComponent_LoadCombinationItems_Extract : SubComponent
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
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Extract Load Combination Items.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			unit.RegisterInputParam(new Param_GenericObject(), "Load Combination Items", "Load Combination Items", "RFEM Load Combination Items");
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Index number of the load case");
			unit.RegisterOutputParam(new Param_Number(), "Factor", "Fa", "Factor the loads should be multiplied with");
		}
		/// <summary>
		/// Emits both values regardless of the xSpecified flags, so an item built without a factor
		/// shows 0.0 here.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Load_Combination_Items gooObject)
		{
			DA.SetData("Load Case No.", gooObject.load_case);
			DA.SetData("Factor", gooObject.factor);
		}
	}
	/// <summary>
	/// Assembles a load combination from its number, name and list of items plus settings. Like the
	/// load case assemble unit, it records per field whether the input was given.
	/// </summary>
	public class SubComponent_LoadCombination_Assemble : SubComponent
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
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Assemble Load Combination.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			unit.RegisterInputParam(new Param_Integer(), "Load Combination No.", "No.", "Index number");
			unit.RegisterInputParam(new Param_String(), "Load Combination Name", "CO Name", "Optional name");
			// This is the only list-access input in the file: all wired items arrive in one
			// GetDataList call instead of the component running once per item.
			unit.RegisterInputParam(new Param_GenericObject(), "Items", "Items", "Connect the \"Load Combination items\" component into this input", GH_ParamAccess.list);
			unit.RegisterInputParam(new Param_Integer(), "Static analysis settings No.", "Static Set No.", "Static analysis settings index number");
			unit.RegisterInputParam(new Param_Integer(), "Design Situation No.", "DS No.", "Design Situation index number the load combination should be assigned to");
			unit.RegisterInputParam(new Param_Boolean(), "Initial state", "Init state", "Optional setting for Form Finding related analysis (Boolean Toggle)");
			unit.RegisterInputParam(new Param_Integer(), "Initial state case", "Init case", "Optional setting for Form Finding to define the case for the initial state");
			unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional Comment");
			// Marking all inputs optional includes Items, so a combination with no items wired
			// still runs; that case surfaces as a false itemsSpecified.
			unit.Inputs.ForEach(delegate(ExtendedPlug i)
			{
				i.Parameter.Optional = true;
			});
			// In registration order, position 5 is "Initial state" and position 7 is "Comment".
			// Adding or moving inputs above changes which parameters these numbers point at.
			UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 5, 7, true, true);
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			unit.RegisterOutputParam(new Param_GenericObject(), "Load Combination", "Load Combination", "RFEM Load Combination");
		}
		/// <summary>
		/// Same flag-then-value pattern as the load case unit. Items is handled differently: it is
		/// read as a list and stored as an array.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Load_Combination gooObject)
		{
			int initialStateCase = 0;
			int staticAnalysisSettings = 0;
			int designSituation = 0;
			int loadCombinationNo = 0;
			bool considerInitialState = false;
			string loadCombinationName = string.Empty;
			string comment = string.Empty;
			// Starts empty and is filled by GetDataList, which requests the incoming items as
			// Goo_Load_Combination_Items.
			List<Goo_Load_Combination_Items> items = new List<Goo_Load_Combination_Items>();
			gooObject.noSpecified = DA.GetData("Load Combination No.", ref loadCombinationNo);
			gooObject.nameSpecified = DA.GetData("Load Combination Name", ref loadCombinationName);
			// The flag is GetDataList's success result, the list counterpart of the GetData flags
			// around it.
			gooObject.itemsSpecified = DA.GetDataList("Items", items);
			gooObject.static_analysis_settingsSpecified = DA.GetData("Static analysis settings No.", ref staticAnalysisSettings);
			gooObject.design_situationSpecified = DA.GetData("Design Situation No.", ref designSituation);
			gooObject.consider_initial_stateSpecified = DA.GetData("Initial state", ref considerInitialState);
			gooObject.initial_state_caseSpecified = DA.GetData("Initial state case", ref initialStateCase);
			gooObject.commentSpecified = DA.GetData("Comment", ref comment);
			gooObject.no = loadCombinationNo;
			gooObject.name = loadCombinationName;
			// ToArray on an empty list yields an empty array, so items is never null after this
			// method, even when nothing is wired.
			gooObject.items = items.ToArray();
			gooObject.static_analysis_settings = staticAnalysisSettings;
			gooObject.design_situation = designSituation;
			gooObject.consider_initial_state = considerInitialState;
			gooObject.initial_state_case = initialStateCase;
			gooObject.comment = comment;
		}
	}
	/// <summary>
	/// Extract counterpart of the load combination assemble unit: it exposes the number, name,
	/// items and settings of a Goo_Load_Combination.
	/// </summary>
	public class SubComponent_LoadCombination_Extract : SubComponent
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
			EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Extract Load Combination.", null);
			unitManager.RegisterUnit(evaluationUnit);
			SetInput(evaluationUnit);
			SetOutput(evaluationUnit);
		}
		public override void OnComponentLoaded()
		{
		}
		protected void SetInput(EvaluationUnit unit)
		{
			unit.RegisterInputParam(new Param_GenericObject(), "Load Combination", "Load Combination", "RFEM Load Combination");
		}
		protected void SetOutput(EvaluationUnit unit)
		{
			unit.RegisterOutputParam(new Param_Integer(), "Load Combination No.", "No.", "Index number");
			unit.RegisterOutputParam(new Param_String(), "Load Combination Name", "CO Name", "Optional name");
			// Registered with the default access, yet filled through SetDataList below, which
			// emits each stored item as a separate entry.
			unit.RegisterOutputParam(new Param_GenericObject(), "Items", "Items", "Connect the \"Load Combination items\" component into this input");
			unit.RegisterOutputParam(new Param_Integer(), "Static analysis settings No.", "Static Set No.", "Static analysis settings index number");
			unit.RegisterOutputParam(new Param_Integer(), "Design Situation No.", "DS No.", "Design Situation index number the load combination should be assigned to");
			unit.RegisterOutputParam(new Param_Boolean(), "Initial state", "Init state", "Optional setting for Form Finding related analysis (Boolean Toggle)");
			unit.RegisterOutputParam(new Param_Integer(), "Initial state case", "Init case", "Optional setting for Form Finding to define the case for the initial state");
			unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional Comment");
		}
		/// <summary>
		/// Writes the values in the same order as the outputs are registered. None of the
		/// xSpecified flags is output, so unset fields appear with their default values.
		/// </summary>
		private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Load_Combination gooObject)
		{
			DA.SetData("Load Combination No.", gooObject.no);
			DA.SetData("Load Combination Name", gooObject.name);
			// Sends every element of the items array as its own output item, so the result can be
			// fed back into the assemble unit's list input.
			DA.SetDataList("Items", gooObject.items);
			DA.SetData("Static analysis settings No.", gooObject.static_analysis_settings);
			DA.SetData("Design Situation No.", gooObject.design_situation);
			DA.SetData("Initial state", gooObject.consider_initial_state);
			DA.SetData("Initial state case", gooObject.initial_state_case);
			DA.SetData("Comment", gooObject.comment);
		}
	}
}
