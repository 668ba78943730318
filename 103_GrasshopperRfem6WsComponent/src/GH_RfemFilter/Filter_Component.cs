/*
 * Builds a Grasshopper component that switches between four filter modes: General, Nodes, Lines
 * and Surfaces. Each mode is backed by a sub component that registers its own evaluation unit. The
 * shared inputs give object numbers, bounds and a comment, which GetGeneralFilter turns into an
 * RfemFilter. The outputs carry the filtered objects and the filter definition.
 * RegisterEvaluationUnits must fill the sub component list before that list is used for the
 * default unit, for loading or for solving. SolveInstance hands each solve to the sub component
 * whose name matches the active unit.
 */
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GrasshopperRfem6WsComponent.GH_RfemFilter
{
	public class Filter_Component : GH_SwitcherComponent
	{
		// Filter
		public const string InputRfemGooInput = "RFEM Objects";
		/// <summary>
		/// These input names are also lookup keys, because GetGeneralFilter reads values by name,
		/// so renaming a parameter here changes what it reads.
		/// </summary>
		public const string InputNumbers = "Numbers";
		public const string InputLower = "Lower Bound";
		public const string InputUpper = "Upper Bound";
		public const string InputOnComment = "On Comment";

		// Output for both filter and read
		public const string OutputData = "RFEM Objects";
		public const string OutputFilterDefinition = "Filter Definition";

		public Filter_Component() : base(
			"Filter Component",
			"Filter",
			"Filter for RFEM Goo objects and for read restrictions",
			"Zennefen",
			"RFEM 6 main")
		{
		}

		//  Sub components
		private List<SubComponent> SubComponents = new List<SubComponent>();
		/// <summary>
		/// Indexes the list filled in RegisterEvaluationUnits, so General, which is added first, is
		/// the unit the component starts with. With an empty list this would throw.
		/// </summary>
		protected override string DefaultEvaluationUnit => SubComponents[0].name();
		public override string UnitMenuName => "Type of Filter";

		/// <summary>
		/// Get data from DA and returns object with sme filled values to use.
		/// </summary>
		public static RfemFilter GetGeneralFilter(IGH_DataAccess DA)
		{
			// Bounds that are not connected stay 0, and RfemFilter treats 0 to 0 as no bounds.
			int lower = 0, upper = 0;
			string onComment = string.Empty;

			// The returned flags matter. When their inputs give no data, OnComment stays null and
			// Numbers keeps its empty default, so both still count as unset.
			bool unitOnComment = DA.GetData<string>(InputOnComment, ref onComment);
			DA.GetData<int>(InputLower, ref lower);
			DA.GetData<int>(InputUpper, ref upper);

			List<int> numbers = new List<int>();
			bool unitNumbers = DA.GetDataList<int>(InputNumbers, numbers);

			// Fill filter setting
			RfemFilter filter = new RfemFilter();
			filter.Upper = upper;
			filter.Lower = lower;

			if (unitNumbers)
				filter.Numbers = numbers;
			if (unitOnComment)
				filter.OnComment = onComment;

			// Final return
			return filter;
		}

		/// <summary>
		/// Each Add call returns the new parameter's index. The int array collects these indices
		/// and pManager[i] turns them back into parameters, so all five can be marked optional. The
		/// order here fixes the input indices, with the RFEM objects at 0.
		/// </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Components 
			List<IGH_Param> allControls = new int[]
			{
				pManager.AddGenericParameter(Filter_Component.InputRfemGooInput, "Input", "Optional, if you want to filter data", GH_ParamAccess.list), // 0
				pManager.AddIntegerParameter(InputNumbers, InputNumbers, "Numbers list as alternative to bounds", GH_ParamAccess.list),
				pManager.AddIntegerParameter(InputLower, "Lower", "Minimum object number", GH_ParamAccess.item),
				pManager.AddIntegerParameter(InputUpper, "Upper", "Maximum object number", GH_ParamAccess.item),
				pManager.AddTextParameter(InputOnComment, InputOnComment, "Filter by comment if input is filled", GH_ParamAccess.item)
			}.Select(i => pManager[i]).ToList();

			// Set all optional
			allControls.ForEach(p => p.Optional = true);
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddGenericParameter(OutputData, "Data", "If RFEM object passed filter, it will pass to output", GH_ParamAccess.list);
			pManager.AddGenericParameter(OutputFilterDefinition, "Definition", "Definition could be used e.g. for reading", GH_ParamAccess.item);
		}

		/// <summary>
		/// Forwards the load event to every registered sub component after the base handling.
		/// </summary>
		protected override void OnComponentLoaded()
		{
			base.OnComponentLoaded();

			// This function must be call for all used sub components
			foreach (SubComponent subComponent in SubComponents)
			{
				subComponent.OnComponentLoaded();
			}
		}


		protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
		{
			// Create subcomponents
			SubComponents.AddRange(new SubComponent[]
			{
				new Filter_SubComponent_General(),
				new Filter_SubComponent_Node(),
				new Filter_SubComponent_Line(),
				new Filter_SubComponent_Surface()
			});
			
			// Register all units in all sub components
			foreach (SubComponent subComponent in SubComponents)
			{
				subComponent.registerEvaluationUnits(unitManager);
			}
		}

		/// <summary>
		/// A null unit ends the solve with no output. Otherwise the unit name is matched against
		/// each sub component's name(), and the first match solves. Any non-empty message it
		/// reports is raised at the level it gives. A unit name that matches no sub component
		/// throws.
		/// </summary>
		protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
		{
			if (unit == null)
				return;

			// Find component
			foreach (SubComponent subComponent in SubComponents)
			{
				if (unit.Name.Equals(subComponent.name()))
				{
					subComponent.SolveInstance(DA, out string message, out GH_RuntimeMessageLevel level);
					
					// Set message if not empty
					if (message != "")
						AddRuntimeMessage(level, message + " It may cause errors.");
					return;
				}
			}
			throw new Exception("Invalid sub - component");
		}

		public override GH_Exposure Exposure
		{
			get { return GH_Exposure.tertiary; }
		}

		protected override Bitmap Icon
		{
			get { return Properties.Resources.model_RFEM_filter; }
		}


		public override Guid ComponentGuid
		{
			get
			{
				return new Guid("1c4ebbff-9eea-43b5-9b62-7fed66f2ef74");
			}
		}
	}
}
