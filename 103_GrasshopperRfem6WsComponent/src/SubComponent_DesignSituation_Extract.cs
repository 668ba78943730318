/*
 * Provides the Extract mode for design situations. It takes one generic input and writes the five
 * fields of a Goo_Design_Situation to outputs named like the Assemble inputs. The unit is
 * registered and then filled with its single input and five outputs, and the reader sends each
 * field to its output by name.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_DesignSituation_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name() { return "Extract"; }
        public override string display_name() { return "Extract"; }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(),
                display_name(),
                "Extract Design Situation.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // A generic parameter places no type limit at the input. The reader expects a
            // Goo_Design_Situation.
            unit.RegisterInputParam(new Param_GenericObject(), "Design Situation", "Design Situation", "RFEM Design Situation", GH_ParamAccess.item);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // These names are the keys SetData uses below and mirror the Assemble input names. A
            // rename must be repeated in every place.
            unit.RegisterOutputParam(new Param_Integer(), "Object number", "No.", "Index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Design Situation Name", "DS name", "Optional name", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Design situation type", "DS type", "Design situation type related to standard group", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Active", "Active", "Optional setting for deactivation of the design situation (Bollean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }

        /// <summary>
        /// Writes number, name, type, active state and comment to the outputs without checking any
        /// Specified flag. An unset field therefore still outputs its stored value, such as 0,
        /// false or an empty string.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Design_Situation gooObject)
        {
            DA.SetData("Object number", gooObject.no);
            DA.SetData("Design Situation Name", gooObject.name);
            DA.SetData("Design situation type", gooObject.design_situation_type);
            // A section assembled without a toggle outputs false here, which looks the same as one
            // explicitly deactivated.
            DA.SetData("Active", gooObject.active);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
