/*
 * Defines the Assemble mode of a material-characteristics component. It registers seventeen
 * optional numeric inputs and one generic output, then fills a Goo_Material_Temperature from
 * whatever inputs carry data. registerEvaluationUnits builds the unit, and SetInput and SetOutput
 * describe its parameters. PerformAutomaticRead uses the same parameter names as lookup keys, so
 * the names must stay identical in both places. Each value is paired with a Specified flag that
 * records whether its input supplied data, so an unset value can be told apart from a real zero.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
  public class SubComponent_MaterialTemperature_Assemble : SubComponent
  {
    /// <summary>
    /// Returns the same string as display_name; both feed the unit's constructor in
    /// registerEvaluationUnits.
    /// </summary>
    public override string name()
    {
      return "Assemble";
    }

    public override string display_name()
    {
      return "Assemble";
    }

    /// <summary>
    /// Creates one evaluation unit from name(), display_name() and a description, registers it with
    /// the manager, and then adds its inputs and its single output.
    /// </summary>
    public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
    {
      EvaluationUnit unit = new(name(), display_name(), "Assemble Material Characteristics.");

      unitManager.RegisterUnit(unit);
      SetInput(unit);
      SetOutput(unit);
    }

    public override void OnComponentLoaded()
    {
    }

    protected void SetInput(EvaluationUnit unit)
    {
      // The isotropic values come first (E, G, v, weight, density, a). The position of each input
      // matters because SetExtendableMenu below receives positions 6 and 16.
      unit.RegisterInputParam(new Param_Number(), "Elasticity Modulus E", "E", "Elasticity modulus [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Shear Modulus G", "G", "Shear modulus [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Poisson Ratio", "v", "Poisson ratio");
      unit.RegisterInputParam(new Param_Number(), "Specific Weight", "Weight", "Specific weight [N/m³]");
      unit.RegisterInputParam(new Param_Number(), "Density", "Density", "Mass density [g/m³]");
      unit.RegisterInputParam(new Param_Number(), "Thermal Expansion a", "a", "Thermal expansion coefficient [1/°C]");
      // Positions 6 to 16, from Ex through the partial safety factor, hold the orthotropic values
      // and the factor.
      unit.RegisterInputParam(new Param_Number(), "Elasticity Modulus Ex", "Ex", "Elasticity modulus Ex for orthotropic materials [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Elasticity Modulus Ey", "Ey", "Elasticity modulus Ey for orthotropic materials [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Elasticity Modulus Ez", "Ez", "Elasticity modulus Ez for orthotropic materials [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Shear Modulus Gyz", "Gyz", "Shear modulus Gyz for orthotropic materials [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Shear Modulus Gxz", "Gxz", "Shear modulus Gxz for orthotropic materials [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Shear Modulus Gxy", "Gxy", "Shear modulus Gxy for orthotropic materials [N/m²]");
      unit.RegisterInputParam(new Param_Number(), "Poisson Ratio vxy", "vxy", "Poisson ration vxy for orthotropic materials");
      unit.RegisterInputParam(new Param_Number(), "Poisson Ratio vyx", "vyx", "Poisson ration vyx for orthotropic materials");
      unit.RegisterInputParam(new Param_Number(), "Thermal expansion ax", "ax", "Thermal expansion coefficient ax for orthotropic materials [1/°C]");
      unit.RegisterInputParam(new Param_Number(), "Thermal expansion ay", "ay", "Thermal expansion coefficient ay for orthotropic materials [1/°C]");
      // The long name "Partial saftey factor" is the key PerformAutomaticRead reads back, so any
      // change to this string must be made in both places.
      unit.RegisterInputParam(new Param_Number(), "Partial saftey factor", "gamma,m", "Partial saftey factor");
      // Marking every input optional lets the unit solve with any subset connected. A missing
      // input then yields a false Specified flag in PerformAutomaticRead.
      unit.Inputs.ForEach(i =>
        i.Parameter.Optional = true);

      // Arguments 6 and 16 match the positions of Ex and the partial safety factor in the order
      // registered above. Adding or reordering inputs changes which parameters this call spans.
      UtilitiesHelper.SetExtendableMenu(unit, 0, "Orthotropic Elastic 2D", 6, 16, true);
    }

    protected void SetOutput(EvaluationUnit unit)
    {
      unit.RegisterOutputParam(new Param_GenericObject(), "Material Characteristics", "Material Characteristics", "RFEM Material Characteristics");
    }

    /// <summary>
    /// Copies the inputs into gooObject in two passes. First, each GetData result sets the matching
    /// Specified flag; then each local value is written to its field.
    /// </summary>
    static void PerformAutomaticRead(
        Grasshopper.Kernel.IGH_DataAccess DA,
        Goo_Material_Temperature gooObject)
    {
      // All locals start at 0.0, so a field whose input had no data is written as 0 with its
      // Specified flag false. For example, with only E = 210000000000 connected,
      // elasticity_modulus_global is 210000000000 and flagged, while shear_modulus_global is 0 and
      // unflagged.
      double division_multiplication_factor = default;
      double elasticity_modulus_global = default;
      double shear_modulus_global = default;
      double poisson_ratio_global = default;
      double specific_weight = default;
      double mass_density = default;
      double thermal_expansion_coefficient_global = default;
      double elasticity_modulus_x = default;
      double elasticity_modulus_y = default;
      double elasticity_modulus_z = default;
      double shear_modulus_yz = default;
      double shear_modulus_xz = default;
      double shear_modulus_xy = default;
      double poisson_ratio_xy = default;
      double poisson_ratio_yx = default;
      double thermal_expansion_coefficient_x = default;
      double thermal_expansion_coefficient_y = default;

      gooObject.elasticity_modulus_globalSpecified = DA.GetData("Elasticity Modulus E", ref elasticity_modulus_global);
      gooObject.shear_modulus_globalSpecified = DA.GetData("Shear Modulus G", ref shear_modulus_global);
      gooObject.poisson_ratio_globalSpecified = DA.GetData("Poisson Ratio", ref poisson_ratio_global);
      gooObject.specific_weightSpecified = DA.GetData("Specific Weight", ref specific_weight);
      gooObject.mass_densitySpecified = DA.GetData("Density", ref mass_density);
      gooObject.thermal_expansion_coefficient_globalSpecified = DA.GetData("Thermal Expansion a", ref thermal_expansion_coefficient_global);
      gooObject.elasticity_modulus_xSpecified = DA.GetData("Elasticity Modulus Ex", ref elasticity_modulus_x);
      gooObject.elasticity_modulus_ySpecified = DA.GetData("Elasticity Modulus Ey", ref elasticity_modulus_y);
      gooObject.elasticity_modulus_zSpecified = DA.GetData("Elasticity Modulus Ez", ref elasticity_modulus_z);
      gooObject.shear_modulus_yzSpecified = DA.GetData("Shear Modulus Gyz", ref shear_modulus_yz);
      gooObject.shear_modulus_xzSpecified = DA.GetData("Shear Modulus Gxz", ref shear_modulus_xz);
      gooObject.shear_modulus_xySpecified = DA.GetData("Shear Modulus Gxy", ref shear_modulus_xy);
      gooObject.poisson_ratio_xySpecified = DA.GetData("Poisson Ratio vxy", ref poisson_ratio_xy);
      gooObject.poisson_ratio_yxSpecified = DA.GetData("Poisson Ratio vyx", ref poisson_ratio_yx);
      gooObject.thermal_expansion_coefficient_xSpecified = DA.GetData("Thermal expansion ax", ref thermal_expansion_coefficient_x);
      gooObject.thermal_expansion_coefficient_ySpecified = DA.GetData("Thermal expansion ay", ref thermal_expansion_coefficient_y);
      // The partial safety factor input is stored in division_multiplication_factor, not in a
      // field named after the input.
      gooObject.division_multiplication_factorSpecified = DA.GetData("Partial saftey factor", ref division_multiplication_factor);

      // Fields are written unconditionally, so any value gooObject already held is overwritten,
      // even when its input was empty.
      gooObject.elasticity_modulus_global = elasticity_modulus_global;
      gooObject.shear_modulus_global = shear_modulus_global;
      gooObject.poisson_ratio_global = poisson_ratio_global;
      gooObject.specific_weight = specific_weight;
      gooObject.mass_density = mass_density;
      gooObject.thermal_expansion_coefficient_global = thermal_expansion_coefficient_global;
      gooObject.elasticity_modulus_x = elasticity_modulus_x;
      gooObject.elasticity_modulus_y = elasticity_modulus_y;
      gooObject.elasticity_modulus_z = elasticity_modulus_z;
      gooObject.shear_modulus_yz = shear_modulus_yz;
      gooObject.shear_modulus_xz = shear_modulus_xz;
      gooObject.shear_modulus_xy = shear_modulus_xy;
      gooObject.poisson_ratio_xy = poisson_ratio_xy;
      gooObject.poisson_ratio_yx = poisson_ratio_yx;
      gooObject.thermal_expansion_coefficient_x = thermal_expansion_coefficient_x;
      gooObject.thermal_expansion_coefficient_y = thermal_expansion_coefficient_y;
      gooObject.division_multiplication_factor = division_multiplication_factor;
    }
  }
}
