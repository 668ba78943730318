/*
 * Lets the user pick a standard group, an action category and a design situation type from three
 * drop-down lists in a component with no inputs, and outputs the last two as upper-case identifier
 * strings. The standard-group choice decides what fills the other two drop-downs, both loaded from
 * UtilitiesDataSource and kept in two dictionary fields. Changing any drop-down re-solves the
 * component, and changing the standard group first reloads both dependent lists. The three
 * selected positions are saved with the document and restored in an order that rebuilds the
 * dependent lists before their positions are applied.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino.Geometry;
using System.Drawing;
using System.ServiceModel;
using GH_IO.Serialization;

using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common;
using Zennefen.WS.Common.Tools;
using Zennefen.WS.Rfem6;
using GrasshopperRfem6WsComponent.Properties;

namespace GrasshopperRfem6WsComponent
{
    public class LoadCaseClassification_Component : GH_SwitcherComponent
    {
        MenuDropDown FamilyDrop;

        MenuDropDown NameDrop;

        MenuDropDown DesignDrop;

        /// <summary>
        /// Position of the selected standard group in the key order of StandardGroupSource; kept in
        /// step with FamilyDrop.Value and saved under "StandardIndex".
        /// </summary>
        int StandardIndex = 0;

        /// <summary>
        /// Both sources start from the first standard group so the lists have content before any
        /// selection or file load; the true flag selects design situation types instead of action
        /// categories.
        /// </summary>
        Dictionary<int, string> ActionCategoriesSource = UtilitiesDataSource.GetActionOrDesignSelection(UtilitiesDataSource.StandardGroupSource.Keys.First());

        Dictionary<int, string> DesignSituationTypeSource = UtilitiesDataSource.GetActionOrDesignSelection(UtilitiesDataSource.StandardGroupSource.Keys.First(), true);

        public LoadCaseClassification_Component() : base("Load Case Classification component", "Load Case Classification component", "Select the action category and design situation type based on the standard group", "Zennefen", "Loads") { }
        protected override void RegisterInputParams(GH_InputParamManager pManager) { }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Action Category", "", "Action Category", GH_ParamAccess.item);
            pManager.AddTextParameter("Design Situation Type", "", "Design Situation Type", GH_ParamAccess.item);
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            var unit = new EvaluationUnit("Load Case Classification", "Load Case Classification", "Load Case Classification", null);
            mngr.RegisterUnit(unit);

            var panelSelction = new MenuPanel(0, "panel_select");
            panelSelction.Name = "Select the action category and design situation type based on the standard group.";
            panelSelction.Header = "Select the action category and design situation type based on the standard group.";

            var extMenuSel = new GH_ExtendableMenu(0, "menu_select");
            extMenuSel.Name = "Classification";
            extMenuSel.Header = "Select the action category and design situation type based on the standard group.";

            var familyLabel = new MenuStaticText()
            {
                Text = "Standard Group",
                Header = "Select Standard Group.",
            };

            FamilyDrop = new MenuDropDown(2, "dropdown_family", "family")
            {
                VisibleItemCount = 26,
                Header = "Set Standard Group",
            };

            var nameLabel = new MenuStaticText()
            {
                Text = "Action Category",
                Header = "Select Action Category.",
            };

            NameDrop = new MenuDropDown(4, "dropdown_grades", "grades")
            {
                VisibleItemCount = 15,
                Header = "Set Action Category",
            };

            var designLabel = new MenuStaticText()
            {
                Text = "Design Situation Type",
                Header = "Select Design Situation Type.",
            };

            DesignDrop = new MenuDropDown(6, "dropdown_design", "ds-types")
            {
                VisibleItemCount = 15,
                Header = "Set Design Situation Type",
            };

             // Init menu content
            UpdateDropDownMenu(FamilyDrop, UtilitiesDataSource.StandardGroupSource);
            UpdateDropDownMenu(NameDrop, ActionCategoriesSource);
            UpdateDropDownMenu(DesignDrop, DesignSituationTypeSource);
            
            // Events
            FamilyDrop.ValueChanged += DropDown_ValueChanged;
            NameDrop.ValueChanged += DropDown_ValueChanged;
            DesignDrop.ValueChanged += DropDown_ValueChanged;

            panelSelction.AddControl(familyLabel);
            panelSelction.AddControl(FamilyDrop);
            panelSelction.AddControl(nameLabel);
            panelSelction.AddControl(NameDrop);
            panelSelction.AddControl(designLabel);
            panelSelction.AddControl(DesignDrop);

            extMenuSel.AddControl(panelSelction);

            unit.AddMenu(extMenuSel);
        }

        public override bool Read(GH_IReader reader)
        {
            // Load drop-box input
            StandardIndex = reader.GetInt32("StandardIndex");
            // The standard group must be applied and the dependent sources rebuilt before NameDrop
            // and DesignDrop get their saved positions; otherwise those positions would be set
            // against the lists of the first standard group.
            FamilyDrop.Value = StandardIndex;
            SetSelectedSourceByFamilyDrop();

            UpdateDropDownMenu(NameDrop, ActionCategoriesSource);
            UpdateDropDownMenu(DesignDrop, DesignSituationTypeSource);

            int actionIndex = reader.GetInt32("ActionIndex");
            NameDrop.Value = actionIndex;

            int designIndex = reader.GetInt32("DesignIndex");
            DesignDrop.Value = designIndex;
                        
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Save drop-box input
            writer.SetInt32("StandardIndex", StandardIndex);
            // Only positions are stored, not the selected text, so the restored choice depends on
            // the data source yielding its items in the same order.
            writer.SetInt32("ActionIndex", NameDrop.Value);
            writer.SetInt32("DesignIndex", DesignDrop.Value);

            return base.Write(writer);
        }

        private void DropDown_ValueChanged(Object sender, EventArgs e)
        {
            var senderDropDown = sender as MenuDropDown;

            // It's necessary to refresh the second drop-box based on the first one
            if (senderDropDown.Equals(FamilyDrop)) 
            {
                // Handlers are detached while both dependent lists are cleared and refilled, so
                // any ValueChanged raised by that rebuild does not re-enter this method; they are
                // reattached afterwards.
                FamilyDrop.ValueChanged -= DropDown_ValueChanged;
                NameDrop.ValueChanged -= DropDown_ValueChanged;
                DesignDrop.ValueChanged -= DropDown_ValueChanged;

                SetSelectedSourceByFamilyDrop();
                UpdateDropDownMenu(NameDrop, ActionCategoriesSource);
                UpdateDropDownMenu(DesignDrop, DesignSituationTypeSource);
                
                FamilyDrop.ValueChanged += DropDown_ValueChanged;
                NameDrop.ValueChanged += DropDown_ValueChanged;
                DesignDrop.ValueChanged += DropDown_ValueChanged;
            }
            
            // Reached for all three drop-downs, so any selection change recomputes the outputs.
            ExpireSolution(true);
        }

        private void SetSelectedSourceByFamilyDrop()
        {
            // The drop-down value is a position, which ElementAt turns into a standard key
            // following the dictionary's key order; position 0 gives the first key, the same one
            // used to initialise the fields.
            int selectedStandardIndex = FamilyDrop.Value;
            StandardIndex = selectedStandardIndex;
            int selectedStandard = UtilitiesDataSource.StandardGroupSource.Keys.ElementAt(selectedStandardIndex);
            ActionCategoriesSource = UtilitiesDataSource.GetActionOrDesignSelection(selectedStandard);
            DesignSituationTypeSource = UtilitiesDataSource.GetActionOrDesignSelection(selectedStandard, true);
        }

        // Update menu
        private void UpdateDropDownMenu(MenuDropDown dropDown, Dictionary<int, string> source) 
        {
            // Items are added in dictionary order, with the key as item name and the value as
            // visible text; SolveInstance relies on this order when it maps a position back
            // through Values.
            dropDown.Clear();
            foreach (var item in source)
                dropDown.AddItem(item.Key.ToString(), item.Value);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string actionToSet = string.Empty;
            // An empty source leaves the output as an empty string rather than indexing into it;
            // otherwise the drop-down position picks the entry at that place in Values.
            if (ActionCategoriesSource.Keys.Count != 0)
            {
                int dropDownActionIndex = NameDrop.Value;
                actionToSet = TranslateToWsValue(ActionCategoriesSource.Values.ElementAt(dropDownActionIndex), true);
            }

            string designSituationToSet = string.Empty;
            if (DesignSituationTypeSource.Keys.Count != 0)
            {
                int dropDownDesignIndex = DesignDrop.Value;
                designSituationToSet = TranslateToWsValue(DesignSituationTypeSource.Values.ElementAt(dropDownDesignIndex));
            }

            DA.SetData(0, actionToSet);
            DA.SetData(1, designSituationToSet);
        }

        // Translate human format data to API format
        private string TranslateToWsValue(string valueToTranslate, bool isAction = false)
        {
            // Patterns that contain spaces are replaced first, then remaining spaces and
            // punctuation become underscores or vanish, doubled underscores collapse, one trailing
            // underscore is dropped, a prefix is added and all is upper-cased. For example, with
            // isAction false, "ULS (STR/GEO) - Permanent and transient - Eq. 6.10" becomes "(STR)
            // - Permanent and transient - 6.10", then "STR_Permanent_and_transient_6_10", and
            // finally "DESIGN_SITUATION_TYPE_STR_PERMANENT_AND_TRANSIENT_6_10".
            var returnValue = valueToTranslate;

            returnValue = returnValue.Replace(" | ", "_");
            if (isAction)
            {
                // Comparison operators are spelled out while their surrounding spaces are still
                // present, because after the later space replacement these patterns would no
                // longer match.
                returnValue = returnValue.Replace(" <= ", "_LESS_OR_EQUAL_TO_");
                returnValue = returnValue.Replace(" >= ", "_GREATER_OR_EQUAL_TO_");
                returnValue = returnValue.Replace(" < ", "_LESSER_THAN_");
                returnValue = returnValue.Replace(" > ", "_GREATER_THAN_");
            }
            else
            {
                // This must run before the slash and parenthesis replacements, which would
                // otherwise alter "ULS (STR/GEO)" so that it no longer matches.
                returnValue = returnValue.Replace("ULS (STR/GEO)", "(STR)");
                returnValue = returnValue.Replace(" Eq. ", " ");
            }
            // The ellipsis is removed before "." becomes "_"; otherwise it would turn into a run
            // of underscores.
            returnValue = returnValue.Replace(" ...", "");
            returnValue = returnValue.Replace(" - ", "_");
            returnValue = returnValue.Replace(" / ", "_");
            returnValue = returnValue.Replace(" ", "_");
            returnValue = returnValue.Replace("-", "_");
            returnValue = returnValue.Replace("/", "_");
            returnValue = returnValue.Replace(".", "_");
            returnValue = returnValue.Replace(",", "_");
            returnValue = returnValue.Replace(":", "");
            returnValue = returnValue.Replace("(", "");
            returnValue = returnValue.Replace(")", "");
            // Replace works on non-overlapping pairs, so one pass turns "____" into "__"; the
            // second pass brings runs of up to four underscores down to one.
            returnValue = returnValue.Replace("__", "_");
            returnValue = returnValue.Replace("__", "_");

            // Text ending in "." or "," would otherwise keep a trailing underscore, e.g. "a."
            // becomes "a_" and then "a".
            if (returnValue.EndsWith("_"))
            {
                returnValue = returnValue.Substring(0, returnValue.Length - 1);
            }

            if (isAction)
            {
                returnValue = returnValue.Insert(0, "ACTION_CATEGORY_");
            }
            else
            {
                returnValue = returnValue.Insert(0, "DESIGN_SITUATION_TYPE_");
            }

            // Upper-casing comes last so the prefix and the mixed-case display text end up in one
            // case.
            returnValue = returnValue.ToUpper();
            return returnValue;
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {}

        public override Guid ComponentGuid
        {
            get { return new Guid("{8f3561b6-3d9b-4131-a84c-fbc47bd3b777}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.tertiary; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.general_load_case_classification_component; }
        }
    }
}
