/*
 * Defines the "Extract" unit: one generic item input for the package and one list output per name
 * in UtilitiesHelper.ObjectsPluralNames, grouped by output index into three collapsible menus.
 * When solved, it reads the package as a GooCache, looks up each name as a property by reflection
 * and writes that property's value to the output of the same name. Problems go back through the
 * msg and level out parameters.
 */
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{
    class GooCache_SubComponent : SubComponent
    {
        public override string name() => "Extract";

        public override string display_name() => "Extract";

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract RFEM Goo objects from RFEM Data package", null);

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "RFEM Data", "RFEM Data", "Package of RFEM Goo objects", GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // Outputs are created in the order of ObjectsPluralNames, so the menu index ranges
            // below refer to positions in that sequence.
            UtilitiesHelper.ObjectsPluralNames.ToList().ForEach(name =>
            {
                unit.RegisterOutputParam(new Param_GenericObject(), name, name, name, GH_ParamAccess.list);
            });

            // Outputs 0–30 go to Basic, 31–42 to Loads and 43–47 to Imperfections; adding or
            // reordering names shifts which outputs fall in each menu.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "Basic", 0, 30, false, false);
            UtilitiesHelper.SetExtendableMenu(unit, 1, "Loads", 31, 42, false, true);
            UtilitiesHelper.SetExtendableMenu(unit, 2, "Imperfections", 43, 47, false, true);
        }

        /// <summary>
        /// Each output gets the package's list of the same name (the plural name without spaces, as
        /// "Cross Sections" is CrossSections).
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GooCache gooCache = null;
            // Fails when nothing is connected, the value cannot be read as GooCache, or it is
            // null; a warning is then returned and no outputs are set.
            if (!DA.GetData("RFEM Data", ref gooCache) || gooCache == null)
            {
                msg = "Input is not RFEM Data. ";
                level = GH_RuntimeMessageLevel.Warning;
                return;
            }

            foreach (string name in UtilitiesHelper.ObjectsPluralNames)
            {
                // A name with no matching property, or a property value that is not IEnumerable,
                // gives null and leaves that output empty.
                var list = typeof(GooCache).GetProperty(name.Replace(" ", ""))?.GetValue(gooCache) as System.Collections.IEnumerable;
                if (list != null)
                    DA.SetDataList(name, list);
            }
        }
    }
}
