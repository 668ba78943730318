/*
 * Defines the Extract mode of the material-characteristics component, the reverse of its Assemble
 * mode. A single generic input takes the characteristics object, and seventeen numeric outputs
 * expose its fields. PerformAutomaticRead writes each field of a Goo_Material_Temperature to the
 * output that carries the same name the Assemble side uses as an input. The two lists must
 * therefore keep matching names for a round trip to carry every value.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
  public class SubComponent_MaterialTemperature_Extract : SubComponent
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
    /// Registers the unit with the manager before adding its single input and its list of outputs.
    /// </summary>
    public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
    {
      EvaluationUnit unit = new(name(), display_name(), "Extract Material Characteristics.");

      unitManager.RegisterUnit(unit);
      SetInput(unit);
      SetOutput(unit);
    }

    public override void OnComponentLoaded()
    {
    }

    protected void SetInput(EvaluationUnit unit)
    {
      // Uses the same name and description as the Assemble mode's output.
      unit.RegisterInputParam(new Param_GenericObject(), "Material Characteristics", "Material Characteristics", "RFEM Material Characteristics");
    }

    protected void SetOutput(EvaluationUnit unit)
    {
      // The outputs mirror the Assemble inputs one for one and in the same order, from the
      // isotropic values through the orthotropic ones to the partial safety factor.
      unit.RegisterOutputParam(new Param_Number(), "Elasticity Modulus E", "E", "Elasticity modulus [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Shear Modulus G", "G", "Shear modulus [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Poisson Ratio", "v", "Poisson ratio");
      unit.RegisterOutputParam(new Param_Number(), "Specific Weight", "Weight", "Specific weight [N/m³]");
      unit.RegisterOutputParam(new Param_Number(), "Density", "Density", "Mass density [g/m³]");
      unit.RegisterOutputParam(new Param_Number(), "Thermal Expansion a", "a", "Thermal expansion coefficient [1/°C]");
      unit.RegisterOutputParam(new Param_Number(), "Elasticity Modulus Ex", "Ex", "Elasticity modulus Ex for orthotropic materials [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Elasticity Modulus Ey", "Ey", "Elasticity modulus Ey for orthotropic materials [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Elasticity Modulus Ez", "Ez", "Elasticity modulus Ez for orthotropic materials [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Shear Modulus Gyz", "Gyz", "Shear modulus Gyz for orthotropic materials [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Shear Modulus Gxz", "Gxz", "Shear modulus Gxz for orthotropic materials [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Shear Modulus Gxy", "Gxy", "Shear modulus Gxy for orthotropic materials [N/m²]");
      unit.RegisterOutputParam(new Param_Number(), "Poisson Ratio vxy", "vxy", "Poisson ration vxy for orthotropic materials");
      unit.RegisterOutputParam(new Param_Number(), "Poisson Ratio vyx", "vyx", "Poisson ration vyx for orthotropic materials");
      unit.RegisterOutputParam(new Param_Number(), "Thermal expansion ax", "ax", "Thermal expansion coefficient ax for orthotropic materials [1/°C]");
      unit.RegisterOutputParam(new Param_Number(), "Thermal expansion ay", "ay", "Thermal expansion coefficient ay for orthotropic materials [1/°C]");
      unit.RegisterOutputParam(new Param_Number(), "Partial saftey factor", "gamma,m", "Partial saftey factor");
    }

    /// <summary>
    /// Sends each field to its output without checking the Specified flags. A value that was never
    /// set still appears, for example as the 0 that Assemble stores for an empty input.
    /// </summary>
    static void PerformAutomaticRead(
        Grasshopper.Kernel.IGH_DataAccess DA,
        Goo_Material_Temperature gooObject)
    {
      DA.SetData("Elasticity Modulus E", gooObject.elasticity_modulus_global);
      DA.SetData("Shear Modulus G", gooObject.shear_modulus_global);
      DA.SetData("Poisson Ratio", gooObject.poisson_ratio_global);
      DA.SetData("Specific Weight", gooObject.specific_weight);
      DA.SetData("Density", gooObject.mass_density);
      DA.SetData("Thermal Expansion a", gooObject.thermal_expansion_coefficient_global);
      DA.SetData("Elasticity Modulus Ex", gooObject.elasticity_modulus_x);
      DA.SetData("Elasticity Modulus Ey", gooObject.elasticity_modulus_y);
      DA.SetData("Elasticity Modulus Ez", gooObject.elasticity_modulus_z);
      DA.SetData("Shear Modulus Gyz", gooObject.shear_modulus_yz);
      DA.SetData("Shear Modulus Gxz", gooObject.shear_modulus_xz);
      DA.SetData("Shear Modulus Gxy", gooObject.shear_modulus_xy);
      DA.SetData("Poisson Ratio vxy", gooObject.poisson_ratio_xy);
      DA.SetData("Poisson Ratio vyx", gooObject.poisson_ratio_yx);
      DA.SetData("Thermal expansion ax", gooObject.thermal_expansion_coefficient_x);
      DA.SetData("Thermal expansion ay", gooObject.thermal_expansion_coefficient_y);
      // division_multiplication_factor goes out under the partial safety factor name, matching how
      // Assemble reads it in.
      DA.SetData("Partial saftey factor", gooObject.division_multiplication_factor);
    }
  }
}
