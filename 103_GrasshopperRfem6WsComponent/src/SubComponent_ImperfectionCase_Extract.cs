/*
 * Unpacks an RFEM imperfection case object into separate Grasshopper outputs.
 * registerEvaluationUnits creates one evaluation unit, registers it with the manager, and then
 * gives it a single generic input and eight outputs. PerformAutomaticRead copies each field of a
 * Goo_Imperfection_Case to the output with the matching name, so the strings used there and in
 * SetOutput must stay identical.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_ImperfectionCase_Extract : SubComponent
    {
        public override string name()
        {
            return "Extract";
        }

        public override string display_name()
        {
            return "Extract";
        }

        /// <summary>
        /// The unit is registered and then filled with parameters. name() and display_name() both
        /// return "Extract", which the constructor takes as the unit's key and label.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Evaluation unit = subcomponent in UI
            var unit = new EvaluationUnit(name(), display_name(), "Extract Imperfection Case.");
            unitManager.RegisterUnit(unit);

            // assign input
            SetInput(unit);

            // assign medium
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // The input is a generic object, so any value can be wired in. PerformAutomaticRead
            // works on a Goo_Imperfection_Case.
            unit.RegisterInputParam(new Param_GenericObject(), "Imperfection Case", "Imperfection Case", "RFEM Imperfection Case");
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // Each output name here is the key PerformAutomaticRead writes to. Renaming one
            // without the other leaves that output without data.
            unit.RegisterOutputParam(new Param_Integer(), "Imperfection Case No.", "No.", "Index number");
            unit.RegisterOutputParam(new Param_String(), "Imperfection Case Name", "Imp name", "Optional name");
            unit.RegisterOutputParam(new Param_Boolean(), "Is active", "Active", "Option to activate/deactivate the imperfection case (Boolean Toggle)");
            unit.RegisterOutputParam(new Param_Integer(), "Imperfection type", "Type", "Imperfection type (Value List) - Only \"Local Imperfection\" supported");
            unit.RegisterOutputParam(new Param_Integer(), "Assigned to LC No.", "LC No.", "Load case index number the imperfection case is assigned to");
            unit.RegisterOutputParam(new Param_Integer(), "Assigned to CO No.", "CO No.", "Load combination index number the imperfection case is assigned to");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
            unit.RegisterOutputParam(new Param_GenericObject(), "Items", "Items", "Optional Input for group of imperfections - Connect the Imperfection group component into this input");
        }

        /// <summary>
        /// Every field is read first and then written out. Single values go through SetData. The
        /// load case, load combination and item collections go through SetDataList, so each entry
        /// becomes its own output item.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Imperfection_Case gooObject)
        {
            // get parameter values from object instance
            #region get parameter values
            int no = gooObject.no;
            string name = gooObject.name;
            bool isActive = gooObject.is_active;
            var type = gooObject.type;
            var assignedToLoadCaseNo = gooObject.assigned_to_load_cases;
            var assignedToLoadCombinationNo = gooObject.assigned_to_load_combinations;
            string comment = gooObject.comment;
            var items = gooObject.imperfection_cases_items;
            #endregion

            // set parameter values as output
            #region set parameters
            DA.SetData("Imperfection Case No.", no);
            DA.SetData("Imperfection Case Name", name);
            DA.SetData("Is active", isActive);
            DA.SetData("Imperfection type", type);
            DA.SetDataList("Assigned to LC No.", assignedToLoadCaseNo);
            DA.SetDataList("Assigned to CO No.", assignedToLoadCombinationNo);
            DA.SetData("Comment", comment);
            DA.SetDataList("Items", items);
            #endregion
        }
    }
}
