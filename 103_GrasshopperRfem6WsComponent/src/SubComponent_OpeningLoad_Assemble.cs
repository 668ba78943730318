/*
 * Defines the "Assemble" mode for opening loads. One evaluation unit has nine optional inputs and
 * one generic output: numbers, a list of opening numbers, three integers backed by value lists, a
 * coordinate system string, a magnitude and a comment. After all inputs are registered, SetInput
 * attaches the enum value lists by position. PerformAutomaticRead reads each input by name into a
 * local and records in the matching Specified flag whether it was supplied. It then converts the
 * list to an array and the integers to enum values on a Goo_Opening_Load.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_OpeningLoad_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Opening Load.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Opening Load No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to", GH_ParamAccess.item);
            // Opening numbers use list access, so one input can carry several opening numbers for
            // the same load.
            unit.RegisterInputParam(new Param_Integer(), "Opening No.", "Open No.", "Opening index number the load is assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the opening load (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the opening load (Value List) Note: Only uniform supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the opening load (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m²]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
            // Indices 3, 4 and 6 are "Load type", "Load distribution" and "Load direction" in
            // registration order. Inserting or reordering a RegisterInputParam call above them
            // would put a value list on the wrong input.
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(opening_load_load_type));
            unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(opening_load_load_distribution));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(opening_load_load_direction));
            // All nine inputs become optional, so an unconnected one makes its GetData call return
            // false instead of stopping the component with a missing-input warning.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Opening Load", "Opening Load", "RFEM Opening Load", GH_ParamAccess.item);
        }

        /// <summary>
        /// Each local starts at 0, an empty string or an empty list. GetData leaves it unchanged
        /// when the input has no data, so an unset field ends up at that default with its Specified
        /// flag false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Opening_Load gooObject)
        {
            int noInput = 0;
            int load_caseInput = 0;
            System.Collections.Generic.List<int> openingsInput = new System.Collections.Generic.List<int>();
            int load_typeInput = 0;
            int load_distributionInput = 0;
            string coordinate_systemInput = string.Empty;
            int load_directionInput = 0;
            double magnitudeInput = 0.0;
            string commentInput = string.Empty;

            // Set data specified
            gooObject.noSpecified = DA.GetData("Opening Load No.", ref noInput);
            gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref load_caseInput);
            // GetDataList fills openingsInput in place and returns false when the input holds
            // nothing. In that case openings becomes an empty array rather than null.
            gooObject.openingsSpecified = DA.GetDataList("Opening No.", openingsInput);
            gooObject.load_typeSpecified = DA.GetData("Load type", ref load_typeInput);
            gooObject.load_distributionSpecified = DA.GetData("Load distribution", ref load_distributionInput);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system", ref coordinate_systemInput);
            gooObject.load_directionSpecified = DA.GetData("Load direction", ref load_directionInput);
            gooObject.magnitudeSpecified = DA.GetData("Load magnitude p", ref magnitudeInput);
            gooObject.commentSpecified = DA.GetData("Comment", ref commentInput);

            // Set data
            gooObject.no = noInput;
            gooObject.load_case = load_caseInput;
            gooObject.openings = openingsInput.ToArray();
            // Each integer is cast straight to its enum, so an unset input gives the member with
            // value 0. An integer with no matching member is stored as that number.
            gooObject.load_type = (opening_load_load_type)load_typeInput;
            gooObject.load_distribution = (opening_load_load_distribution)load_distributionInput;
            // The coordinate system stays a string, so "Local" or a number such as "1" passes
            // through unchanged.
            gooObject.coordinate_system = coordinate_systemInput;
            gooObject.load_direction = (opening_load_load_direction)load_directionInput;
            gooObject.magnitude = magnitudeInput;
            gooObject.comment = commentInput;
        }
        }
    }
