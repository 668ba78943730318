/*
 * Splits a member imperfection object back into sixteen separate Grasshopper outputs, using the
 * same names and order as the Assemble inputs. registerEvaluationUnits creates a unit named
 * "Extract". SetInput adds one generic item input and SetOutput registers the outputs.
 * PerformAutomaticRead writes each field of the given Goo_Member_Imperfection to the output with
 * the matching registered name, so those strings must stay identical to SetOutput.
 */
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_MemberImperfection_Extract : SubComponent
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
            // Name and display name both come from the methods above, so the unit is registered as
            // "Extract".
            EvaluationUnit unit = new EvaluationUnit(
                name: name(),
                display_name: display_name(),
                description: "Extract Member Imperfection.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // Item access: one imperfection object is handled per solve, and each output gets a
            // single value from it, or a list for members.
            unit.RegisterInputParam(new Param_GenericObject(), "Member Imperfection", "Member Imperfection", "RFEM Member Imperfection", GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // The output names here are the keys PerformAutomaticRead writes to; renaming one
            // without the other leaves that output unset.
            unit.RegisterOutputParam(new Param_Integer(), "Member imperfection No.", "No.", "Index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Imperfection Case No.", "Imp case No.", "Imperfection case index number the member imperfection is assigned to", GH_ParamAccess.item);
            // Declared with list access, as PerformAutomaticRead writes a list to it with
            // SetDataList.
            unit.RegisterOutputParam(new Param_Integer(), "Members No.", "Mem No.", "Member index numbers the imperfection is assigned to", GH_ParamAccess.list);
            unit.RegisterOutputParam(new Param_Integer(), "Imperfection type", "Imp Type", "Imperfection type (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Definition type", "Def Type", "Defintion type (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Coordinate system No.", "CS", "Coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Imperfection direction", "Direction", "Direction of the imperfection (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "List of member", "List", "Optional setting for applying imperfection on a list of members (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Sway/Precamber relative", "Sway/Precamber", "Basic value of relative sway and precamber", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Section design", "Section", "Input for precamber acc. EN 1993-1-1 and others (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Height", "Height", "Input for initial sway acc. EN 1993-1-1 and others [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Column in row", "Column", "Input for initial sway acc. EN 1993-1-1 and others (Number)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "kN,i", "kN,i", "Equivalent load coefficient for ANSI/AISC and others", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Axial force LC No.", "LC No.", "LC Number the axial forces are taken from - for ANSI/AISC and others", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Alpha Type", "a Type", "Input for initial sway acc. ANSI/AISC and others (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }

        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Imperfection gooObject)
        {
            // Fields are written regardless of their Specified flags, so each output carries
            // whatever the field holds. For example, a Height assembled from an unconnected input
            // comes out as 0.
            DA.SetData("Member imperfection No.", gooObject.no);
            DA.SetData("Imperfection Case No.", gooObject.imperfection_case);
            DA.SetDataList("Members No.", gooObject.members);
            // The enum-typed fields are passed to integer outputs as enum values, without an
            // explicit cast to int here.
            DA.SetData("Imperfection type", gooObject.imperfection_type);
            DA.SetData("Definition type", gooObject.definition_type);
            // The coordinate system goes out as the stored string, so "Local" or a number such as
            // "1" is returned unchanged.
            DA.SetData("Coordinate system No.", gooObject.coordinate_system);
            DA.SetData("Imperfection direction", gooObject.imperfection_direction);
            DA.SetData("List of member", gooObject.reference_to_list_of_members);
            DA.SetData("Sway/Precamber relative", gooObject.basic_value_relative);
            DA.SetData("Section design", gooObject.section_design);
            DA.SetData("Height", gooObject.height);
            DA.SetData("Column in row", gooObject.column_in_row);
            DA.SetData("kN,i", gooObject.basic_value_coefficient);
            DA.SetData("Axial force LC No.", gooObject.case_object);
            DA.SetData("Alpha Type", gooObject.standard_factor_enumeration);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
