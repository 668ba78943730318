/*
 * Provides the Assemble mode for a design situation. It has five optional inputs (number, name,
 * type, active state and comment) and one generic output. A reader copies those inputs into a
 * Goo_Design_Situation. As in the other Assemble modes, the unit is registered and then filled.
 * The reader fetches inputs by their registered names and pairs each value with a flag that
 * records whether data arrived.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_DesignSituation_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name() { return "Assemble"; }
        public override string display_name() { return "Assemble"; }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(),
                display_name(),
                "Assemble Design Situation.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The registered names are the lookup keys in PerformAutomaticRead and the output
            // names of the Extract mode.
            unit.RegisterInputParam(new Param_Integer(), "Object number", "No.", "Index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Design Situation Name", "DS name", "Optional name", GH_ParamAccess.item);
            // The type arrives as free text, and nothing in this mode checks it against a standard
            // group.
            unit.RegisterInputParam(new Param_String(), "Design situation type", "DS type", "Design situation type related to standard group", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Active", "Active", "Optional setting for deactivation of the design situation (Bollean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
            // All five inputs can stay unconnected. In that case each flag is false and each value
            // keeps its default.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Design Situation", "Design Situation", "RFEM Design Situation", GH_ParamAccess.item);
        }

        /// <summary>
        /// Reads the five inputs by name and stores each value with a Specified flag that holds
        /// GetData's result. Example: with only Name = "DS1" connected, name = "DS1" and
        /// nameSpecified = true, while active = false and activeSpecified = false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Design_Situation gooObject)
        {
            int no = 0;
            // Because active starts as false, an unconnected toggle and a toggle set to false give
            // the same value. Only activeSpecified tells them apart.
            bool active = false;
            string name_ = string.Empty; string design_situation_type = string.Empty; string comment = string.Empty;
            gooObject.noSpecified = DA.GetData<int>("Object number", ref no);
            gooObject.nameSpecified = DA.GetData<string>("Design Situation Name", ref name_);
            gooObject.design_situation_typeSpecified = DA.GetData<string>("Design situation type", ref design_situation_type);
            gooObject.activeSpecified = DA.GetData<bool>("Active", ref active);
            gooObject.commentSpecified = DA.GetData<string>("Comment", ref comment);
            // The values are assigned regardless of their flags, so a 0 or empty string may mean
            // either entered or missing.
            gooObject.no = no; gooObject.name = name_; gooObject.design_situation_type = design_situation_type; gooObject.active = active; gooObject.comment = comment;
        }
    }
}
