/*
 * Defines the Extract mode of the material component, the reverse of Material Assemble. A single
 * generic input takes a material, and seven outputs expose its number, name, user-defined flag,
 * model, comment, definition type and characteristics. PerformAutomaticRead writes each
 * Goo_Material field to the output whose name matches the Assemble input, and it ignores the
 * Specified flags.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrasshopperRfem6WsComponent
{
  public class SubComponent_Material_Extract : SubComponent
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
      EvaluationUnit unit = new(name(), display_name(), "Extract Material.");

      unitManager.RegisterUnit(unit);
      SetInput(unit);
      SetOutput(unit);
    }

    public override void OnComponentLoaded()
    {
    }

    protected void SetInput(EvaluationUnit unit)
    {
      unit.RegisterInputParam(new Param_GenericObject(), "Material", "Material", "RFEM Material");
    }

    protected void SetOutput(EvaluationUnit unit)
    {
      // The outputs follow the Assemble inputs in the same order and under the same names, so an
      // extracted material can be reassembled field by field.
      unit.RegisterOutputParam(new Param_Integer(), "Material No.", "No.", "Optional index number");
      unit.RegisterOutputParam(new Param_String(), "Material Name", "Name", "Name of the material");
      unit.RegisterOutputParam(new Param_Boolean(), "User-defined Material", "User-def", "User-defined material - Set active if material is based on material from library. Allows modification of properties (BooleanToggle)");
      unit.RegisterOutputParam(new Param_Integer(), "Material Model", "Mat Model", "Material Model (Value List) Supported types: Isotropic linear elastic & Orthotropic linear elastic (Surfaces)");
      unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
      unit.RegisterOutputParam(new Param_Integer(), "Definition Type", "Def-type", "Definition type for calculation of E,G and v (ValueList)");
      unit.RegisterOutputParam(new Param_GenericObject(), "Material characteristics", "MatChar", "User defined material characteristics");
    }

    static void PerformAutomaticRead(
        Grasshopper.Kernel.IGH_DataAccess DA,
        Goo_Material gooObject)
    {

      DA.SetData("Material No.", gooObject.no);
      DA.SetData("Material Name", gooObject.name);
      DA.SetData("User-defined Material", gooObject.user_defined);
      // material_model and definition_type go out as enum values, the counterpart of the integer
      // casts in Assemble.
      DA.SetData("Material Model", gooObject.material_model);
      DA.SetData("Comment", gooObject.comment);
      DA.SetData("Definition Type", gooObject.definition_type);
      // The temperature array is sent as a list, one item per element of gooObject.temperature.
      DA.SetDataList("Material characteristics", gooObject.temperature);
    }
  }
}
