/*
 * Defines the Assemble mode of a material component. Seven optional inputs describe an RFEM
 * material, and PerformAutomaticRead fills a Goo_Material from them. Two integer inputs are
 * offered enum value lists and are cast back to those enums. The characteristics input gathers a
 * list of Goo_Material_Temperature objects into the material's temperature array.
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
  public class SubComponent_Material_Assemble : SubComponent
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
      EvaluationUnit unit = new(name(), display_name(), "Assemble Material.");

      unitManager.RegisterUnit(unit);
      SetInput(unit);
      SetOutput(unit);
    }

    public override void OnComponentLoaded()
    {
    }

    protected void SetInput(EvaluationUnit unit)
    {
      unit.RegisterInputParam(new Param_Integer(), "Material No.", "No.", "Optional index number");
      unit.RegisterInputParam(new Param_String(), "Material Name", "Name", "Name of the material");
      unit.RegisterInputParam(new Param_Boolean(), "User-defined Material", "User-def", "User-defined material - Set active if material is based on material from library. Allows modification of properties (BooleanToggle)");
      unit.RegisterInputParam(new Param_Integer(), "Material Model", "Mat Model", "Material Model (Value List) Supported types: Isotropic linear elastic & Orthotropic linear elastic (Surfaces)");
      unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
      unit.RegisterInputParam(new Param_Integer(), "Definition Type", "Def-type", "Definition type for calculation of E,G and v (ValueList)");
      // List access: this input gathers any number of characteristics objects into one material in
      // a single solve, rather than solving once per item.
      unit.RegisterInputParam(new Param_GenericObject(), "Material characteristics", "MatChar", "User defined material characteristics", GH_ParamAccess.list);
      // Inputs[3] and Inputs[5] are Material Model and Definition Type by registration order.
      // Inserting an input above them would attach these enum lists to the wrong parameters.
      unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(material_material_model));
      unit.Inputs[5].EnumInput = UtilitiesHelper.GetEnumValues(typeof(material_definition_type));
      unit.Inputs.ForEach(i =>
        i.Parameter.Optional = true);

      // Positions 2 to 6 run from User-defined Material through Material characteristics, in the
      // order registered above.
      UtilitiesHelper.SetExtendableMenu(unit, 0, "Linear Elastic 1D", 2, 6, true);
    }

    protected void SetOutput(EvaluationUnit unit)
    {
      unit.RegisterOutputParam(new Param_GenericObject(), "Material", "Material", "RFEM Material");
    }

    static void PerformAutomaticRead(
        Grasshopper.Kernel.IGH_DataAccess DA,
        Goo_Material gooObject)
    {
      // Same two-step read as the characteristics Assemble: GetData results set the Specified
      // flags, then the locals are copied in. Integers start at 0 and strings at empty.
      int no = default;
      int material_model = default;
      int definition_type = default;
      bool user_defined = default;
      string name = string.Empty;
      string comment = string.Empty;
      List<Goo_Material_Temperature> temperature = new List<Goo_Material_Temperature>();

      gooObject.noSpecified = DA.GetData("Material No.", ref no);
      gooObject.nameSpecified = DA.GetData("Material Name", ref name);
      gooObject.user_definedSpecified = DA.GetData("User-defined Material", ref user_defined);
      gooObject.material_modelSpecified = DA.GetData("Material Model", ref material_model);
      gooObject.commentSpecified = DA.GetData("Comment", ref comment);
      gooObject.definition_typeSpecified = DA.GetData("Definition Type", ref definition_type);
      // An unconnected list leaves temperature empty, so the field becomes an empty array and
      // temperatureSpecified is false.
      gooObject.temperatureSpecified = DA.GetDataList("Material characteristics", temperature);

      gooObject.no = no;
      gooObject.name = name;
      gooObject.user_defined = user_defined;
      // The enum cast does not check the integer, so a number outside material_material_model's
      // defined members is stored as that raw value.
      gooObject.material_model = (material_material_model)material_model;
      gooObject.comment = comment;
      gooObject.definition_type = (material_definition_type)definition_type;
      gooObject.temperature = temperature.ToArray();
    }
  }
}
